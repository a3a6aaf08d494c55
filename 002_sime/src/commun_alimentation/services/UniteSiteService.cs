/*
 * Works out which units and sites a user may work with. Super users get every unit, or sites
 * filtered only by the optional unit. Other users get either their own assignments, sorted by
 * name, or everything matching their species when limiterAuxAffectations is false. The species and
 * unit filters become ICondition and Relation objects that the unit and site DAOs run as queries.
 */
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.business;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.services
{
    public class UniteSiteService : IUniteSiteService
    {
        private IUniteDAO _UniteDAO;
        private ISiteDAO _SiteDAO;

        private IUniteDAO UniteDAO
        {
            get { return _UniteDAO; }
            set { _UniteDAO = value; }
        }

        private ISiteDAO SiteDAO
        {
            get { return _SiteDAO; }
            set { _SiteDAO = value; }
        }

        public IEnumerable<Unite_Alimentation> GetUnites(Utilisateur_Alimentation utilisateur, bool limiterAuxAffectations = true)
        {
            IEnumerable<Unite_Alimentation> unites;
            if (utilisateur.IsSuper)
            {
                unites = UniteDAO.GetUnites();
            }
            else if (limiterAuxAffectations)
            {
                // Materialized with ToList so the sorted list is built once; the site branch below
                // returns a deferred OrderBy query instead.
                unites = utilisateur.Unites.OrderBy(u => u.Nom).ToList();
            }
            else
            {
                unites = GetUnites(utilisateur.Especes);
            }

            return unites;
        }

        /// <summary>
        /// Retourne les unités en fonction des espèces passées en paramètre.
        /// </summary>
        /// <param name="especes"></param>
        /// <returns></returns>
        public IEnumerable<Unite_Alimentation> GetUnites(ISet<Espece_Alimentation> especes)
        {
            ICondition condition = new ConditionValeursMultiples(Site_Alimentation.CHAMP_ESPECE, OperateurRequeteValeursMultiples.IN, especes);
            // The species condition is attached to the units' sites relation, so units are
            // selected through the species of their sites.
            Relation relationSites = new Relation(Unite_Alimentation.CHAMP_SITES, new[] { condition });

            return UniteDAO.GetUnites(relationSites);
        }

        public IEnumerable<Site_Alimentation> GetSites(Utilisateur_Alimentation utilisateur, Unite_Alimentation unite = null, bool limiterAuxAffectations = true)
        {
            IEnumerable<Site_Alimentation> sites;
            if (utilisateur.IsSuper)
            {
                // A super user is filtered only by the unit; no species condition is passed, and a
                // null unit gives no unit condition either.
                sites = GetSites(unite);
            }
            else if (limiterAuxAffectations)
            {
                sites = utilisateur.GetSites(unite).OrderBy(s => s.Unite.Nom).ThenBy(s => s.Nom);
            }
            else
            {
                sites = GetSites(unite, utilisateur.Especes);
            }

            return sites;
        }

        public IList<Site_Alimentation> GetSites(Unite_Alimentation unite = null, ISet<Espece_Alimentation> especes = null)
        {
            // Each filter stays null when its argument is null, so GetSites() with no arguments
            // passes two null conditions to the DAO.
            ICondition conditionUnite = unite == null ? null : new ConditionEgal(Site_Alimentation.CHAMP_UNITE, unite);
            ICondition conditionEspece = especes == null ? null : new ConditionValeursMultiples(Site_Alimentation.CHAMP_ESPECE, OperateurRequeteValeursMultiples.IN, especes);
            return SiteDAO.GetSites(conditionUnite, conditionEspece);
        }

        public IList<Site_Alimentation> GetSites(IEnumerable<string> listeId)
        {
            ICondition conditionListeId = new ConditionValeursMultiples(DRAVEREXBusinessBD.CHAMP_ID, OperateurRequeteValeursMultiples.IN, listeId);
            return SiteDAO.GetSites(conditionListeId);
        }

    }
}

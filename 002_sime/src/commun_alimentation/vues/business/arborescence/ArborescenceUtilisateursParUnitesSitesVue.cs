/*
 * Unit and site tree in which a site's children are site-user links and a link's children are that
 * user's assignments on that site. Both come from the user service on each call.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using System;
using System.Collections.Generic;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.vues.business.arborescence
{
    public class ArborescenceUtilisateursParUnitesSitesVue : ArborescenceUnitesSitesVue
    {
        /// <summary>
        /// Stays null when Program.IsRunning is false, and then both lookups below would fail.
        /// </summary>
        protected IUtilisateurService utilisateurService;

        public ArborescenceUtilisateursParUnitesSitesVue(DateTime dateTravail)
            : base(dateTravail, true, true)
        {
            if (Program.IsRunning)
            {
                utilisateurService = ServicesCommun.GetUtilisateurService();
            }
        }

        public IEnumerable<LienSiteUtilisateur> GetLiensSiteUtilisateurs(Site_Alimentation site)
        {
            return utilisateurService.GetLiensSiteUtilisateurs(site);
        }

        public IList<Usr_Alimentation> GetAffectations(LienSiteUtilisateur lienSiteUtilisateur)
        {
            // The service takes the user first and the site second.
            return utilisateurService.GetAffectations(lienSiteUtilisateur.Utilisateur, lienSiteUtilisateur.Site);
        }

        #region Overrides de AbstractArborescenceVue

        /// <summary>
        /// Units and any other element go to the base class.
        /// </summary>
        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            IEnumerable<DRAVEREXBusiness> retour;

            if (element is Site_Alimentation)
            {
                retour = GetLiensSiteUtilisateurs((Site_Alimentation)element);
            }
            else if (element is LienSiteUtilisateur)
            {
                retour = GetAffectations((LienSiteUtilisateur)element);
            }
            else
            {
                retour = base.GetSousElements(element);
            }

            return retour;
        }
        #endregion
    }
}

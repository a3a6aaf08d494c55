/*
 * Tree view whose roots are the units the connected user may see and whose units expand into their
 * sites. Both levels share a shortcut: when limiting to assignments and to the working site, and
 * that site is not multi-site, the single working site and its unit are returned without asking
 * the service; otherwise the service filters by the connected user and limiterAuxAffectations.
 */
using static sime.commun.helper.Gestionnaire;
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.business.arborescence
{
    public class ArborescenceUnitesSitesVue : AbstractArborescenceVue<Unite_Alimentation, DRAVEREXBusiness>
    {
        private IUniteSiteService uniteSiteService;
        private bool limiterAuxAffectations = false;
        private bool limiterAuSiteDeTravail = false;

        #region Propriétés

        public override IEnumerable<Unite_Alimentation> Roots
        {
            // Not cached: each read calls GetUnites again.
            get { return GetUnites(); }
        }
        #endregion

        #region Constructeurs

        public ArborescenceUnitesSitesVue(DateTime dateTravail, bool limiterAuxAffectations = true, bool limiterAuSiteDeTravail = true)
            : base(dateTravail)
        {
            this.limiterAuxAffectations = limiterAuxAffectations;
            this.limiterAuSiteDeTravail = limiterAuSiteDeTravail;

            // The service is only set while the program runs; outside that only the shortcut
            // branches can answer.
            if (sime.Program.IsRunning)
            {
                this.uniteSiteService = ServicesCommun.GetUniteSiteService();
            }
        }
        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Récupérer la liste des unités en fonction des droits de l'utilisateur
        /// </summary>
        public IEnumerable<Unite_Alimentation> GetUnites()
        {
            // Example: both limits true and a single-site working site give a one-element list
            // with that site's unit; turning off either limit sends the call to the service.
            if (limiterAuxAffectations && limiterAuSiteDeTravail && !UtilisateurConnecteAlimentation.SiteTravail.IsMultiSites)
            {
                return new List<Unite_Alimentation>()
				{
					UtilisateurConnecteAlimentation.SiteTravail.Site.Unite
				};
            }
            else
            {
                return uniteSiteService.GetUnites(UtilisateurConnecteAlimentation, limiterAuxAffectations);
            }
        }

        /// <summary>
        /// Récupérer la lisre des sites en fonction des dorits de l'utilisateurs
        /// </summary>
        public IEnumerable<Site_Alimentation> GetSites(Unite_Alimentation unite = null)
        {
            // In this branch the unite argument is ignored, so any unit yields the working site.
            if (limiterAuxAffectations && limiterAuSiteDeTravail && !UtilisateurConnecteAlimentation.SiteTravail.IsMultiSites)
            {
                return new List<Site_Alimentation>()
				{
					UtilisateurConnecteAlimentation.SiteTravail.Site
				};
            }
            else
            {
                return uniteSiteService.GetSites(UtilisateurConnecteAlimentation, unite, limiterAuxAffectations);
            }
        }        
        #endregion

        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            IEnumerable<DRAVEREXBusiness> sousElements;

            if (element is Unite_Alimentation)
            {
                sousElements = GetSites(element as Unite_Alimentation);
            }
            else
            {
                // Any other element, sites included, gets the base's empty list here.
                sousElements = base.GetSousElements(element);
            }

            return sousElements;
        }
    }
}

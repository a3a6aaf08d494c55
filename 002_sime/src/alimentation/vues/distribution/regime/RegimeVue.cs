/*
 * Wraps one Regime for editing and delegates validation, saving, loading and period-deletion
 * checks to the regime service. It also exposes the sites the connected user may pick and a helper
 * that tells whether a chosen site differs from the regime's current one. A new regime can be
 * started from a working date and a site; otherwise an existing regime is wrapped. All persistence
 * goes through the service; the view holds no state beyond the wrapped object and its two
 * services.
 */
using sime.alimentation.business.distribution.regime;
using sime.alimentation.enums;
using sime.alimentation.services;
using sime.alimentation.services.distribution;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.services;
using sime.commun_alimentation.vues.business.liste;
using sime.commun_alimentation.vues.business.selection;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.distribution.regime
{
    public class RegimeVue : AbstractDraverexBusinessBdVue
    {
        public Regime Regime { get { return (Regime)DraverexBusinessBD; } }

        /// <summary>
        /// Recomputed on every read: each access asks the unit/site service for the sites of the
        /// connected user, so callers that enumerate it repeatedly trigger repeated lookups.
        /// </summary>
        public IEnumerable<Site_Alimentation> Sites { get { return uniteSiteService.GetSites(commun.helper.Gestionnaire.UtilisateurConnecteAlimentation); } }

        private IRegimeService regimeService = ServicesAlimentation.GetRegimeService();
        private IUniteSiteService uniteSiteService = ServicesCommun.GetUniteSiteService();

        /// <summary>
        /// Builds a fresh Regime from the working date and site, then goes through the other
        /// constructor, so both paths reach the base with the same flags.
        /// </summary>
        public RegimeVue(DateTime dateTravail, Site_Alimentation site) : this(new Regime(dateTravail, site)) { }

        public RegimeVue(Regime regime) : base(regime, false, EnumModeAffichage.visualisation) { }
        /// <summary>
        /// Compares with object Equals, so two null sites count as no change and a null current
        /// site against a non-null one counts as a change.
        /// </summary>
        public bool IsChangementSite(Site_Alimentation site)
        {
            return !Equals(Regime.Site, site);
        }
        /// <summary>
        /// The service decides and fills message; the view only passes the period through.
        /// </summary>
        public bool IsSuppressionPossible(PeriodeRegime periodeRegime, out string message)
        {
            return regimeService.IsSuppressionPossible(periodeRegime, out message);
        }
        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return regimeService.IsRegimeOK(Regime, out erreurs, out warnings);
        }
        public override bool Enregistrer()
        {
            return regimeService.SaveIsNew(Regime);
        }
        /// <summary>
        /// Called by the base class to get the loaded version of the regime for the form.
        /// </summary>
        protected override commun_alimentation.draverex.DRAVEREXBusinessBD GetObjetCharge()
        {
            return regimeService.LoadRegimeForm(Regime);
        }
    }
}

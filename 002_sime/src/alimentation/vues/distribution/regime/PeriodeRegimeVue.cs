/*
 * Edits a diet period built from a diet-lot link, with validation and saving handed to the diet
 * service. Loading does not go through the service, because the wrapped period is returned as it
 * is.
 */
using sime.alimentation.business.distribution.regime;
using sime.alimentation.enums;
using sime.alimentation.services;
using sime.alimentation.services.distribution;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System.Collections;
using System.Collections.Generic;

namespace sime.alimentation.vues.distribution.regime
{
    public class PeriodeRegimeVue : AbstractDraverexBusinessBdVue
    {
        public PeriodeRegime PeriodeRegime { get { return (PeriodeRegime)DraverexBusinessBD; } }

        private IRegimeService regimeService = ServicesAlimentation.GetRegimeService();

        /// <summary>
        /// Builds a new period from the link, then wraps it.
        /// </summary>
        public PeriodeRegimeVue(LienRegimeLot lienRegimeLot) : this(new PeriodeRegime(lienRegimeLot)) { }

        public PeriodeRegimeVue(PeriodeRegime periodeRegime) : base(periodeRegime, false, EnumModeAffichage.visualisation) { }

        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return regimeService.IsPeriodeRegimeOK(PeriodeRegime, out erreurs, out warnings);
        }

        public override bool Enregistrer()
        {
            return regimeService.SaveIsNew(PeriodeRegime);
        }

        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            return PeriodeRegime;
        }
    }
}

/*
 * Wraps a period of planned offers for a site and a set of entities in the shared view base.
 * Validation, saving and loading go through the offer/refusal service. The feeds on offer come
 * from the feed service, using the period's site and dates. RafraichirSessions rebuilds the
 * period's sessions in place.
 */
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.enums;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.alimentation.services.distribution;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System.Collections;
using System.Collections.Generic;

namespace sime.alimentation.vues.distribution.offertRefus
{
    public class PeriodeOffertsPrevisionnelsVue : AbstractDraverexBusinessBdVue
    {
        public PeriodeOffertsPrevisionnels PeriodeOffertsPrevisionnels { get { return (PeriodeOffertsPrevisionnels)DraverexBusinessBD; } }

        private IOffertRefusService offertService = ServicesAlimentation.GetOffertRefusService();
        private IAlimentService alimentService = ServicesAlimentation.GetAlimentService();

        /// <summary>
        /// Asked of the feed service on each read. When IsSaisieDate is set, the end date is passed
        /// as null, so only DateDebut bounds the lookup; otherwise both DateDebut and DateFin are
        /// passed.
        /// </summary>
        public IEnumerable<sime.alimentation.business.aliment.Aliment> Aliments
        {
            get
            {
                return PeriodeOffertsPrevisionnels.IsSaisieDate ?
                    alimentService.GetAliments(PeriodeOffertsPrevisionnels.Site, PeriodeOffertsPrevisionnels.DateDebut, null) :
                    alimentService.GetAliments(PeriodeOffertsPrevisionnels.Site, PeriodeOffertsPrevisionnels.DateDebut, PeriodeOffertsPrevisionnels.DateFin);
            }
        }

        /// <summary>
        /// Creates a new period for the site and entities, then wraps it.
        /// </summary>
        public PeriodeOffertsPrevisionnelsVue(Site_Alimentation site, IEnumerable<AbstractEntiteAnimal> entites) : this(new PeriodeOffertsPrevisionnels(site, entites)) { }

        public PeriodeOffertsPrevisionnelsVue(PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels) : base(periodeOffertsPrevisionnels, false, EnumModeAffichage.visualisation) { }

        /// <summary>
        /// Both flags go straight to ReinitSessions, which decides whether existing values are kept
        /// or shifted.
        /// </summary>
        public void RafraichirSessions(bool conserverValeurs, bool decalerValeurs)
        {
            PeriodeOffertsPrevisionnels.ReinitSessions(conserverValeurs, decalerValeurs);
        }

        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return offertService.IsPeriodeOffertsPrevisionnelsOK(PeriodeOffertsPrevisionnels, out erreurs, out warnings);
        }

        /// <summary>
        /// Returns whatever the service's SaveIsNew reports for the period.
        /// </summary>
        public override bool Enregistrer()
        {
            return offertService.SaveIsNew(PeriodeOffertsPrevisionnels);
        }

        /// <summary>
        /// The loaded object is whatever the service returns for the current period, not the
        /// wrapped period itself.
        /// </summary>
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            return offertService.LoadPeriodeOffertsPrevisionnelsForm(PeriodeOffertsPrevisionnels);
        }
    }
}

/*
 * Drives the entry of feed offers for one animal lot: from an offer date it finds the single diet
 * period that applies, builds one ration per feed of that period and lets the user pick, edit or
 * replace the mixed ration of a selected mixture. The constructor sets default dates, makes sure
 * the lot's composition is known at the offer date and then calls ChangementPeriodeRegime, which
 * rebuilds MapAlimentRation whenever the period changes. RechercherOffertsPrevisionnels fills the
 * planned offers per feed separately and must be called again after a period change, since that
 * change empties the map. The selection methods all act on MelangeAlimentsSelectionne, so
 * ChangementMelangeAliments must have set it first. EnregistrerSessions saves the sessions placed
 * in SessionsOffertsAEnregistrer by the caller.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.regime;
using sime.alimentation.business.distribution.session;
using sime.alimentation.enums.distribution;
using sime.alimentation.services;
using sime.alimentation.services.distribution;
using sime.alimentation.vues.distribution.tri;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.services;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.vues.distribution.regime
{
    public class SaisieRegimeVue
    {
        public const string MESSAGE_REGIME_NON_TROUVE = "Pas de régime à cette date d'offert.";
        public const string MESSAGE_PLUSIEURS_REGIMES = "Erreur : plusieurs régimes à cette date d'offert.";

        public AbstractLotAnimaux Lot { get; private set; }
        /// <summary>
        /// Without an explicit selection, returns every animal of the lot; with one, keeps only
        /// selected animals still present in the lot at the offer date, so animals that left the
        /// lot drop out.
        /// </summary>
        public IEnumerable<Animal> Animaux { get { return animauxSelectionnes == null ?
                                                            Lot.Animaux :
                                                            animauxSelectionnes.Where(a => Lot.Animaux.Contains(a)); } }

        public PeriodeRegime PeriodeRegime { get ; private set; }
        public DateTime DateOffert { get; set; }
        public DateTime DateRefus { get; set; }

        public bool IsMelangesAliments
        {
            get
            {
                // False when no period was found; otherwise true as soon as one feed of the period
                // is a mixture.
                return PeriodeRegime != null && PeriodeRegime.AlimentsPeriodeRegime.Any(a => a.AlimentRegime.Aliment.IsMelange);
            }
        }
        public IDictionary<AlimentPeriodeRegime, AbstractRation> MapAlimentRation { get; private set; }
        public IDictionary<AlimentPeriodeRegime, IList<OffertPrevisionnel>> MapAlimentOffertsPrevisionnels { get; private set; }
        public AlimentPeriodeRegime MelangeAlimentsSelectionne { get; set; }
        /// <summary>
        /// Reads the ration stored for the selected mixture and casts it; returns null when no
        /// mixture is selected.
        /// </summary>
        public RationMelangee RationMelangeeSelectionnee
        {
            get
            {
                RationMelangee rationMelangee = null;
                if (MelangeAlimentsSelectionne != null)
                {
                    rationMelangee = (RationMelangee)MapAlimentRation[MelangeAlimentsSelectionne];
                }
                return rationMelangee;
            }
        }


        /// <summary>
        /// Filled by the caller; EnregistrerSessions does nothing while it is null.
        /// </summary>
        public ISet<SessionOfferts> SessionsOffertsAEnregistrer { get; set; }
        public string MessageErreur { get; private set; }

        private IList<Animal> animauxSelectionnes;
        
        // Spring
        private IAnimalService animalService = ServicesCommun.GetAnimalService();
        private IRegimeService regimeService = ServicesAlimentation.GetRegimeService();
        private IRationService rationService = ServicesAlimentation.GetRationService();
        private IOffertRefusService offertRefusService = ServicesAlimentation.GetOffertRefusService();

        public SaisieRegimeVue(AbstractLotAnimaux lot, IList<Animal> animauxSelectionnes = null)
        {
            DateTime dateTravail = DateTime.Today;
            DateTime hier = dateTravail.AddDays(-1);
            // On a day D, DateOffert is D-1 at 10:00 and DateRefus is D at 09:00.
            DateOffert = new DateTime(hier.Year, hier.Month, hier.Day, 10, 0, 0);
            DateRefus = new DateTime(dateTravail.Year, dateTravail.Month, dateTravail.Day, 9, 0, 0);
            Lot = lot;
            // The lot is reloaded with its animals only when its composition is not already known
            // at the offer date.
            if (!Lot.IsCompositionConnue(DateOffert))
            {
                Lot = animalService.GetLotAvecAnimaux(lot, DateOffert);
            }
            this.animauxSelectionnes = animauxSelectionnes;

            // Runs the period lookup at once so the maps and MessageErreur are set before the
            // caller reads them.
            ChangementPeriodeRegime();
        }
        public bool ChangementPeriodeRegime()
        {
            PeriodeRegime oldVal = PeriodeRegime;
            // Queried on the date part only, so the hour of DateOffert has no effect on which
            // period is found.
            IEnumerable<PeriodeRegime> periodesRegime = regimeService.GetPeriodesRegime(Lot, DateOffert.Date);
            
            // Validation du régime
            //   - il doit y avoir exactement 1 seul régime pour être pris en compte
            int nbPeriodes = periodesRegime.Count();
            // When zero or several periods match, only MessageErreur is set and PeriodeRegime
            // keeps its previous value, so the maps below are left as they were.
            if (nbPeriodes == 0)
            {
                MessageErreur = MESSAGE_REGIME_NON_TROUVE;
            }
            else if (nbPeriodes > 1)
            {
                MessageErreur = MESSAGE_PLUSIEURS_REGIMES;
            }
            else
            {
                MessageErreur = null;
                PeriodeRegime = periodesRegime.First();
            }

            // With the example above, an offer date that has no period returns false and keeps the
            // old rations, while a date whose single period differs from the old one returns true.
            bool isChangementPeriodeRegime = !Equals(PeriodeRegime, oldVal);

            if (isChangementPeriodeRegime)
            {
                MapAlimentRation = new Dictionary<AlimentPeriodeRegime, AbstractRation>();
                // Emptied here as well, so planned offers from the previous period never stay
                // attached to the new one's feeds.
                MapAlimentOffertsPrevisionnels = new Dictionary<AlimentPeriodeRegime, IList<OffertPrevisionnel>>();

                if (PeriodeRegime != null)
                {
                    Site_Alimentation site = PeriodeRegime.LienRegimeLot.Regime.Site;
                    AbstractRation ration;
                    foreach (AlimentPeriodeRegime aliment in PeriodeRegime.AlimentsPeriodeRegime)
                    {
                        // Mixtures get a new, empty mixed ration dated on the offer day; simple
                        // feeds get the site's simple ration from the service.
                        if (aliment.AlimentRegime.Aliment.IsMelange)
                        {
                            ration = GetRationMelangee(aliment);
                        }
                        else
                        {
                            ration = rationService.GetRationSimple(site, aliment.AlimentRegime.Aliment);
                        }
                        MapAlimentRation.Add(aliment, ration);
                    }
                }
            }

            return isChangementPeriodeRegime;
        }
        public bool ChangementAnimaux()
        {
            IEnumerable<Animal> animauxOld = Lot.Animaux;
            Lot = animalService.GetLotAvecAnimaux(Lot, DateOffert);
            // SequenceEqual is order-sensitive, so the same animals returned in another order also
            // count as a change.
            return !Lot.Animaux.SequenceEqual(animauxOld);
        }
        public void RechercherOffertsPrevisionnels()
        {
            MapAlimentOffertsPrevisionnels = new Dictionary<AlimentPeriodeRegime, IList<OffertPrevisionnel>>();

            if (PeriodeRegime != null)
            {
                IList<OffertPrevisionnel> offertsPrevisionnels;
                foreach (AlimentPeriodeRegime aliment in PeriodeRegime.AlimentsPeriodeRegime)
                {
                    offertsPrevisionnels = offertRefusService.GetOffertsPrevisionnels(Lot.Animaux, DateOffert.Date, aliment.AlimentRegime.Aliment);
                    // Feeds without any planned offer get no entry, so callers must allow for a
                    // missing key.
                    if (offertsPrevisionnels.Count > 0)
                    {
                        MapAlimentOffertsPrevisionnels.Add(aliment, offertsPrevisionnels);
                    }
                }
            }
        }
        public bool ChangementMelangeAliments(AlimentPeriodeRegime alimentPeriodeRegime)
        {
            // Because && binds tighter than ||, this is true when nothing is selected and a
            // mixture is passed, or when a selection exists and a different item (or null) is
            // passed. Example: selection M, passing simple feed S gives true and clears the
            // selection; passing M again gives false.
            bool isChangement = MelangeAlimentsSelectionne == null
                                && alimentPeriodeRegime != null && alimentPeriodeRegime.AlimentRegime.Aliment.IsMelange
                                || MelangeAlimentsSelectionne != null && !MelangeAlimentsSelectionne.Equals(alimentPeriodeRegime);

            if (isChangement)
            {
                MelangeAlimentsSelectionne = alimentPeriodeRegime != null && alimentPeriodeRegime.AlimentRegime.Aliment.IsMelange ?
                                                alimentPeriodeRegime : null;
            }

            return isChangement;
        }
        public IList<RationMelangee> GetRationsMelangees(Aliment aliment)
        {
            IList<RationMelangee> rationsMelangees = null;

            if (PeriodeRegime != null)
            {
                // Returns null rather than an empty list when no period is set; the last argument
                // is passed as the fixed value 7.
                rationsMelangees = rationService.GetRationsMelangees(PeriodeRegime.LienRegimeLot.Regime.Site,
                                                                    aliment,
                                                                    DateOffert,
                                                                    7);
            }

            return rationsMelangees;
        }
        public void SelectionChoixNouvelleRation()
        {
            // Throws if no mixture is selected, since the property then returns null. A ration
            // with a non-zero Id is replaced by a new empty one built by GetRationMelangee; one
            // with Id 0 is kept unchanged.
            if (RationMelangeeSelectionnee.Id != 0)
            {
                MapAlimentRation[MelangeAlimentsSelectionne] = GetRationMelangee(MelangeAlimentsSelectionne);
            }
        }
        public void SelectionRationMelangee(RationMelangee ration)
        {
            // Replaces the selected mixture's ration with the version loaded by the service from
            // the chosen ration.
            MapAlimentRation[MelangeAlimentsSelectionne] = rationService.LoadRation(ration);
        }
        public bool ModificationQuantiteRation(string quantiteSaisie)
        {
            decimal quantiteRationMelangee;
            // Parsed with the current culture; on failure the quantity stays unchanged and false
            // is returned.
            bool validQuantite = decimal.TryParse(quantiteSaisie, out quantiteRationMelangee);
            if (validQuantite)
            {
                RationMelangeeSelectionnee.Quantite = quantiteRationMelangee;
            }
            return validQuantite;
        }
        public void ModificationCommentaireRation(string commentaire)
        {
            RationMelangeeSelectionnee.Commentaire = commentaire;
        }
        public void EnregistrerSessions()
        {
            if (SessionsOffertsAEnregistrer != null)
            {
                foreach (SessionOfferts sessionOffert in SessionsOffertsAEnregistrer)
                {
                    // Each session is saved on its own through the service, one call per set
                    // entry.
                    offertRefusService.SaveIsNew(sessionOffert);
                }
            }
        }
        private RationMelangee GetRationMelangee(AlimentPeriodeRegime alimentPeriodeRegime)
        {
            // Uses the offer day at 09:00, not DateOffert's own hour, so with the default offer
            // date at 10:00 the new ration is dated one hour earlier.
            DateTime dateOffert = new DateTime(DateOffert.Year, DateOffert.Month, DateOffert.Day, 9, 0, 0);
            RationMelangee rationMelangee = new RationMelangee(alimentPeriodeRegime.PeriodeRegime.LienRegimeLot.Regime.Site,
                                                                alimentPeriodeRegime.AlimentRegime.Aliment,
                                                                dateOffert);
            return rationMelangee;
        }
    }
}

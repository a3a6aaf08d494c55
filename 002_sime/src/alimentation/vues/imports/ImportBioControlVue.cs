/*
 * Backs a week-by-week import screen that turns feeder visit records into consumption records or
 * offered/refused sessions for one site's distribution link. The visit records are read through a
 * data manager obtained from bioControlService. RechercherDonnees drives a search: it clears the
 * week state, fetches the data manager and its site settings, builds one
 * BioControlJourDistribution per past day, and loads what is already saved. Unless every day is
 * saved, it then maps device animal and feed numbers to entities and gathers visits, and
 * GetLignesImportsSemaine turns the result into seven-column rows per animal and feed. Saving is
 * separate: SetConsommationsSemaineAEnregistrer must run before EnregistrerConsommationsSemaine,
 * while offered/refused sessions are saved from a map the caller supplies.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution.lignes;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.business.imports;
using sime.alimentation.business.imports.bioControl;
using sime.alimentation.dao.imports.biocontrol;
using sime.alimentation.enums;
using sime.alimentation.enums.distribution;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.alimentation.services.distribution;
using sime.alimentation.services.imports;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.services;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace sime.alimentation.vues.imports
{
    /// <summary>
    /// The edited business object held by the base class is a LienSiteTypeDistribution, and the
    /// property below casts it back. All week data lives in the properties further down and is
    /// rebuilt by each new search in RechercherDonnees.
    /// </summary>
    public class ImportBioControlVue : AbstractDraverexBusinessBdVue, IDateTravailVue
    {
        /// <summary>
        /// Quantities held as whole numbers are divided by 1000 before display. This pattern shows
        /// up to three decimals without trailing zeros, so 12500 gives 12.5 and 3000 gives 3.
        /// </summary>
        private const string FORMAT_QUANTITES = "0.###";

        /// <summary>
        /// Shown in a cell instead of a quantity when the offer or the refusal belongs to a
        /// distribution spread over two days. Such a cell is built with a false second argument,
        /// like other non-quantity cells.
        /// </summary>
        public const string INDICATEUR_DISTRIBUTION_2_JOURS = ">>";

        // services
        private IConsommationService consommationService = ServicesAlimentation.GetConsommationService();
        private IUniteSiteService uniteSiteService = ServicesCommun.GetUniteSiteService();
        private IImportService importService = ServicesAlimentation.GetImportService();
        private IBioControlService bioControlService = ServicesAlimentation.GetBioControlService();
        private ILieuConsommationService lieuConsommationService = ServicesAlimentation.GetLieuConsommationService();
        private IRationService rationService = ServicesAlimentation.GetRationService();
        private IAlimentService alimentService = ServicesAlimentation.GetAlimentService();
        /// <summary>
        /// Resolved once per instance. It filters the consumptions and offered/refused sessions
        /// read back as already saved, so only records of this distribution type count as saved for
        /// the week.
        /// </summary>
        private TypeDistribution typeDistributionBioControl = ServicesAlimentation.GetTypeDistributionService().GetTypeDistribution("BioControl");
        private IOffertRefusService offertRefusService = ServicesAlimentation.GetOffertRefusService();

        /// <summary>
        /// Filled by SetConsommationsSemaineAEnregistrer and read by
        /// EnregistrerConsommationsSemaine. It stays null until the first call, and the save method
        /// then does nothing.
        /// </summary>
        private IList<Consommation> consommationsAEnregistrer;

        /// <summary>
        /// Highest trough number seen in saved consumptions, saved sessions or visits. Its digit
        /// count is passed to each display line, for example 12 gives a length of 2. InitDonnees
        /// does not reset it, so over the life of the instance it only grows.
        /// </summary>
        private int numAugeMax = 0;

        // parametrage enregistre : rendu au lien quand les modifications de la fenetre sont oubliees
        private IList<LienSiteTypeDistributionAnimal> animauxEnregistres;
        /// <summary>
        /// Snapshot copies of the link's animal and feed sets, taken by MemoriserParametrage at
        /// construction, on a site change and after each save. OublierModifications copies them
        /// back into the link.
        /// </summary>
        private IList<LienSiteTypeDistributionAliment> alimentsEnregistres;

        // donnees BD
        private IBioControlGestionnaireDonnees gestionnaireDonnees;

        #region Proprietes

        public LienSiteTypeDistribution LienSiteTypeDistribution
        {
            // Null when the base holds no object. ChangementSite checks for that, while most other
            // members dereference it directly.
            get { return (LienSiteTypeDistribution)DraverexBusinessBD; }
        }
        public TypeDistribution TypeDistributionBioControl
        {
            get { return typeDistributionBioControl; }
        }

        public DateTime DateTravail { get; set; }
        public bool UtiliserDateTravail { get; set; }
        public string MessageErreur { get; private set; }
        /// <summary>
        /// The error state comes only from the message. InitDonnees sets it to an empty string at
        /// the start of each search, and to the exception text when a search fails.
        /// </summary>
        public bool IsErreur
        {
            get { return !string.IsNullOrWhiteSpace(MessageErreur); }
        }
        public IEnumerable<Site_Alimentation> Sites
        {
            get
            {
                // Lists the sites offered for selection to the connected user. A site chosen from
                // them is passed to ChangementSite.
                return uniteSiteService.GetSites(Gestionnaire.UtilisateurConnecteAlimentation, null, true);
            }
        }

        // Periode semaine
        public DateTime LundiDebut { get; private set; }
        /// <summary>
        /// LundiFin is exactly seven days after LundiDebut, the Monday of the next week. Both are
        /// set together by SetJoursDistribution, and InitDonnees leaves them unchanged.
        /// </summary>
        public DateTime LundiFin { get; private set; }

        // Animaux et aliments
        public IDictionary<Animal, ISet<Aliment>> AnimauxAlimentsSemaine { get; private set; }

        /// <summary>
        /// Every feed that appears anywhere in the week, whether from saved data, visits or added
        /// parametrage. It grows alongside the per-animal sets in AnimauxAlimentsSemaine.
        /// </summary>
        public ISet<Aliment> AlimentsSemaine { get; private set; }

        /// <summary>
        /// Keyed by device animal number. One number can carry several periods when different links
        /// or periods reuse it during the week. GetNumerosBioControl accepts a number for a day
        /// only when exactly one of its periods covers that day's window.
        /// </summary>
        public IDictionary<BioControlNumeroAnimal, ISet<PeriodeTypeDistributionAnimal>> ParametrageAnimauxSemaine { get; private set; }

        public IDictionary<BioControlNumeroAliment, ISet<PeriodeTypeDistributionAliment>> ParametrageAlimentsSemaine { get; private set; }

        /// <summary>
        /// Set by GetNumerosBioControl just before it throws its parametrage error. InitDonnees
        /// does not clear it, so after such an error it stays true until a later resolution pass
        /// succeeds.
        /// </summary>
        public bool IsErreurParametrage { get; private set; }

        /// <summary>
        /// Device numbers that could not be resolved to exactly one period. They are rebuilt on
        /// each resolution pass. When the next search runs in error-display mode,
        /// GetParametrageAnimaux adds parametrage for them first.
        /// </summary>
        public ISet<BioControlNumeroAnimal> AnimauxErreurSemaine { get; private set; }

        public ISet<BioControlNumeroAliment> AlimentsErreurSemaine { get; private set; }

        /// <summary>
        /// Keyed by calendar date with no time part. It holds only days of the week that are before
        /// today, so the current week has fewer than seven entries and a future week has none.
        /// </summary>
        public IDictionary<DateTime, BioControlJourDistribution> JoursDistribution { get; private set; }

        public bool IsSemaineEnregistrable
        {
            // True when at least one day can still be saved.
            get { return JoursDistribution != null && JoursDistribution.Values.Any(j => j.IsEnregistrable); }
        }
        public bool IsSemaineEnregistree
        {
            // All returns true on an empty dictionary. For a week starting today or later there
            // are no days, so RechercherDonnees treats that week as saved and never touches the
            // device data.
            get { return JoursDistribution != null && JoursDistribution.Values.All(j => j.IsEnregistre); }
        }

        /// <summary>
        /// Read by OublierModifications to decide whether the link must be restored from the
        /// snapshot. The three-argument constructor sets the animals flag when it adds animals.
        /// </summary>
        public bool IsModificationAnimaux { get; set; }
        public bool IsModificationAliments { get; set; }

        /// <summary>
        /// Only the three-argument constructor fills this, with the links it created.
        /// OublierModifications sets it back to null.
        /// </summary>
        public ISet<LienSiteTypeDistributionAnimal> AnimauxAjoutes { get; private set; }

        /// <summary>
        /// Built from the site's consumption places. Places whose trough number cannot be derived
        /// are left out. It is used to attach a place to each consumption when saving.
        /// </summary>
        public IDictionary<BioControlNumeroAuge, LieuConsommation> LieuxConsommations { get; private set; }

        public bool IsOffertsRefus { get; private set; }

        /// <summary>
        /// DateDebutImport, HeureDebutJournee and IsSauvegardeJPlus2 are site settings returned
        /// with the data manager. Days before DateDebutImport get parametrage added automatically
        /// for unknown numbers. HeureDebutJournee sets the daily window in consumption mode.
        /// </summary>
        public DateTime DateDebutImport { get; private set; }
        public DateTime HeureDebutJournee { get; private set; }
        public bool IsSauvegardeJPlus2 { get; private set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Besides loading the link, this adds every given animal that is not yet linked. For
        /// example, with A and B linked and a list of A and C, only C is added through
        /// AjouterAnimal, collected in AnimauxAjoutes, and flagged as an unsaved change. The
        /// snapshot was taken by the chained constructor before the addition, so
        /// OublierModifications can undo it.
        /// </summary>
        public ImportBioControlVue(LienSiteTypeDistribution lienSiteTypeDistribution, DateTime dateTravail, IList<Animal> animaux)
            : this(lienSiteTypeDistribution)
        {
            DateTravail = dateTravail;
            UtiliserDateTravail = true;

            if (animaux != null)
            {
                IEnumerable<Animal> animauxAAjouter = animaux.Except(LienSiteTypeDistribution.LiensSiteTypeDistributionAnimal.Select(l => l.Animal));
                if (animauxAAjouter.Any())
                {
                    IsModificationAnimaux = true;
                    AnimauxAjoutes = new HashSet<LienSiteTypeDistributionAnimal>();
                    LienSiteTypeDistributionAnimal lstda;
                    foreach (Animal animal in animauxAAjouter)
                    {
                        lstda = LienSiteTypeDistribution.AjouterAnimal(animal);
                        AnimauxAjoutes.Add(lstda);
                    }
                }
            }
        }

        /// <summary>
        /// The base class receives either the given link or a new one, so the link is available
        /// when the trough map and the snapshot are built just after.
        /// </summary>
        public ImportBioControlVue(LienSiteTypeDistribution lienSiteTypeDistribution)
            : base(GetLienSiteTypeDistribution(lienSiteTypeDistribution), false, EnumModeAffichage.visualisation)
        {
            RechercherLieuxConsommations();
            MemoriserParametrage();
        }

        #endregion

        /// <summary>
        /// Returns true and reloads only when there is no link or the site differs; object.Equals
        /// also handles a null site. Unsaved edits are rolled back on the old link before the new
        /// site's link is loaded. The trough map and the snapshot are then rebuilt for the new
        /// link.
        /// </summary>
        public bool ChangementSite(Site_Alimentation site)
        {
            bool changement = LienSiteTypeDistribution == null || !object.Equals(LienSiteTypeDistribution.Site, site);
            if (changement)
            {
                OublierModifications();
                ChargerObjet(Gestionnaire.GetDonneesBioControl(site));
                RechercherLieuxConsommations();
                MemoriserParametrage();
            }
            return changement;
        }

        /// <summary>
        /// Rend au lien les animaux et aliments enregistrés : ce qui a été ajouté ou retiré sans être
        /// enregistré est oublié (le lien reste celui de la session).
        /// </summary>
        public void OublierModifications()
        {
            // Clear followed by UnionWith keeps the same set instances owned by the link while
            // replacing their content with the snapshot. The flags are reset even when nothing had
            // to be restored.
            if (IsModificationAnimaux || IsModificationAliments)
            {
                LienSiteTypeDistribution.LiensSiteTypeDistributionAnimal.Clear();
                LienSiteTypeDistribution.LiensSiteTypeDistributionAnimal.UnionWith(animauxEnregistres);
                LienSiteTypeDistribution.LiensSiteTypeDistributionAliment.Clear();
                LienSiteTypeDistribution.LiensSiteTypeDistributionAliment.UnionWith(alimentsEnregistres);
            }
            IsModificationAnimaux = false;
            IsModificationAliments = false;
            AnimauxAjoutes = null;
        }

        private void MemoriserParametrage()
        {
            // ToList copies the current members, so later additions or removals on the link's sets
            // do not change the snapshot. With no link, both snapshots are empty lists.
            animauxEnregistres = LienSiteTypeDistribution == null ? new List<LienSiteTypeDistributionAnimal>() : LienSiteTypeDistribution.LiensSiteTypeDistributionAnimal.ToList();
            alimentsEnregistres = LienSiteTypeDistribution == null ? new List<LienSiteTypeDistributionAliment>() : LienSiteTypeDistribution.LiensSiteTypeDistributionAliment.ToList();
        }

        #region Recherche donnees semaine

        /// <summary>
        /// Returns whether a search was actually run. The week is identified by the Monday computed
        /// from jourSemaine. Calling with a Wednesday and then a Friday of the same week searches
        /// only once, unless forcerRafraichissement is true. With no site selected, only the error
        /// message is set.
        /// </summary>
        public bool RechercherDonnees(DateTime jourSemaine, bool forcerRafraichissement, bool isModeVisualisationErreursParametrage)
        {
            bool nouvelleRecherche = false;
            if (LienSiteTypeDistribution.Site == null)
            {
                MessageErreur = "Veuillez sélectionner un site.";
            }
            else
            {
                DateTime lundiDebut = Utilitaire.GetLundi(jourSemaine);
                // si le lundi n'a pas change : on ne refait pas la recherche
                nouvelleRecherche = forcerRafraichissement || lundiDebut != LundiDebut;
                // After a failed search LundiDebut may already hold the new Monday, so a later
                // call for that same week runs again only when forced.
                if (nouvelleRecherche)
                {
                    // Any exception, including the parametrage error thrown by
                    // GetNumerosBioControl, clears the week data and keeps only its message in
                    // MessageErreur. The finally block releases data access in every case.
                    try
                    {
                        // Order matters here. SetJoursDistribution reads IsOffertsRefus and
                        // HeureDebutJournee, and GetGestionnaireDonnees sets them, so the data
                        // manager must be fetched first.
                        InitDonnees();
                        GetGestionnaireDonnees();
                        SetJoursDistribution(lundiDebut);
                        // Saved data is loaded before any device access. This is what lets
                        // IsSemaineEnregistree skip the rest when every day is already saved.
                        if (IsOffertsRefus)
                        {
                            GetSessionsOffertsDejaSaisies();
                        }
                        else
                        {
                            GetConsommationsDejaSaisies();
                        }

                        if (!IsSemaineEnregistree)
                        {
                            // on verifie que la base de donnees est accessible
                            gestionnaireDonnees.TestAccesDonnees();
                            // In offered/refused mode the daily time windows come from the device
                            // data. In consumption mode SetJoursDistribution has already set them
                            // from HeureDebutJournee.
                            if (IsOffertsRefus)
                            {
                                // on recherche les horaires de distribution
                                gestionnaireDonnees.RechercherDatesHeuresJournees(JoursDistribution, LundiDebut, LundiFin);
                            }

                            // on charge les parametrages des animaux et aliments
                            GetParametrageAnimaux(isModeVisualisationErreursParametrage);
                            // Parametrage must be loaded before GetNumerosBioControl, which
                            // resolves device numbers only against ParametrageAnimauxSemaine and
                            // ParametrageAlimentsSemaine.
                            GetParametrageAliments(isModeVisualisationErreursParametrage);

                            bool isAlimentsSommeVisites;
                            //on recherche les numeros BioControl qu'il manque
                            GetNumerosBioControl(out isAlimentsSommeVisites);

                            // In offered/refused mode, consumptions are also computed when some
                            // resolved feed needs special treatment. Those feeds are recorded in
                            // each day's AlimentsSommeVisites and are read by
                            // GetVisitesPourConsommations.
                            if (IsOffertsRefus)
                            {
                                RechercherDonneesOffertsRefus(isModeVisualisationErreursParametrage);
                                if (isAlimentsSommeVisites)
                                {
                                    RechercherDonneesConsommations(isModeVisualisationErreursParametrage);
                                }
                            }
                            else
                            {
                                RechercherDonneesConsommations(isModeVisualisationErreursParametrage);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // on reinitialise
                        InitDonnees(ex.Message);
                    }
                    finally
                    {
                        // The data manager can be null when fetching it failed, hence the check.
                        if (gestionnaireDonnees != null) gestionnaireDonnees.FermerAccesDonnees();
                    }
                }
            }
            return nouvelleRecherche;
        }

        /// <summary>
        /// Builds one row list per animal, taking the animals in the order of their ToString text.
        /// An animal with no feed gets a single row without quantities. Otherwise each feed gets a
        /// row with seven-day consumption cells, plus offered and refusal cells in offered/refused
        /// mode. The last argument is the digit count of numAugeMax.
        /// </summary>
        public IDictionary<Animal, IList<BioControlLigneImportSemaine>> GetLignesImportsSemaine()
        {
            var imports = new Dictionary<Animal, IList<BioControlLigneImportSemaine>>();
            foreach (KeyValuePair<Animal, ISet<Aliment>> kvp in AnimauxAlimentsSemaine.OrderBy(kvp => kvp.Key.ToString()))
            {
                Animal animal = kvp.Key;
                ISet<Aliment> aliments = kvp.Value;
                imports.Add(animal, new List<BioControlLigneImportSemaine>());
                if (aliments.Count == 0)
                {
                    imports[animal].Add(new BioControlLigneImportSemaine(animal, false, IsOffertsRefus));
                }
                else
                {
                    IDictionary<EnumTypeDistribution, BioControlValeurCellule[]> quantitesOffertRefusConso;
                    foreach (Aliment aliment in aliments)
                    {
                        quantitesOffertRefusConso = new Dictionary<EnumTypeDistribution, BioControlValeurCellule[]>();
                        if (IsOffertsRefus)
                        {
                            IDictionary<EnumTypeDistribution, BioControlValeurCellule[]> quantitesOffertRefus = GetQuantitesOffertsRefus(animal, aliment);
                            quantitesOffertRefusConso.Add(EnumTypeDistribution.offert, quantitesOffertRefus[EnumTypeDistribution.offert]);
                            quantitesOffertRefusConso.Add(EnumTypeDistribution.refus, quantitesOffertRefus[EnumTypeDistribution.refus]);
                        }
                        IDictionary<EnumTypeDistribution, BioControlValeurCellule[]> quantitesConso = GetQuantitesConsommations(animal, aliment);
                        quantitesOffertRefusConso.Add(EnumTypeDistribution.consommation, quantitesConso[EnumTypeDistribution.consommation]);
                        imports[animal].Add(new BioControlLigneImportSemaine(animal, aliment, quantitesOffertRefusConso, false, IsOffertsRefus, numAugeMax.ToString().Length));
                    }
                }
            }
            return imports;
        }

        public AbstractRation GetRation(Aliment aliment, DateTime date)
        {
            // Used both for display and by SetConsommationsSemaineAEnregistrer. There, a returned
            // ration with Id 0 is saved before being used.
            return rationService.GetRation(LienSiteTypeDistribution.Site, aliment, date, true);
        }

        #endregion

        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return importService.IsLienSiteTypeDistributionOK(LienSiteTypeDistribution, out erreurs, out warnings);
        }

        /// <summary>
        /// The snapshot is retaken after saving, so a later OublierModifications rolls back only to
        /// what was saved.
        /// </summary>
        public override bool Enregistrer()
        {
            bool isNew = importService.SaveIsNew(LienSiteTypeDistribution);
            MemoriserParametrage();
            return isNew;
        }

        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            return importService.LoadLienSiteTypeDistributionForm(LienSiteTypeDistribution);
        }

        private static LienSiteTypeDistribution GetLienSiteTypeDistribution(LienSiteTypeDistribution lienSiteTypeDistribution)
        {
            // Without a given link, a new one is created with the BioControl distribution type and
            // no site. RechercherDonnees then asks for a site until ChangementSite loads one.
            return lienSiteTypeDistribution == null ? new LienSiteTypeDistribution { TypeDistribution = ServicesAlimentation.GetTypeDistributionService().GetTypeDistribution("BioControl") } : lienSiteTypeDistribution;
        }

        // parametrage site : lieux de consommations
        private void RechercherLieuxConsommations()
        {
            // Each place's trough number comes from GetBioControlNumeroAuge. A null result skips
            // the place. Two places giving the same trough number would make Add throw.
            LieuxConsommations = new Dictionary<BioControlNumeroAuge, LieuConsommation>();
            BioControlNumeroAuge numAuge;
            foreach (LieuConsommation lieu in lieuConsommationService.GetLieuxConsommation(LienSiteTypeDistribution))
            {
                numAuge = BioControlNumeroAuge.GetBioControlNumeroAuge(lieu);
                if (numAuge != null)
                {
                    LieuxConsommations.Add(numAuge, lieu);
                }
            }
        }

        #region Initialisations

        /// <summary>
        /// Clears every week collection and sets the error message; the default empty message means
        /// no error. LundiDebut, LundiFin and IsErreurParametrage are not reset here.
        /// </summary>
        private void InitDonnees(string messageErreur = "")
        {
            JoursDistribution = new Dictionary<DateTime, BioControlJourDistribution>();

            AnimauxAlimentsSemaine = new Dictionary<Animal, ISet<Aliment>>();
            AlimentsSemaine = new HashSet<Aliment>();
            ParametrageAnimauxSemaine = new Dictionary<BioControlNumeroAnimal, ISet<PeriodeTypeDistributionAnimal>>();
            ParametrageAlimentsSemaine = new Dictionary<BioControlNumeroAliment, ISet<PeriodeTypeDistributionAliment>>();
            MessageErreur = messageErreur;
        }

        /// <summary>
        /// Adds only days strictly before today. For a week starting Monday the 3rd with today
        /// Thursday the 6th, that is Monday, Tuesday and Wednesday. In consumption mode each window
        /// starts at HeureDebutJournee and ends one second before the same time the next day. With
        /// 06:30, that runs from 06:30:00 to 06:29:59 the following day.
        /// </summary>
        private void SetJoursDistribution(DateTime lundiDebut)
        {
            LundiDebut = lundiDebut;
            LundiFin = lundiDebut.AddDays(7);
            DateTime jourDistribution;
            BioControlJourDistribution jourDistributionBioControl;
            for (int i = 0; i < 7; i++)
            {
                jourDistribution = LundiDebut.AddDays(i);
                if (jourDistribution < DateTime.Today)
                {
                    jourDistributionBioControl = new BioControlJourDistribution(jourDistribution);
                    if (!IsOffertsRefus)
                    {
                        jourDistributionBioControl.DateHeureOffert = new DateTime(jourDistribution.Year, jourDistribution.Month, jourDistribution.Day, HeureDebutJournee.Hour, HeureDebutJournee.Minute, 0);
                        jourDistributionBioControl.DateHeureRefus = jourDistributionBioControl.DateHeureOffert.AddDays(1).AddSeconds(-1);
                    }
                    JoursDistribution.Add(jourDistribution, jourDistributionBioControl);
                }
            }
        }

        /// <summary>
        /// The out values are copied into read-only properties that later steps read:
        /// IsOffertsRefus chooses the mode, and DateDebutImport, HeureDebutJournee and
        /// IsSauvegardeJPlus2 shape resolution and visits.
        /// </summary>
        private void GetGestionnaireDonnees()
        {
            bool isOffertRefus;
            DateTime dateDebutImport;
            DateTime heureDebutJournee;
            bool isSauvegardeJPlus2;
            gestionnaireDonnees = bioControlService.GetGestionnaireDonnees(LienSiteTypeDistribution.Site, out  isOffertRefus, out  dateDebutImport, out  heureDebutJournee, out  isSauvegardeJPlus2);
            IsOffertsRefus = isOffertRefus;
            DateDebutImport = dateDebutImport;
            HeureDebutJournee = heureDebutJournee;
            IsSauvegardeJPlus2 = isSauvegardeJPlus2;
        }

        #endregion

        #region Parametrage : animaux, aliments

        /// <summary>
        /// Indexes, by device number, every animal period of the link that matches the week.
        /// Periods whose Numero is not an integer are ignored. Each linked animal with a numeric
        /// period also gets an empty feed set, so it shows as a row even without data. In
        /// error-display mode, numbers left unresolved by the previous pass get parametrage added
        /// first.
        /// </summary>
        private void GetParametrageAnimaux(bool isModeVisualisationErreursParametrage)
        {
            if (isModeVisualisationErreursParametrage)
            {
                //on ajoute les erreurs de parametrages
                foreach (BioControlNumeroAnimal n in AnimauxErreurSemaine)
                {
                    AjouterParametrageAnimal(n);
                }
            }

            int numero;
            BioControlNumeroAnimal numeroAnimal;
            foreach (LienSiteTypeDistributionAnimal lstda in LienSiteTypeDistribution.LiensSiteTypeDistributionAnimal)
            {
                foreach (PeriodeTypeDistributionAnimal p in lstda.Periodes.Where(p => p.Matches(LundiDebut, LundiFin)))
                {
                    if (int.TryParse(p.Numero, out numero))
                    {
                        // pour l'aliment semaine on a les parametrages de la periode
                        if (!AnimauxAlimentsSemaine.ContainsKey(lstda.Animal))
                        {
                            AnimauxAlimentsSemaine.Add(lstda.Animal, new HashSet<Aliment>());
                        }

                        // pour le parametrage semaine on ajoute le parametrage du numero
                        numeroAnimal = new BioControlNumeroAnimal(numero);
                        if (!ParametrageAnimauxSemaine.ContainsKey(numeroAnimal))
                        {
                            ParametrageAnimauxSemaine.Add(numeroAnimal, new HashSet<PeriodeTypeDistributionAnimal>());
                        }
                        ParametrageAnimauxSemaine[numeroAnimal].Add(p);
                    }
                }
            }
        }

        /// <summary>
        /// Same indexing as for animals, but feeds are not added to AlimentsSemaine here. A feed
        /// enters the week only through saved data, visits or added parametrage.
        /// </summary>
        private void GetParametrageAliments(bool isModeVisualisationErreursParametrage)
        {
            if (isModeVisualisationErreursParametrage)
            {
                //on ajoute les erreurs de parametrages
                foreach (BioControlNumeroAliment n in AlimentsErreurSemaine)
                {
                    AjouterParametrageAliment(n);
                }
            }
            int numero;
            BioControlNumeroAliment numeroAliment;
            foreach (LienSiteTypeDistributionAliment lstda in LienSiteTypeDistribution.LiensSiteTypeDistributionAliment)
            {
                foreach (PeriodeTypeDistributionAliment p in lstda.Periodes.Where(p => p.Matches(LundiDebut, LundiFin)))
                {
                    if (int.TryParse(p.Numero, out numero))
                    {
                        // pour le parametrage semaine on ajoute le parametrage du numero
                        numeroAliment = new BioControlNumeroAliment(numero);
                        if (!ParametrageAlimentsSemaine.ContainsKey(numeroAliment))
                        {
                            ParametrageAlimentsSemaine.Add(numeroAliment, new HashSet<PeriodeTypeDistributionAliment>());
                        }
                        ParametrageAlimentsSemaine[numeroAliment].Add(p);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new Animal for the site from the device number, with a new link and a period.
        /// The period starts at LundiDebut when no day is given, or covers only that day when one
        /// is. The period is indexed under the number, and the animal gets an empty feed set so it
        /// appears as a row.
        /// </summary>
        private Animal AjouterParametrageAnimal(BioControlNumeroAnimal numeroAnimal, BioControlJourDistribution jourDistribution = null)
        {
            string numero = numeroAnimal.Valeur.ToString();
            var animal = new Animal(LienSiteTypeDistribution.Site, numero);
            var lstda = new LienSiteTypeDistributionAnimal(LienSiteTypeDistribution, animal);
            PeriodeTypeDistributionAnimal p = jourDistribution == null ? lstda.AjouterPeriode(LundiDebut, numero) : lstda.AjouterPeriode(jourDistribution.Jour, jourDistribution.Jour, numero);

            if (!ParametrageAnimauxSemaine.ContainsKey(numeroAnimal))
            {
                ParametrageAnimauxSemaine.Add(numeroAnimal, new HashSet<PeriodeTypeDistributionAnimal>());
            }
            ParametrageAnimauxSemaine[numeroAnimal].Add(p);

            if (!AnimauxAlimentsSemaine.ContainsKey(animal))
            {
                AnimauxAlimentsSemaine.Add(animal, new HashSet<Aliment>());
            }

            return animal;
        }
        /// <summary>
        /// Same as for animals, but creates a feed whose Code is the device number and records it
        /// in AlimentsSemaine. The returned feed is what AlimentsParNumero will map the number to.
        /// </summary>
        private Aliment AjouterParametrageAliment(BioControlNumeroAliment numeroAliment, BioControlJourDistribution jourDistribution = null)
        {
            string numero = numeroAliment.Valeur.ToString();
            var aliment = new Aliment { Code = numero };
            var lstda = new LienSiteTypeDistributionAliment(LienSiteTypeDistribution, aliment);
            PeriodeTypeDistributionAliment p = jourDistribution == null ? lstda.AjouterPeriode(LundiDebut, numero) : lstda.AjouterPeriode(jourDistribution.Jour, jourDistribution.Jour, numero);

            if (!ParametrageAlimentsSemaine.ContainsKey(numeroAliment))
            {
                ParametrageAlimentsSemaine.Add(numeroAliment, new HashSet<PeriodeTypeDistributionAliment>());
            }
            ParametrageAlimentsSemaine[numeroAliment].Add(p);

            AlimentsSemaine.Add(aliment);
            return aliment;
        }

        /// <summary>
        /// For each day with valid times, reads the animal and feed numbers seen in its window and
        /// maps each to exactly one period covering the window. If no period or several periods
        /// match, a day before DateDebutImport gets parametrage added for it, while a later day
        /// records the number as an error. All days are processed before one exception lists every
        /// error.
        /// </summary>
        private void GetNumerosBioControl(out bool isAlimentsSommeVisites)
        {
            isAlimentsSommeVisites = false;
            AnimauxErreurSemaine = new HashSet<BioControlNumeroAnimal>();
            AlimentsErreurSemaine = new HashSet<BioControlNumeroAliment>();

            ISet<BioControlNumeroAnimal> numerosAnimaux;
            ISet<BioControlNumeroAliment> numerosAliments;

            Animal animal;
            IEnumerable<PeriodeTypeDistributionAnimal> periodesAnimal;
            Aliment aliment;
            IEnumerable<PeriodeTypeDistributionAliment> periodesAliment;

            foreach (BioControlJourDistribution jourDistribution in JoursDistribution.Values)
            {
                if (jourDistribution.IsDatesHeuresOK)
                {
                    gestionnaireDonnees.GetNumsAnimauxEtAliments(jourDistribution.DateHeureOffert, jourDistribution.DateHeureRefus, out numerosAnimaux, out numerosAliments);

                    foreach (BioControlNumeroAnimal n in numerosAnimaux)
                    {
                        animal = null;
                        // Short-circuit evaluation means periodesAnimal is assigned only when the
                        // number is indexed. The deferred Where query is evaluated by Count and
                        // again by First. For example, number 42 with two periods overlapping the
                        // window gives Count 2 and is handled as unresolved.
                        if (!ParametrageAnimauxSemaine.ContainsKey(n) || (periodesAnimal = ParametrageAnimauxSemaine[n].Where(p => p.Contains(jourDistribution.DateHeureOffert, jourDistribution.DateHeureRefus))).Count() != 1)
                        {
                            if (jourDistribution.Jour < DateDebutImport) // on ajoute le parametrage pour ne pas bloquer si on a oublié d'enregistrer un animal
                            {
                                animal = AjouterParametrageAnimal(n, jourDistribution);
                            }
                        }
                        else
                        {
                            animal = periodesAnimal.First().LienSiteTypeDistributionAnimal.Animal;
                        }

                        if (animal == null)
                        {
                            AnimauxErreurSemaine.Add(n);
                        }
                        else
                        {
                            // Add throws if the data manager returns the same number twice for one
                            // day. The exception then aborts the search through RechercherDonnees.
                            jourDistribution.AnimauxParNumero.Add(n, animal);
                        }
                    }
                    PeriodeTypeDistributionAliment periode;
                    foreach (BioControlNumeroAliment n in numerosAliments)
                    {
                        aliment = null;
                        periode = null;
                        if (!ParametrageAlimentsSemaine.ContainsKey(n) || (periodesAliment = ParametrageAlimentsSemaine[n].Where(p => p.Contains(jourDistribution.DateHeureOffert, jourDistribution.DateHeureRefus))).Count() != 1)
                        {
                            if (jourDistribution.Jour < DateDebutImport) // on ajoute le parametrage pour ne pas bloquer si on a oublié d'enregistrer un animal
                            {
                                aliment = AjouterParametrageAliment(n, jourDistribution);
                            }
                        }
                        else
                        {
                            periode = periodesAliment.First();
                            aliment = periode.LienSiteTypeDistributionAliment.Aliment;
                        }

                        if (aliment == null)
                        {
                            AlimentsErreurSemaine.Add(n);
                        }
                        else
                        {
                            jourDistribution.AlimentsParNumero.Add(n, aliment);
                            // Only feeds resolved through a real period can raise the flag, since
                            // periode stays null for added parametrage. The flag applies only in
                            // offered/refused mode, when the period needs special treatment.
                            if (IsOffertsRefus && periode != null && periode.IsTraitementParticulier)
                            {
                                isAlimentsSommeVisites = true;
                                jourDistribution.AlimentsSommeVisites.Add(n);
                            }
                        }
                    }
                }
            }
            IsErreurParametrage = false;
            bool isAnimaux = AnimauxErreurSemaine.Count > 0;
            bool isAliments = AlimentsErreurSemaine.Count > 0;
            // Numbers are listed in ascending Valeur order, joined by ", ", with one line for
            // animals and one for feeds when each has errors.
            string message = (isAnimaux || isAliments) ? "Paramétrage manquant ou incorrect" : "";
            if (isAnimaux)
            {
                message += Environment.NewLine + "- animaux : " + string.Join(", ", AnimauxErreurSemaine.OrderBy(n => n.Valeur));
            }
            if (isAliments)
            {
                message += Environment.NewLine + "- aliments : " + string.Join(", ", AlimentsErreurSemaine.OrderBy(n => n.Valeur));
            }
            if (!string.IsNullOrWhiteSpace(message))
            {
                IsErreurParametrage = true;
                // Caught by RechercherDonnees, which clears the week data and keeps this text as
                // MessageErreur.
                throw new Exception(message);
            }
        }

        #endregion

        #region Consommations

        /// <summary>
        /// Builds the consumptions for every savable day and returns how many there are. Rations
        /// are cached per feed and per day, so each is fetched once. A ration with Id 0 is saved
        /// immediately, before any consumption is saved. A visit whose trough has no known place
        /// gets a null place from TryGetValue.
        /// </summary>
        public int SetConsommationsSemaineAEnregistrer()
        {
            consommationsAEnregistrer = new List<Consommation>();
            // on cree les rations si besoin
            IDictionary<Aliment, IDictionary<DateTime, AbstractRation>> rationsAliments = new Dictionary<Aliment, IDictionary<DateTime, AbstractRation>>();
            foreach (BioControlJourDistribution jourDistribution in JoursDistribution.Values)
            {
                if (jourDistribution.IsEnregistrable)
                {
                    foreach (KeyValuePair<Animal, IDictionary<Aliment, BioControlVisitesAnimalAliment>> kvp in jourDistribution.VisitesAnimauxAliments)
                    {
                        Animal animal = kvp.Key;
                        IDictionary<Aliment, BioControlVisitesAnimalAliment> visitesAliments = kvp.Value;
                        foreach (KeyValuePair<Aliment, BioControlVisitesAnimalAliment> kvp2 in visitesAliments)
                        {
                            Aliment aliment = kvp2.Key;
                            BioControlVisitesAnimalAliment visite = kvp2.Value;
                            if (!rationsAliments.ContainsKey(aliment))
                            {
                                rationsAliments.Add(aliment, new Dictionary<DateTime, AbstractRation>());
                            }
                            if (!rationsAliments[aliment].ContainsKey(jourDistribution.Jour))
                            {
                                var r = GetRation(aliment, jourDistribution.Jour);
                                if (r.Id == 0)
                                {
                                    rationService.SaveIsNew(r);
                                }
                                rationsAliments[aliment].Add(jourDistribution.Jour, r);
                            }
                            AbstractRation ration = rationsAliments[aliment][jourDistribution.Jour];
                            LieuConsommation lieu;
                            foreach (BioControlVisite vc in visite.Visites)
                            {
                                LieuxConsommations.TryGetValue(vc.NumAuge, out lieu);
                                consommationsAEnregistrer.Add(vc.GetConsommation(jourDistribution.Jour, animal, ration, lieu));
                            }
                        }
                    }
                }
            }
            return consommationsAEnregistrer.Count;
        }
        /// <summary>
        /// Returns false when there is nothing to save, when the worker reports a pending
        /// cancellation after Save returns, or when Save throws. In that last case the error is
        /// shown through AfficheurMessage instead of being rethrown.
        /// </summary>
        public bool EnregistrerConsommationsSemaine(BackgroundWorker backgroundWorker)
        {
            bool enregistre = false;
            try
            {
                if (consommationsAEnregistrer != null && consommationsAEnregistrer.Count > 0)
                {
                    consommationService.Save(consommationsAEnregistrer, backgroundWorker, false);
                    enregistre = !backgroundWorker.CancellationPending;
                }
            }
            catch (Exception ex)
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Erreur lors de l'enregistrement des visites : " + ex.Message);
            }
            return enregistre;
        }

        /// <summary>
        /// Consumption mode goes through the visit-based path; see GetVisitesPourConsommations.
        /// </summary>
        private void RechercherDonneesConsommations(bool isModeVisualisationErreursParametrage)
        {
            // on passe par la methode offert refus mais on fini a faire des consommations
            GetVisitesPourConsommations(isModeVisualisationErreursParametrage);
        }

        /// <summary>
        /// Only called in consumption mode, where each window starts at DateHeureOffert and the
        /// query covers one day from it. Saved consumptions are grouped by animal and by their
        /// ration's feed. They also enlarge the week's animal and feed sets and numAugeMax. Each
        /// consumption's entity is cast to Animal.
        /// </summary>
        private void GetConsommationsDejaSaisies()
        {
            IEnumerable<Consommation> consos;
            Animal animal;
            BioControlNumeroAuge numAuge;
            foreach (BioControlJourDistribution jourDistribution in JoursDistribution.Values)
            {
                consos = consommationService.GetConsommationsTypeDistribution(LienSiteTypeDistribution.Site, jourDistribution.DateHeureOffert, jourDistribution.DateHeureOffert.AddDays(1), typeDistributionBioControl, true);

                foreach (Consommation consommation in consos)
                {
                    animal = (Animal)consommation.Entite;
                    if (!jourDistribution.ConsommationsDejaSaisies.ContainsKey(animal))
                    {
                        jourDistribution.ConsommationsDejaSaisies.Add(animal, new Dictionary<Aliment, IList<Consommation>>());
                    }
                    if (!jourDistribution.ConsommationsDejaSaisies[animal].ContainsKey(consommation.Ration.Aliment))
                    {
                        jourDistribution.ConsommationsDejaSaisies[animal].Add(consommation.Ration.Aliment, new List<Consommation>());
                    }
                    jourDistribution.ConsommationsDejaSaisies[animal][consommation.Ration.Aliment].Add(consommation);

                    if (!AnimauxAlimentsSemaine.ContainsKey(animal))
                    {
                        AnimauxAlimentsSemaine.Add(animal, new HashSet<Aliment>());
                    }
                    AnimauxAlimentsSemaine[animal].Add(consommation.Ration.Aliment);
                    AlimentsSemaine.Add(consommation.Ration.Aliment);
                    
                    numAuge = BioControlNumeroAuge.GetBioControlNumeroAuge(consommation.LieuConsommation);
                    if (numAuge != null)
                    {
                        numAugeMax = (numAuge.Valeur > numAugeMax) ? numAuge.Valeur : numAugeMax;
                    }
                }
            }
        }

        /// <summary>
        /// Processes only days with nothing already saved and valid times. In offered/refused mode
        /// it also requires the day to have special-treatment feeds, which are passed as a filter;
        /// in consumption mode the filter is null. Visits whose feed number was not resolved for
        /// the day add nothing to the week sets.
        /// </summary>
        private void GetVisitesPourConsommations(bool isModeVisualisationErreursParametrage)
        {
            foreach (BioControlJourDistribution jourDistribution in JoursDistribution.Values)
            {
                if (jourDistribution.ConsommationsDejaSaisies.Count == 0 && jourDistribution.IsDatesHeuresOK)
                {
                    if (!IsOffertsRefus || (jourDistribution.AlimentsSommeVisites != null && jourDistribution.AlimentsSommeVisites.Count > 0))
                    {
                        ISet<BioControlNumeroAliment> numsAlimentsSommeVisites = IsOffertsRefus ? jourDistribution.AlimentsSommeVisites : null;
                        IEnumerable<BioControlVisite> visites = gestionnaireDonnees.GetVisites(jourDistribution.DateHeureOffert, jourDistribution.DateHeureRefus, numsAlimentsSommeVisites, false);
                        jourDistribution.AjouterVisitesPourConsommations(visites, isModeVisualisationErreursParametrage, DateDebutImport, IsSauvegardeJPlus2);
                        Animal animal;
                        Aliment aliment;
                        foreach (BioControlVisite v in visites)
                        {
                            numAugeMax = (v.NumAuge.Valeur > numAugeMax) ? v.NumAuge.Valeur : numAugeMax;
                            if (jourDistribution.AlimentsParNumero.ContainsKey(v.NumAliment))
                            {
                                aliment = jourDistribution.AlimentsParNumero[v.NumAliment];
                                AlimentsSemaine.Add(aliment);
                                // peut on avoir a la suite du parametrage des animaux une vache sur le site alors que ce n'est plus le cas actuellement ?
                                if (jourDistribution.AnimauxParNumero.ContainsKey(v.NumAnimal))
                                {
                                    animal = jourDistribution.AnimauxParNumero[v.NumAnimal];
                                    // A visit adds its feed to an animal only when both numbers
                                    // were resolved for that day.
                                    AnimauxAlimentsSemaine[animal].Add(aliment);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Produces seven cells, indexed by day offset from LundiDebut. For a day, saved
        /// consumptions take priority and are summed; for example, 2.5 and 3 give 5.5, with the
        /// troughs they used. Otherwise the visit sum is divided by 1000. Days with neither,
        /// including days not in JoursDistribution, get an empty cell.
        /// </summary>
        private IDictionary<EnumTypeDistribution, BioControlValeurCellule[]> GetQuantitesConsommations(Animal animal, Aliment aliment)
        {
            IDictionary<int, BioControlValeurCellule> consommationsValeurs = new Dictionary<int, BioControlValeurCellule>();

            const int offset = 0;

            DateTime dateTravail;
            for (int i = offset; i < 7 + offset; i++)
            {
                dateTravail = LundiDebut.AddDays(i);
                if (JoursDistribution.ContainsKey(dateTravail))
                {
                    if (JoursDistribution[dateTravail].ConsommationsDejaSaisies.ContainsKey(animal) && JoursDistribution[dateTravail].ConsommationsDejaSaisies[animal].ContainsKey(aliment))
                    {
                        #region Consommations
                        // on ajoute toutes les consommations deja saisies

                        IList<Consommation> consommations = JoursDistribution[dateTravail].ConsommationsDejaSaisies[animal][aliment];
                        ISet<BioControlNumeroAuge> auges = new HashSet<BioControlNumeroAuge>();
                        decimal quantite = 0;
                        BioControlNumeroAuge numAuge;
                        foreach (Consommation conso in consommations)
                        {

                            numAuge = BioControlNumeroAuge.GetBioControlNumeroAuge(conso.LieuConsommation);
                            if (numAuge != null)
                            {
                                auges.Add(numAuge);
                            }
                            quantite += conso.Quantite;
                        }
                        consommationsValeurs.Add(i, new BioControlValeurCellule(new ValeurCellule(quantite.ToString(), true), auges));
                        #endregion
                    }
                    else if (JoursDistribution[dateTravail].VisitesAnimauxAliments.ContainsKey(animal) && JoursDistribution[dateTravail].VisitesAnimauxAliments[animal].ContainsKey(aliment))
                    {
                        #region Visites
                        // on ajoute les consommations a partir des visites
                        BioControlVisitesAnimalAliment visites = JoursDistribution[dateTravail].VisitesAnimauxAliments[animal][aliment];
                        // For example, a visit sum of 12345 is shown as 12.345, and 500 as 0.5.
                        var valeurCellule = new ValeurCellule((visites.SommeVisites / 1000.0).ToString(FORMAT_QUANTITES), true);
                        consommationsValeurs.Add(i, new BioControlValeurCellule(valeurCellule, visites.Visites.Select(v => v.NumAuge).Distinct()));
                        #endregion
                    }
                }
            }

            IDictionary<EnumTypeDistribution, BioControlValeurCellule[]> valeurs = new Dictionary<EnumTypeDistribution, BioControlValeurCellule[]>();
            valeurs.Add(EnumTypeDistribution.consommation, new BioControlValeurCellule[7]);
            for (int i = 0; i < 7; i++)
            {
                valeurs[EnumTypeDistribution.consommation][i] = consommationsValeurs.ContainsKey(i) ? consommationsValeurs[i] : new BioControlValeurCellule(new ValeurCellule(""));
            }
            return valeurs;
        }

        #endregion

        #region Offerts-refus

        /// <summary>
        /// The map is nested by day, feed, time and text key. Only sessions with at least one offer
        /// are considered. Their refusal sessions with no refusal are removed from the caller's
        /// objects, and a session is saved only if a refusal session remains. Returns true when at
        /// least one session was saved.
        /// </summary>
        public bool EnregistrerOffertsRefusSemaine(IDictionary<DateTime, IDictionary<Aliment, IDictionary<DateTime, IDictionary<string, SessionOfferts>>>> mapSessionsOfferts)
        {
            bool enregistre = false;
            DateTime jour;
            IDictionary<Aliment, IDictionary<DateTime, IDictionary<string, SessionOfferts>>> mapSessionsOffertsJour;
            Aliment aliment;
            IDictionary<DateTime, IDictionary<string, SessionOfferts>> mapSessionsOffertsAlimentJour;
            IDictionary<string, SessionOfferts> mapSessionsOffertsAlimentJourHeure;

            foreach (KeyValuePair<DateTime, IDictionary<Aliment, IDictionary<DateTime, IDictionary<string, SessionOfferts>>>> kvpJour in mapSessionsOfferts)
            {
                jour = kvpJour.Key;
                mapSessionsOffertsJour = kvpJour.Value;
                foreach (KeyValuePair<Aliment, IDictionary<DateTime, IDictionary<string, SessionOfferts>>> kvpAliment in mapSessionsOffertsJour)
                {
                    aliment = kvpAliment.Key;
                    mapSessionsOffertsAlimentJour = kvpAliment.Value;
                    foreach (KeyValuePair<DateTime, IDictionary<string, SessionOfferts>> kvpAlimentHeure in mapSessionsOffertsAlimentJour)
                    {
                        mapSessionsOffertsAlimentJourHeure = kvpAlimentHeure.Value;
                        foreach (SessionOfferts sessionOfferts in mapSessionsOffertsAlimentJourHeure.Values)
                        {
                            if (sessionOfferts.Offerts.Count > 0)
                            {
                                // Iterating over a ToList copy lets refusal sessions be removed
                                // from the live collection inside the loop.
                                foreach (SessionRefus sessionRefus in sessionOfferts.SessionsRefus.ToList())
                                {
                                    if (sessionRefus.Refus.Count == 0)
                                    {
                                        sessionOfferts.SessionsRefus.Remove(sessionRefus);
                                    }
                                }
                                if (sessionOfferts.SessionsRefus.Count > 0)
                                {
                                    offertRefusService.SaveIsNew(sessionOfferts);
                                    enregistre = true;
                                }
                            }
                        }
                    }
                }
            }
            return enregistre;
        }

        /// <summary>
        /// Visits are gathered first, because SetImportsOffertsRefus distributes trough weights
        /// according to those visits.
        /// </summary>
        private void RechercherDonneesOffertsRefus(bool isModeVisualisationErreursParametrage)
        {
            GetVisitesPourOffertsRefus(isModeVisualisationErreursParametrage);
            SetImportsOffertsRefus();
        }

        /// <summary>
        /// on récupère les sessions d'offert refus deja saisies pour alimenter ...
        /// </summary>
        private void GetSessionsOffertsDejaSaisies()
        {
            // Groups already saved sessions under the day of their date when that day is in
            // JoursDistribution. The first refusal session's date gives the distribution length:
            // one day later means daily, two days later means two days. A session on Tuesday
            // refused on Thursday flags Tuesday as day one and Wednesday as day two.
            IEnumerable<SessionOfferts> sessions = offertRefusService.GetSessionsOfferts(LienSiteTypeDistribution.Site, LundiDebut, LundiFin, typeDistributionBioControl);

            DateTime jourDistribution;
            foreach (SessionOfferts session in sessions)
            {
                jourDistribution = session.Date.Date;
                if (JoursDistribution.ContainsKey(jourDistribution))
                {
                    if (!JoursDistribution[jourDistribution].SessionsOffertsDejaSaisies.ContainsKey(session.Ration.Aliment))
                    {
                        JoursDistribution[jourDistribution].SessionsOffertsDejaSaisies.Add(session.Ration.Aliment, new HashSet<SessionOfferts>());
                    }
                    JoursDistribution[jourDistribution].SessionsOffertsDejaSaisies[session.Ration.Aliment].Add(session);
                    DateTime jourDistributionSuivant = session.SessionsRefus.First().Date.Date;
                    if (jourDistributionSuivant == jourDistribution.AddDays(1))
                    {
                        JoursDistribution[jourDistribution].IsDistributionJournaliere = true;
                    }
                    else if (jourDistributionSuivant == jourDistribution.AddDays(2))
                    {
                        JoursDistribution[jourDistribution].IsJour1DistributionSur2Jours = true;
                        // The day after this one is flagged only when it is present in
                        // JoursDistribution. With the same week's data, that day exists only if it
                        // is before today.
                        if (JoursDistribution.ContainsKey(jourDistributionSuivant.AddDays(-1)))
                        {
                            JoursDistribution[jourDistributionSuivant.AddDays(-1)].IsJour2DistributionSur2Jours = true;
                        }
                    }
                    
                }

                // This runs even for sessions whose day is not in JoursDistribution, such as
                // today. Their animals, feed and troughs still enter the week sets and numAugeMax.
                Animal animal;
                foreach (Offert offert in session.Offerts)
                {
                    animal = (Animal)offert.Entite;
                    if (!AnimauxAlimentsSemaine.ContainsKey(animal))
                    {
                        AnimauxAlimentsSemaine.Add(animal, new HashSet<Aliment>());
                    }
                    AnimauxAlimentsSemaine[animal].Add(session.Ration.Aliment);
                }
                AlimentsSemaine.Add(session.Ration.Aliment);

                foreach (BioControlNumeroAuge numAuge in BioControlNumeroAuge.GetBioControlNumerosAuges(session.LieuxConsommation))
                {
                    numAugeMax = (numAuge.Valeur > numAugeMax) ? numAuge.Valeur : numAugeMax;
                }
            }
        }

        /// <summary>
        /// Only days without saved sessions and with valid times are read. The day's
        /// special-treatment feeds are passed along with a true flag; GetVisitesPourConsommations
        /// passes false.
        /// </summary>
        private void GetVisitesPourOffertsRefus(bool isModeVisualisationErreursParametrage)
        {
            IEnumerable<BioControlVisite> visites;
            foreach (BioControlJourDistribution jourDistribution in JoursDistribution.Values)
            {
                if (jourDistribution.SessionsOffertsDejaSaisies.Count == 0 && jourDistribution.IsDatesHeuresOK)
                {
                    visites = gestionnaireDonnees.GetVisites(jourDistribution.DateHeureOffert, jourDistribution.DateHeureRefus, jourDistribution.AlimentsSommeVisites, true);
                    jourDistribution.AjouterVisitesPourOffertsRefus(visites, isModeVisualisationErreursParametrage);
                }
            }
        }

        /// <summary>
        /// chaque visite donne un offert pour 1 animal et un aliment : on range par jour, animal, aliment et numero de l'auge
        /// </summary>
        private void SetImportsOffertsRefus()
        {
            // Days are taken in ascending date order, so a day's previous day has been processed
            // before the day marks it as day one of a two-day distribution.
            IDictionary<BioControlNumeroAuge, int> mapPoidsOffert;
            IDictionary<BioControlNumeroAuge, int> mapPoidsRefus;
            ISet<BioControlNumeroAuge> offertsVeille;
            DateTime jourVeille;
            bool isDistVeille;
            int poidsOffert, poidsRefus;
            bool isOffertsJour2;
            foreach (BioControlJourDistribution jourDistribution in JoursDistribution.Values.OrderBy(j => j.Jour)) // ne pas lever d'exception sinon on n'enregistre plus rien
            {
                if (jourDistribution.SessionsOffertsDejaSaisies.Count == 0)
                {
                    // distribution sur le jour
                    mapPoidsOffert = gestionnaireDonnees.GetPoidsAuge(jourDistribution.DateHeureOffert);
                    mapPoidsRefus = gestionnaireDonnees.GetPoidsAuge(jourDistribution.DateHeureRefus);
                    offertsVeille = gestionnaireDonnees.GetAugesOffertVeille(jourDistribution.DateHeureOffert);
                    // distribution sur 2 jours, le jour 1
                    jourVeille = jourDistribution.Jour.AddDays(-1);
                    isDistVeille = JoursDistribution.ContainsKey(jourVeille);

                    foreach (BioControlVisitesAuge visitesAuge in jourDistribution.VisitesAuges.Values)
                    {
                        numAugeMax = (visitesAuge.NumAuge.Valeur > numAugeMax) ? visitesAuge.NumAuge.Valeur : numAugeMax;
                        if (!mapPoidsOffert.ContainsKey(visitesAuge.NumAuge) || !mapPoidsRefus.ContainsKey(visitesAuge.NumAuge))
                        {
                            throw new Exception("Poids d'offerts et/ou de refus manquants.");
                        }
                        poidsOffert = mapPoidsOffert[visitesAuge.NumAuge];
                        poidsRefus = mapPoidsRefus[visitesAuge.NumAuge];
                        isOffertsJour2 = offertsVeille.Contains(visitesAuge.NumAuge);
                        // A trough used by a single animal gives that animal the full offer and
                        // refusal weights.
                        if (visitesAuge.IsUnSeulAnimal)
                        {
                            BioControlVisitesAnimalParAuge visitesAnimal = visitesAuge.VisitesAnimaux.First().Value;
                            AjouterOffetRefusAuge(jourDistribution, visitesAnimal, visitesAuge, poidsOffert, poidsRefus, isOffertsJour2);
                        }
                        else
                        {
                            int pourcentVisites;
                            int poidsOffertAnimal;
                            int poidsRefusAnimal;
                            foreach (BioControlVisitesAnimalParAuge visitesAnimal in visitesAuge.VisitesAnimaux.Values)
                            {
                                // Integer arithmetic truncates the shares. With 3 of 7 visits, 300
                                // / 7 gives 42, and an offer of 5000 gives 5000 * 42 / 100 = 2100.
                                // With 3 and 4 visits the shares are 42 and 57, so the parts can
                                // sum to less than the trough weight.
                                pourcentVisites = visitesAnimal.SommeVisites * 100 / visitesAuge.SommeVisites;

                                poidsOffertAnimal = poidsOffert * pourcentVisites / 100;
                                poidsRefusAnimal = poidsRefus * pourcentVisites / 100;
                                AjouterOffetRefusAuge(jourDistribution, visitesAnimal, visitesAuge, poidsOffertAnimal, poidsRefusAnimal, isOffertsJour2);
                            }
                        }

                        // When the trough was offered on the eve, each of its animals is also
                        // recorded on the previous day as day one. If the previous day is not in
                        // JoursDistribution, the search fails. This always happens for the week's
                        // Monday, whose eve belongs to the previous week.
                        if (isOffertsJour2)
                        {
                            if (isDistVeille)
                            {
                                BioControlVisitesAnimalParAuge visitesAnimal;
                                foreach (BioControlVisitesAnimalParAuge visitesAnimal2 in visitesAuge.VisitesAnimaux.Values)
                                {
                                    visitesAnimal = visitesAnimal2;
                                    JoursDistribution[jourVeille].SetJour1Distribution2jours(visitesAnimal);
                                }
                            }
                            else
                            {
                                throw new Exception("Erreur : distribution sur 2 jours non gérée.");
                            }
                        }
                    }
                    if (isDistVeille)
                    {// cas ou aucun offert mais que l'on a des refus
                        // A previous day marked as day one is still flagged as daily when any of
                        // its animal and feed entries is daily. This covers a trough with refusals
                        // but no new offer.
                        if (JoursDistribution[jourVeille].IsJour1DistributionSur2Jours && JoursDistribution[jourVeille].OffertsRefusAnimaux.Values.Any(offertRefusAnimal => offertRefusAnimal.OffertsRefusAliments.Any(offertRefusAliment => offertRefusAliment.Value.IsDistributionJournaliere)))
                        {
                            JoursDistribution[jourVeille].IsDistributionJournaliere = true;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Both numbers must already be resolved in the day's maps; otherwise the indexer throws
        /// KeyNotFoundException and the search ends with its message. The animal must also be a key
        /// of AnimauxAlimentsSemaine.
        /// </summary>
        private void AjouterOffetRefusAuge(BioControlJourDistribution jourDistribution, BioControlVisitesAnimalParAuge visitesAnimal, BioControlVisitesAuge visitesAuge, int poidsOffert, int poidsRefus, bool isJour2)
        {
            jourDistribution.AjouterOffetRefusAuge(visitesAnimal, visitesAuge.NumAliment, visitesAuge.NumAuge, poidsOffert, poidsRefus, isJour2);
            Animal animal = jourDistribution.AnimauxParNumero[visitesAnimal.NumAnimal];
            Aliment aliment = jourDistribution.AlimentsParNumero[visitesAuge.NumAliment];
            AnimauxAlimentsSemaine[animal].Add(aliment);
            AlimentsSemaine.Add(aliment);
        }

        /// <summary>
        /// Produces seven offer cells and seven refusal cells by day offset. An already saved
        /// session that contains the animal takes priority over computed weights. When its refusal
        /// is two days later, the refusal moves to the next column and "&gt;&gt;" fills this day's
        /// refusal and the next day's offer. For example, a Tuesday offer refused on Thursday puts
        /// the refusal under Wednesday.
        /// </summary>
        private IDictionary<EnumTypeDistribution, BioControlValeurCellule[]> GetQuantitesOffertsRefus(Animal animal, Aliment aliment)
        {
            IDictionary<int, BioControlValeurCellule> offertsValeurs = new Dictionary<int, BioControlValeurCellule>();
            IDictionary<int, BioControlValeurCellule> refusValeurs = new Dictionary<int, BioControlValeurCellule>();
            const int offset = 0;

            DateTime dateTravail;
            SessionOfferts sessionTrouvee;
            Offert offertTrouve;
            for (int i = offset; i < 7 + offset; i++)
            {
                dateTravail = LundiDebut.AddDays(i);
                if (JoursDistribution.ContainsKey(dateTravail))
                {
                    sessionTrouvee = null;
                    offertTrouve = null;
                    if (JoursDistribution[dateTravail].SessionsOffertsDejaSaisies.ContainsKey(aliment) && (sessionTrouvee = JoursDistribution[dateTravail].SessionsOffertsDejaSaisies[aliment].FirstOrDefault(s => s.Offerts.Any(o => o.Entite.Equals(animal)))) != null && (offertTrouve = sessionTrouvee.Offerts.FirstOrDefault(o => o.Entite.Equals(animal))) != null)
                    {
                        #region Sessions Offerts Refus
                        // on ajoute les sessions d'offerts refus deja saisies
                        ISet<BioControlNumeroAuge> auges = new HashSet<BioControlNumeroAuge>();
                        BioControlNumeroAuge numAuge;
                        foreach (LieuConsommation lieu in offertTrouve.LieuxConsommation)
                        {
                            numAuge = BioControlNumeroAuge.GetBioControlNumeroAuge(lieu);
                            if (numAuge != null)
                            {
                                auges.Add(numAuge);
                            }
                        }
                        offertsValeurs.Add(i, new BioControlValeurCellule(new ValeurCellule(offertTrouve.Quantite.ToString(), true), auges));
                        // True when the refusal session's date is two days after the day; the
                        // refusal then goes into column i + 1.
                        bool isLendemain = offertTrouve.Refus.SessionRefus.Date.Date == dateTravail.AddDays(2);
                        refusValeurs.Add(isLendemain ? i + 1 : i, new BioControlValeurCellule(new ValeurCellule(offertTrouve.Refus.Quantite.ToString(), true)));
                        if (isLendemain)
                        {
                            refusValeurs.Add(i, new BioControlValeurCellule(new ValeurCellule(INDICATEUR_DISTRIBUTION_2_JOURS, false)));
                            offertsValeurs.Add(i + 1, new BioControlValeurCellule(new ValeurCellule(INDICATEUR_DISTRIBUTION_2_JOURS, false)));
                        }
                        #endregion
                    }
                    else if (JoursDistribution[dateTravail].OffertsRefusAnimaux.ContainsKey(animal) && JoursDistribution[dateTravail].OffertsRefusAnimaux[animal].OffertsRefusAliments.ContainsKey(aliment))
                    {
                        #region Calcul des offerts refus
                        // on ajoute du offerts refus calcules
                        BioControlOffertRefusAliment offertRefusAliment = JoursDistribution[dateTravail].OffertsRefusAnimaux[animal].OffertsRefusAliments[aliment];

                        // Day two of a two-day distribution shows the marker instead of an offer,
                        // and day one shows it instead of a refusal. The other values are divided
                        // by 1000 as in the consumption cells.
                        ValeurCellule oc = offertRefusAliment.IsJour2DistributionSur2Jours ? new ValeurCellule(INDICATEUR_DISTRIBUTION_2_JOURS, false) : new ValeurCellule((offertRefusAliment.PoidsOffert / 1000.0).ToString(FORMAT_QUANTITES), true);
                        ValeurCellule rc = offertRefusAliment.IsJour1DistributionSur2Jours ? new ValeurCellule(INDICATEUR_DISTRIBUTION_2_JOURS, false) : new ValeurCellule((offertRefusAliment.PoidsRefus / 1000.0).ToString(FORMAT_QUANTITES), true);

                        offertsValeurs.Add(i, new BioControlValeurCellule(oc, offertRefusAliment.OffertsRefusAuges.Keys));
                        refusValeurs.Add(i, new BioControlValeurCellule(rc));
                        #endregion
                    }
                }
            }
            // Offsets with no value get an empty cell, so both arrays always hold seven cells.
            IDictionary<EnumTypeDistribution, BioControlValeurCellule[]> valeurs = new Dictionary<EnumTypeDistribution, BioControlValeurCellule[]>();
            valeurs.Add(EnumTypeDistribution.offert, new BioControlValeurCellule[7]);
            valeurs.Add(EnumTypeDistribution.refus, new BioControlValeurCellule[7]);
            for (int i = 0; i < 7; i++)
            {
                valeurs[EnumTypeDistribution.offert][i] = offertsValeurs.ContainsKey(i) ? offertsValeurs[i] : new BioControlValeurCellule(new ValeurCellule(""));
                valeurs[EnumTypeDistribution.refus][i] = refusValeurs.ContainsKey(i) ? refusValeurs[i] : new BioControlValeurCellule(new ValeurCellule(""));
            }
            return valeurs;
        }
        #endregion
    }
}

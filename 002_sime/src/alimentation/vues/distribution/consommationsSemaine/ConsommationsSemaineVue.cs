/*
 * Gathers one week of offers, refusals and consumptions, either for given animal entities of a
 * site or for a lot together with its animals, and turns them into rows for the screen or an Excel
 * workbook. RechercherDonnees loads the sessions and consumptions, fills AlimentsAffiches and
 * SelectionAliments, averages dry matter rates and builds one QuantitesEntiteAnimal per entity
 * that has data. GetLignesConsommationsSemaine and GetExcel only read that state, through
 * GetLignes and GetQuantites. Before the first search the entity and food lists are empty, so both
 * yield no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.aliment;
using sime.alimentation.business.analyses;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution.lignes;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.session;
using sime.alimentation.enums.distribution;
using sime.alimentation.exports.excel;
using sime.alimentation.services;
using sime.alimentation.services.caracteristique;
using sime.alimentation.services.distribution;
using sime.alimentation.vues.distribution.consommationsSemaine.beans;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.services;

namespace sime.alimentation.vues.distribution.consommationsSemaine
{
    /// <summary>
    /// Vue des consommations d'une semaine (du lundi au dimanche) pour des animaux d'un site ou pour un lot :
    /// offerts, refus et consommations par entité et par aliment, en brut ou en sec, pour l'écran et l'export Excel.
    /// </summary>
    public class ConsommationsSemaineVue
    {
        /// <summary>
        /// Both keys are put in SelectionTypes by the constructor, so the indexer reads in
        /// GetLignesConsommationsSemaine and GetExcel always find them.
        /// </summary>
        public const string TYPE_OFFERTS_REFUS = "Offerts - Refus";
        public const string TYPE_CONSOMME_INGERE = "Consommé - Ingéré";

        /// <summary>
        /// Number of day cells per distribution type; GetQuantites adds two more cells when the
        /// output is formatted.
        /// </summary>
        private const int NB_JOURS_SEMAINE = 7;

        private readonly IOffertRefusService offertRefusService = ServicesAlimentation.GetOffertRefusService();
        private readonly IConsommationService consommationService = ServicesAlimentation.GetConsommationService();

        private readonly Site_Alimentation site;
        /// <summary>
        /// Copy of the entities passed in; every search restarts from it, so a lot's animals found
        /// in one week are not carried into the next.
        /// </summary>
        private readonly IList<AbstractEntiteAnimal> entitesInitiales;
        private IList<AbstractEntiteAnimal> entites = new List<AbstractEntiteAnimal>();
        private IList<QuantitesEntiteAnimal> quantitesEntites = new List<QuantitesEntiteAnimal>();
        /// <summary>
        /// Average dry matter rate per food and distribution type for the last searched week; a
        /// food or type missing here prints as an empty rate.
        /// </summary>
        private IDictionary<Aliment, IDictionary<EnumTypeDistribution, decimal>> tauxMatiereSeche = new Dictionary<Aliment, IDictionary<EnumTypeDistribution, decimal>>();

        #region Propriétés

        public AbstractLotAnimaux Lot { get; private set; }

        /// <summary>
        /// Set through Utilitaire.GetLundi in the constructor and in every search; GetQuantites
        /// counts the seven days from it.
        /// </summary>
        public DateTime LundiRecherche { get; private set; }

        /// <summary>
        /// Chooses dry or raw quantities for the screen rows, and for Excel unless all data is
        /// requested.
        /// </summary>
        public bool IsSec { get; set; }

        /// <summary>
        /// Types affichés : "Offerts - Refus" et "Consommé - Ingéré".
        /// </summary>
        public IDictionary<string, bool> SelectionTypes { get; private set; }

        /// <summary>
        /// Aliments distribués dans la semaine, cochés ou non pour l'affichage.
        /// </summary>
        public IDictionary<Aliment, bool> SelectionAliments { get; private set; }

        public IList<Aliment> AlimentsAffiches { get; private set; }

        /// <summary>
        /// Keeps the label order of AlimentsAffiches; a food still ticked from an earlier week but
        /// not distributed this week is not returned.
        /// </summary>
        public IList<Aliment> AlimentsSelectionnes
        {
            get { return AlimentsAffiches.Where(a => SelectionAliments.ContainsKey(a) && SelectionAliments[a]).ToList(); }
        }

        /// <summary>
        /// True only after a search found at least one non-null food.
        /// </summary>
        public bool IsDonnees
        {
            get { return AlimentsAffiches.Count > 0; }
        }

        public bool IsAuMoinsUnTypeSelectionne
        {
            get { return SelectionTypes.Values.Any(v => v); }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// A null entity list becomes an empty one; the starting Monday comes from the default work
        /// date, so a week is defined before any search.
        /// </summary>
        public ConsommationsSemaineVue(Site_Alimentation site, IEnumerable<AbstractEntiteAnimal> entites)
        {
            this.site = site;
            this.entitesInitiales = entites == null ? new List<AbstractEntiteAnimal>() : entites.ToList();
            SelectionTypes = new Dictionary<string, bool> { { TYPE_OFFERTS_REFUS, true }, { TYPE_CONSOMME_INGERE, true } };
            SelectionAliments = new Dictionary<Aliment, bool>();
            AlimentsAffiches = new List<Aliment>();
            LundiRecherche = Utilitaire.GetLundi(Gestionnaire.DateTravailDefaut.Date);
        }

        /// <summary>
        /// Le lot et ses animaux à la date recherchée.
        /// </summary>
        public ConsommationsSemaineVue(AbstractLotAnimaux lot)
            : this(lot.Site, new List<AbstractEntiteAnimal> { lot })
        {
            // The chained constructor already put the lot itself among the initial entities;
            // setting Lot makes each search also add the lot's animals.
            Lot = lot;
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Recherche les offerts, refus et consommations de la semaine du jour donné.
        /// </summary>
        public void RechercherDonnees(DateTime jour)
        {
            // For example, a Wednesday gives the Monday two days earlier as LundiRecherche and the
            // Monday five days later as lundiSuivant.
            LundiRecherche = Utilitaire.GetLundi(jour.Date);
            DateTime lundiSuivant = LundiRecherche.AddDays(NB_JOURS_SEMAINE);

            entites = entitesInitiales.ToList();
            if (Lot != null)
            {
                // The lot's animals are taken at the Monday of the week; an animal already listed
                // is not added twice.
                foreach (Animal animal in ServicesCommun.GetAnimalService().GetAnimaux(Lot, LundiRecherche))
                {
                    if (!entites.Contains(animal))
                    {
                        entites.Add(animal);
                    }
                }
            }

            // With no entity the services are not called and empty lists are used instead.
            IList<SessionOfferts> sessionsOfferts = entites.Count == 0 ? new List<SessionOfferts>()
                : offertRefusService.GetSessionsOfferts(site, LundiRecherche, lundiSuivant, entites).ToList();
            IList<Consommation> consommations = entites.Count == 0 ? new List<Consommation>()
                : consommationService.GetConsommationsAnimaux(site, LundiRecherche, lundiSuivant, entites).ToList();

            // Aliments distribués dans la semaine, dans l'ordre de leur libellé ; la sélection est conservée d'une semaine à l'autre.
            AlimentsAffiches = sessionsOfferts.Select(s => s.Ration.Aliment)
                .Concat(consommations.Select(c => c.Ration.Aliment))
                .Where(a => a != null).Distinct().OrderBy(a => a.ToString()).ToList();
            // A food seen for the first time starts ticked; a food already in SelectionAliments
            // keeps the user's choice.
            foreach (Aliment aliment in AlimentsAffiches)
            {
                if (!SelectionAliments.ContainsKey(aliment))
                {
                    SelectionAliments[aliment] = true;
                }
            }

            // Computed before the per-entity loop because every QuantitesEntiteAnimal receives
            // this dictionary.
            tauxMatiereSeche = CalculerTauxMatiereSeche(sessionsOfferts, GetCaracteristiqueMatiereSeche());

            quantitesEntites = new List<QuantitesEntiteAnimal>();
            foreach (AbstractEntiteAnimal entite in entites)
            {
                // Offers for this entity from every session of the week, matched with
                // entity.Equals.
                IList<Offert> offerts = sessionsOfferts.SelectMany(s => s.Offerts).Where(o => entite.Equals(o.Entite)).ToList();
                // Le refus compte pour le jour de l'offert auquel il se rapporte.
                IDictionary<DateTime, IList<Refus>> refusParJour = new Dictionary<DateTime, IList<Refus>>();
                foreach (SessionOfferts session in sessionsOfferts)
                {
                    foreach (SessionRefus sessionRefus in session.SessionsRefus)
                    {
                        foreach (Refus refus in sessionRefus.Refus.Where(r => entite.Equals(r.Entite)))
                        {
                            DateTime jourOffert = session.Date.Date;
                            if (!refusParJour.ContainsKey(jourOffert))
                            {
                                refusParJour[jourOffert] = new List<Refus>();
                            }
                            // The Contains check keeps the same refusal from being counted twice
                            // on one day.
                            if (!refusParJour[jourOffert].Contains(refus))
                            {
                                refusParJour[jourOffert].Add(refus);
                            }
                        }
                    }
                }
                IList<Consommation> consommationsEntite = consommations.Where(c => entite.Equals(c.Entite)).ToList();

                // An entity with no offer, refusal or consumption in the week gets no
                // QuantitesEntiteAnimal, so it has no rows on screen or in Excel.
                if (offerts.Count > 0 || refusParJour.Count > 0 || consommationsEntite.Count > 0)
                {
                    quantitesEntites.Add(new QuantitesEntiteAnimal(entite, AlimentsAffiches, offerts, refusParJour, consommationsEntite, tauxMatiereSeche));
                }
            }
        }

        /// <summary>
        /// Les lignes affichées : type de quantité, types et aliments sélectionnés.
        /// </summary>
        public IDictionary<AbstractEntiteAnimal, IList<LigneConsommationsSemaine>> GetLignesConsommationsSemaine()
        {
            // Screen rows are always built formatted, so every cell array also holds the total and
            // the average.
            return GetLignes(IsSec, SelectionTypes[TYPE_OFFERTS_REFUS], SelectionTypes[TYPE_CONSOMME_INGERE], AlimentsSelectionnes, true);
        }

        /// <summary>
        /// Le classeur Excel des données affichées ou de toutes les données (brut et sec, tous les types),
        /// pour les aliments sélectionnés ou pour tous les aliments, avec ou sans mise en page.
        /// </summary>
        public AbstractExcel GetExcel(bool isToutesLesDonnees, bool isTousLesAliments, bool isFormate)
        {
            // All foods means every food displayed for the week, ticked or not.
            IList<Aliment> aliments = isTousLesAliments ? AlimentsAffiches : AlimentsSelectionnes;
            bool isOffertsRefus = isToutesLesDonnees || SelectionTypes[TYPE_OFFERTS_REFUS];
            bool isConsomme = isToutesLesDonnees || SelectionTypes[TYPE_CONSOMME_INGERE];
            // When both types are wanted they share one sheet, stored under the offert key;
            // otherwise the single wanted type is stored under offert or consommation.
            bool unSeulOngletTousTypes = isOffertsRefus && isConsomme;

            var lignesParTypes = new Dictionary<EnumTypeQuantite, IDictionary<EnumTypeDistribution, IDictionary<AbstractEntiteAnimal, IList<LigneConsommationsSemaine>>>>();
            // All data gives two passes, raw then dry, filling both the brut and sec keys;
            // otherwise only the current IsSec mode is built.
            var typesQuantite = isToutesLesDonnees ? new[] { false, true } : new[] { IsSec };
            foreach (bool isSec in typesQuantite)
            {
                var lignesParDistribution = new Dictionary<EnumTypeDistribution, IDictionary<AbstractEntiteAnimal, IList<LigneConsommationsSemaine>>>();
                if (unSeulOngletTousTypes)
                {
                    lignesParDistribution[EnumTypeDistribution.offert] = GetLignes(isSec, true, true, aliments, isFormate);
                }
                else if (isOffertsRefus)
                {
                    lignesParDistribution[EnumTypeDistribution.offert] = GetLignes(isSec, true, false, aliments, isFormate);
                }
                else if (isConsomme)
                {
                    // If neither type is selected and all data is not requested, the distribution
                    // dictionary for that quantity type stays empty.
                    lignesParDistribution[EnumTypeDistribution.consommation] = GetLignes(isSec, false, true, aliments, isFormate);
                }
                lignesParTypes[isSec ? EnumTypeQuantite.sec : EnumTypeQuantite.brut] = lignesParDistribution;
            }

            return new ExcelConsommationsSemaine(site, Lot, LundiRecherche, lignesParTypes, unSeulOngletTousTypes, isTousLesAliments, isFormate);
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Rows are built per entity in the order of quantitesEntites. Each entity gets one row per
        /// food with at least one non-blank cell, and then a total row when there are two or more
        /// food rows. An entity with no such food gets a single placeholder row. isPaire flips once
        /// per entity, not per row, so all rows of one entity share the same parity.
        /// </summary>
        private IDictionary<AbstractEntiteAnimal, IList<LigneConsommationsSemaine>> GetLignes(bool isSec, bool isOffertsRefus, bool isConsomme, IList<Aliment> aliments, bool isFormate)
        {
            var lignesParEntite = new Dictionary<AbstractEntiteAnimal, IList<LigneConsommationsSemaine>>();
            EnumTypeQuantite typeQuantite = isSec ? EnumTypeQuantite.sec : EnumTypeQuantite.brut;
            bool isPaire = true;

            foreach (QuantitesEntiteAnimal quantitesEntite in quantitesEntites)
            {
                IList<LigneConsommationsSemaine> lignes = new List<LigneConsommationsSemaine>();
                bool premiereLigne = true;
                foreach (Aliment aliment in aliments)
                {
                    var quantites = GetQuantites(isFormate, (jour, typeDistribution) => quantitesEntite.GetValeurQuantite(jour, aliment, typeQuantite, typeDistribution, true),
                        typeDistribution => quantitesEntite.GetValeurTotal(aliment, typeQuantite, typeDistribution, true),
                        typeDistribution => quantitesEntite.GetValeurMoyenne(aliment, typeQuantite, typeDistribution, true));
                    // A food is skipped when every cell of all three distribution types is blank.
                    if (!quantites.Values.Any(valeurs => valeurs.Any(v => !string.IsNullOrWhiteSpace(v.Valeur))))
                    {
                        continue;
                    }
                    lignes.Add(new LigneConsommationsSemaine(quantitesEntite.Entite, aliment, true, isSec,
                        GetTauxMatiereSeche(aliment, EnumTypeDistribution.offert), GetTauxMatiereSeche(aliment, EnumTypeDistribution.refus),
                        GetTauxMatiereSeche(aliment, EnumTypeDistribution.consommation), quantites, isPaire, isOffertsRefus, isConsomme,
                        premiereLigne, false, isFormate));
                    // Only the first food row of each entity is marked as its first line.
                    premiereLigne = false;
                }

                // An entity whose foods were all skipped still gets a placeholder row, so it stays
                // in the output.
                if (lignes.Count == 0)
                {
                    lignes.Add(new LigneConsommationsSemaine(quantitesEntite.Entite, isSec, isPaire, isOffertsRefus, isConsomme, isFormate));
                }
                else if (lignes.Count > 1)
                {
                    // The total row has no food and empty rates, and is built from the entity-wide
                    // totals and averages rather than from the food rows above it.
                    var totaux = GetQuantites(isFormate, (jour, typeDistribution) => quantitesEntite.GetValeurTotal(jour, typeQuantite, typeDistribution, true),
                        typeDistribution => quantitesEntite.GetValeurTotal(typeQuantite, typeDistribution, true),
                        typeDistribution => quantitesEntite.GetValeurMoyenne(typeQuantite, typeDistribution, true));
                    lignes.Add(new LigneConsommationsSemaine(quantitesEntite.Entite, null, true, isSec, "", "", "", totaux, isPaire,
                        isOffertsRefus, isConsomme, false, true, isFormate));
                }

                lignesParEntite[quantitesEntite.Entite] = lignes;
                // For example, the first entity is even, the second odd and the third even again.
                isPaire = !isPaire;
            }

            return lignesParEntite;
        }

        /// <summary>
        /// Les cellules de chaque type de distribution : les sept jours, puis le total et la moyenne avec mise en page.
        /// </summary>
        private IDictionary<EnumTypeDistribution, ValeurCellule[]> GetQuantites(bool isFormate, Func<DateTime, EnumTypeDistribution, ValeurCellule> getJour,
            Func<EnumTypeDistribution, ValeurCellule> getTotal, Func<EnumTypeDistribution, ValeurCellule> getMoyenne)
        {
            var quantites = new Dictionary<EnumTypeDistribution, ValeurCellule[]>();
            foreach (EnumTypeDistribution typeDistribution in new[] { EnumTypeDistribution.offert, EnumTypeDistribution.refus, EnumTypeDistribution.consommation })
            {
                // Formatted output gives 9 cells per type: indexes 0 to 6 for Monday to Sunday, 7
                // for the total and 8 for the average; unformatted output gives only the 7 days.
                ValeurCellule[] valeurs = new ValeurCellule[isFormate ? NB_JOURS_SEMAINE + 2 : NB_JOURS_SEMAINE];
                for (int i = 0; i < NB_JOURS_SEMAINE; i++)
                {
                    valeurs[i] = getJour(LundiRecherche.AddDays(i), typeDistribution);
                }
                if (isFormate)
                {
                    valeurs[NB_JOURS_SEMAINE] = getTotal(typeDistribution);
                    valeurs[NB_JOURS_SEMAINE + 1] = getMoyenne(typeDistribution);
                }
                quantites[typeDistribution] = valeurs;
            }
            return quantites;
        }

        /// <summary>
        /// La caractéristique de la matière sèche du paramétrage ; sans paramétrage, les taux restent vides (100 %).
        /// </summary>
        private static Caracteristique GetCaracteristiqueMatiereSeche()
        {
            try
            {
                // Any exception, not only a missing parameter, gives null here; with null,
                // CalculerTauxMatiereSeche matches no value, so every rate is empty.
                return ServicesAlimentation.GetCaracteristiqueService().GetCaracteristique(CaracteristiqueService.CODE_PARAMETRAGE_MATIERE_SECHE);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string GetTauxMatiereSeche(Aliment aliment, EnumTypeDistribution typeDistribution)
        {
            // The format keeps at most two decimals: 87.456 prints as 87.46 and 90 as 90, using
            // the current culture's separator.
            return tauxMatiereSeche.ContainsKey(aliment) && tauxMatiereSeche[aliment].ContainsKey(typeDistribution)
                ? tauxMatiereSeche[aliment][typeDistribution].ToString("0.##") : "";
        }

        /// <summary>
        /// Taux de matière sèche (caractéristique "TMS") moyen des échantillons des sessions d'offerts et de refus
        /// de la semaine, par aliment ; la consommation prend le taux des offerts.
        /// </summary>
        private static IDictionary<Aliment, IDictionary<EnumTypeDistribution, decimal>> CalculerTauxMatiereSeche(IEnumerable<SessionOfferts> sessionsOfferts, Caracteristique matiereSeche)
        {
            var valeurs = new Dictionary<Aliment, IDictionary<EnumTypeDistribution, IList<decimal>>>();
            // Only values of the dry matter characteristic that parse as decimals are kept, with
            // the current culture. A list is created only when its first value arrives, so every
            // list averaged below has at least one entry.
            Action<Aliment, EnumTypeDistribution, IEnumerable<Echantillon>> ajouter = (aliment, typeDistribution, echantillons) =>
            {
                foreach (var valeur in echantillons.SelectMany(e => e.ValeursCaracteristiques)
                    .Where(v => matiereSeche != null && matiereSeche.Equals(v.Caracteristique)))
                {
                    decimal taux;
                    if (decimal.TryParse(valeur.Valeur, out taux))
                    {
                        if (!valeurs.ContainsKey(aliment))
                        {
                            valeurs[aliment] = new Dictionary<EnumTypeDistribution, IList<decimal>>();
                        }
                        if (!valeurs[aliment].ContainsKey(typeDistribution))
                        {
                            valeurs[aliment][typeDistribution] = new List<decimal>();
                        }
                        valeurs[aliment][typeDistribution].Add(taux);
                    }
                }
            };
            foreach (SessionOfferts session in sessionsOfferts)
            {
                Aliment aliment = session.Ration.Aliment;
                ajouter(aliment, EnumTypeDistribution.offert, session.Echantillons);
                // The same offer samples feed both offert and consommation, so those two averages
                // are always equal for a food.
                ajouter(aliment, EnumTypeDistribution.consommation, session.Echantillons);
                foreach (SessionRefus sessionRefus in session.SessionsRefus)
                {
                    // Refusal samples are filed under the food of the offer session they belong
                    // to.
                    ajouter(aliment, EnumTypeDistribution.refus, sessionRefus.Echantillons);
                }
            }

            var taux = new Dictionary<Aliment, IDictionary<EnumTypeDistribution, decimal>>();
            foreach (var kvp in valeurs)
            {
                // For example, offer samples of 85 and 87 give a rate of 86 for offert and for
                // consommation.
                taux[kvp.Key] = kvp.Value.ToDictionary(v => v.Key, v => v.Value.Average());
            }
            return taux;
        }

        #endregion
    }
}

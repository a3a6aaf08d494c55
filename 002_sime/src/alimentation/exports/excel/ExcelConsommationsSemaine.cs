/*
 * Builds a ClosedXML workbook of one week of feed consumption per animal and food. It adds one
 * sheet for each combination of quantity kind (raw or dry) and distribution kind found in the
 * nested input dictionary. The constructor computes the file name statically for the base class,
 * then calls AjouterOnglet for each combination present. AjouterOnglet writes a title row, one or
 * two header rows, then the lines of each animal block. Formatted ("édition") mode adds borders,
 * merged headers, frozen rows and print setup, while data mode writes flat single-row headers;
 * GetTitre builds every file, sheet and page-header title from the same parts.
 */
using System;
using System.Collections.Generic;
using ClosedXML.Excel;
using JetBrains.Annotations;
using sime.alimentation.business.distribution.lignes;
using sime.alimentation.enums.distribution;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;

namespace sime.alimentation.exports.excel
{
    public class ExcelConsommationsSemaine : AbstractExcel
    {
        #region Constantes

        /// <summary>
        /// Header labels of the distribution columns inside each day group. AjouterOnglet compares
        /// the passed array by reference with these fields to decide which columns exist, so
        /// callers have to pass these exact instances.
        /// </summary>
        private static readonly string[] TYPES_OFFERTS_REFUS = {"Offert", "Refus"};
        private static readonly string[] TYPES_CONSOMME = {"Consommé"};
        private static readonly string[] TYPES_INGERE = {"Ingéré"};
        /// <summary>
        /// Used for combined sheets: raw combined sheets end each group with Conso, dry ones with
        /// Ingéré.
        /// </summary>
        private static readonly string[] TYPES_OFFERTS_REFUS_CONSOMME = {"Offert", "Refus", "Conso"};
        private static readonly string[] TYPES_OFFERTS_REFUS_INGERE = {"Offert", "Refus", "Ingéré"};

        #endregion

        #region Attributs privés

        /// <summary>
        /// Kept for the sheet titles built after the base constructor has run; GetNomFichier cannot
        /// read them because it runs inside the base call.
        /// </summary>
        private readonly Site_Alimentation site;
        private readonly AbstractLotAnimaux lot;
        private readonly DateTime lundiRecherche;
        /// <summary>
        /// When true, the offered entry of each quantity kind becomes a single sheet with offered,
        /// refused and consumed columns, and titles say Consommations.
        /// </summary>
        private readonly bool unSeulOngletTousTypes;
        /// <summary>
        /// False adds the suffix " (sélection d'aliments)" to every title.
        /// </summary>
        private readonly bool tousLesAliments;

        #endregion

        #region Constructeur

        /// <summary>
        /// lignesParTypes is keyed by quantity kind, then distribution kind, then animal. Only the
        /// combinations present produce a sheet, in the order raw offered, raw consumed, dry
        /// offered, dry consumed, and an empty dictionary yields no sheet. The file name comes from
        /// the static GetNomFichier in the base call because fields are not assigned yet at that
        /// point.
        /// </summary>
        public ExcelConsommationsSemaine([NotNull] Site_Alimentation site,
                                         [CanBeNull] AbstractLotAnimaux lot,
                                         DateTime lundiRecherche,
                                         [NotNull] IDictionary<EnumTypeQuantite, IDictionary<EnumTypeDistribution, IDictionary<AbstractEntiteAnimal, IList<LigneConsommationsSemaine>>>> lignesParTypes,
                                         bool unSeulOngletTousTypes,
                                         bool tousLesAliments,
                                         bool isFormate)
            : base(GetNomFichier(site, lot, lundiRecherche, lignesParTypes, unSeulOngletTousTypes, tousLesAliments, isFormate))
        {
            this.site = site;
            this.lot = lot;
            this.lundiRecherche = lundiRecherche;
            this.unSeulOngletTousTypes = unSeulOngletTousTypes;
            this.tousLesAliments = tousLesAliments;
            if (lignesParTypes.ContainsKey(EnumTypeQuantite.brut))
            {
                // Raw sheets use olive green for title and headers; dry sheets use orange.
                XLColor couleurTitre = Couleurs.XLCOLOR_OFFICE_VERT_OLIVE_2;
                XLColor couleurEntete = Couleurs.XLCOLOR_OFFICE_VERT_OLIVE_1;
                if (lignesParTypes[EnumTypeQuantite.brut].ContainsKey(EnumTypeDistribution.offert))
                {
                    // Combined mode turns this entry into "Consommations brut" with Offert, Refus
                    // and Conso per day; otherwise only offered and refused columns are shown.
                    string nomOnglet = unSeulOngletTousTypes ? "Consommations brut" : "Offerts refus bruts";
                    string[] typesDistribution = unSeulOngletTousTypes ? TYPES_OFFERTS_REFUS_CONSOMME : TYPES_OFFERTS_REFUS;
                    AjouterOnglet(nomOnglet, GetTitreOnglet(true, false, true, unSeulOngletTousTypes), GetTitreOngletEnteteFichier(true, false, true, unSeulOngletTousTypes), couleurTitre, couleurEntete, false, typesDistribution, lignesParTypes[EnumTypeQuantite.brut][EnumTypeDistribution.offert], isFormate);
                }
                if (lignesParTypes[EnumTypeQuantite.brut].ContainsKey(EnumTypeDistribution.consommation))
                {
                    // isSec is false, so raw sheets get no dry-matter rate columns before the day
                    // groups.
                    AjouterOnglet("Consommé brut", GetTitreOnglet(true, false, false, true), GetTitreOngletEnteteFichier(true, false, false, true), couleurTitre, couleurEntete, false, TYPES_CONSOMME, lignesParTypes[EnumTypeQuantite.brut][EnumTypeDistribution.consommation], isFormate);
                }
            }
            if (lignesParTypes.ContainsKey(EnumTypeQuantite.sec))
            {
                XLColor couleurTitre = Couleurs.XLCOLOR_OFFICE_ORANGE_2;
                XLColor couleurEntete = Couleurs.XLCOLOR_OFFICE_ORANGE_1;
                if (lignesParTypes[EnumTypeQuantite.sec].ContainsKey(EnumTypeDistribution.offert))
                {
                    string nomOnglet = unSeulOngletTousTypes ? "Consommations sec" : "Offerts refus secs";
                    string[] typesDistribution = unSeulOngletTousTypes ? TYPES_OFFERTS_REFUS_INGERE : TYPES_OFFERTS_REFUS;
                    // isSec true adds dry-matter rate columns after Animal and Aliment; the
                    // combined dry sheet ends each group with Ingéré instead of Conso.
                    AjouterOnglet(nomOnglet, GetTitreOnglet(false, true, true, unSeulOngletTousTypes), GetTitreOngletEnteteFichier(false, true, true, unSeulOngletTousTypes), couleurTitre, couleurEntete, true, typesDistribution, lignesParTypes[EnumTypeQuantite.sec][EnumTypeDistribution.offert], isFormate);
                }
                if (lignesParTypes[EnumTypeQuantite.sec].ContainsKey(EnumTypeDistribution.consommation))
                {
                    AjouterOnglet("Ingéré sec", GetTitreOnglet(false, true, false, true), GetTitreOngletEnteteFichier(false, true, false, true), couleurTitre, couleurEntete, true, TYPES_INGERE, lignesParTypes[EnumTypeQuantite.sec][EnumTypeDistribution.consommation], isFormate);
                }
            }
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Static because it is evaluated as the base constructor argument. It uses the short site
        /// label and an ISO date with no generation date, and appends "édition" or "données"
        /// depending on isFormate.
        /// </summary>
        private static string GetNomFichier([NotNull] Site_Alimentation site,
                                            [CanBeNull] AbstractLotAnimaux lot,
                                            DateTime lundiRecherche,
                                            IDictionary<EnumTypeQuantite, IDictionary<EnumTypeDistribution, IDictionary<AbstractEntiteAnimal, IList<LigneConsommationsSemaine>>>> lignesParTypes,
                                            bool unSeulOngletTousTypes,
                                            bool tousLesAliments,
                                            bool isFormate)
        {
            bool brutOffertsRefus = lignesParTypes.ContainsKey(EnumTypeQuantite.brut) && lignesParTypes[EnumTypeQuantite.brut].ContainsKey(EnumTypeDistribution.offert);
            bool secOffertsRefus = lignesParTypes.ContainsKey(EnumTypeQuantite.sec) && lignesParTypes[EnumTypeQuantite.sec].ContainsKey(EnumTypeDistribution.offert);
            // A combined request counts as both offered-refused and consumed, so its name says
            // Consommations. Otherwise the name reflects which distribution kinds exist across raw
            // and dry: raw offered plus dry consumed also sets both flags, giving Consommations.
            bool offertsRefus = unSeulOngletTousTypes || brutOffertsRefus || secOffertsRefus;
            bool brutConso = lignesParTypes.ContainsKey(EnumTypeQuantite.brut) && lignesParTypes[EnumTypeQuantite.brut].ContainsKey(EnumTypeDistribution.consommation);
            bool secConso = lignesParTypes.ContainsKey(EnumTypeQuantite.sec) && lignesParTypes[EnumTypeQuantite.sec].ContainsKey(EnumTypeDistribution.consommation);
            bool conso = unSeulOngletTousTypes || brutConso || secConso;
            // Example shape: "<site> - <lot> - Consommations - Brut & Sec - <ISO date> - édition";
            // the lot part is dropped when lot is null.
            return GetTitre(site, false, lot, " - ", lundiRecherche, true, false, lignesParTypes.ContainsKey(EnumTypeQuantite.brut), lignesParTypes.ContainsKey(EnumTypeQuantite.sec), offertsRefus,
                            conso, unSeulOngletTousTypes, tousLesAliments, " - ") + " - " + (isFormate ? "édition" : "données");
        }

        /// <summary>
        /// Title for row 1 of a sheet: full site label, lot after "   :   ", a line break before
        /// the kinds, then "Semaine du" with the generation day.
        /// </summary>
        private string GetTitreOnglet(bool isBrut, bool isSec, bool isOffertsRefus, bool isConsomme)
        {
            return GetTitre(site, true, lot, "   :   ", lundiRecherche, false, true, isBrut, isSec, isOffertsRefus, isConsomme, unSeulOngletTousTypes, tousLesAliments, Environment.NewLine);
        }

        /// <summary>
        /// Text of the printed page header: short site label, single-line " - " separators, and the
        /// week date without a generation date.
        /// </summary>
        private string GetTitreOngletEnteteFichier(bool isBrut, bool isSec, bool isOffertsRefus, bool isConsomme)
        {
            return GetTitre(site, false, lot, " - ", lundiRecherche, false, false, isBrut, isSec, isOffertsRefus, isConsomme, unSeulOngletTousTypes, tousLesAliments, " - ");
        }

        /// <summary>
        /// Concatenates identity, kinds, food selection and date in that order. separateurLot goes
        /// between site and lot, and separateurParties between that identity and the rest.
        /// </summary>
        private static string GetTitre(Site_Alimentation site, bool afficherLabelCompletSite, AbstractLotAnimaux lot, string separateurLot, DateTime date, bool afficherDateISO, bool afficherDateGeneration,
                                       bool isBrut, bool isSec, bool isOffertsRefus, bool isConsomme, bool unSeulOngletTousTypes, bool tousLesAliments, string separateurParties)
        {
            string identiteSite = afficherLabelCompletSite ? site.LabelComplet : site.ToString();
            string identiteAnimal = lot != null ? identiteSite + separateurLot + lot : identiteSite;
            // Offered-refused plus consumed gives Consommations, and offered-refused alone gives
            // Offerts-Refus; otherwise raw gives Consommé and anything else Ingéré.
            string typesOffertsRefusConso = isOffertsRefus && isConsomme ? "Consommations" : (isOffertsRefus ? "Offerts-Refus" : (isBrut ? "Consommé" : "Ingéré"));
            // Both flags give "Brut & Sec" and raw alone gives "Brut"; every other case, including
            // neither flag, gives "Sec".
            string typesBrutSec = isBrut && isSec ? "Brut & Sec" : (isBrut ? "Brut" : "Sec");
            string typesAliments = tousLesAliments ? "" : " (sélection d'aliments)";
            // afficherDateISO takes precedence: with an ISO date, afficherDateGeneration has no
            // effect.
            return String.Concat(identiteAnimal, separateurParties, typesOffertsRefusConso, " - ", typesBrutSec, typesAliments, " - ",
                                 afficherDateISO ? Utilitaire.FormatDateISO(date) : "Semaine du " + date.ToShortDateString() + (afficherDateGeneration ? " (généré le " + DateTime.Today.ToShortDateString() + ")" : ""));
        }

        /// <summary>
        /// Writes the title in column 1 and merges it up to the last data column so it spans the
        /// table, with a medium frame, fill colour, bold text and a 40-point row.
        /// </summary>
        private void AjouterTitre(IXLWorksheet onglet, string titre, int indiceLigne, int indiceDerniereColonne, XLColor couleur)
        {
            onglet.Cell(indiceLigne, 1).Value = titre;
            IXLRange rangeTitre = onglet.Range(indiceLigne, 1, indiceLigne, indiceDerniereColonne);
            rangeTitre.Merge();
            rangeTitre.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            rangeTitre.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            rangeTitre.Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
            rangeTitre.Style.Fill.BackgroundColor = couleur;
            rangeTitre.Style.Font.Bold = true;
            onglet.Row(indiceLigne).Height = 40.0;
        }

        /// <param name="typesDistribution">les types de distributions à afficher : Offert, Refus, Conso ou Ingéré</param>
        private void AjouterOnglet(string nomOnglet, string titre, string titreEnteteFichier, XLColor couleurTitre, XLColor couleurEntete,
                                   bool isSec, string[] typesDistribution, IDictionary<AbstractEntiteAnimal, IList<LigneConsommationsSemaine>> lignesParAnimaux, bool isFormate)
        {
            // Fills the new sheet top-down: title in row 1, header rows, then each animal's lines.
            // Every column position comes from the counts computed below, so headers, widths,
            // borders and data stay aligned only through them.
            IXLWorksheet onglet = Worksheets.Add(nomOnglet);
            // Array Equals compares references here, so only the static arrays above are
            // recognised; these flags decide the dry-matter rate columns and their widths.
            bool isOffertsRefus = typesDistribution.Equals(TYPES_OFFERTS_REFUS) || typesDistribution.Equals(TYPES_OFFERTS_REFUS_CONSOMME) || typesDistribution.Equals(TYPES_OFFERTS_REFUS_INGERE);
            bool isConso = typesDistribution.Equals(TYPES_CONSOMME) || typesDistribution.Equals(TYPES_INGERE) || typesDistribution.Equals(TYPES_OFFERTS_REFUS_CONSOMME) || typesDistribution.Equals(TYPES_OFFERTS_REFUS_INGERE);
            bool isOffertsConso = isOffertsRefus && isConso;
            // Formatted mode has nine groups: seven weekday labels with day and month counted from
            // the Monday, then Total and Moyenne.
            string[] entetesColonnes = {String.Concat("Lundi ", Utilitaire.FormatDateJourMois(lundiRecherche)),
                                        String.Concat("Mardi ", Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(1))),
                                        String.Concat("Mercredi ", Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(2))),
                                        String.Concat("Jeudi ", Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(3))),
                                        String.Concat("Vendredi ", Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(4))),
                                        String.Concat("Samedi ", Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(5))),
                                        String.Concat("Dimanche ", Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(6))),
                                        "Total",
                                        "Moyenne"};
            // Data mode has only the seven day-and-month labels, with no Total or Moyenne group.
            string[] formatteesEntetesColonnes = {Utilitaire.FormatDateJourMois(lundiRecherche),
                                                  Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(1)),
                                                  Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(2)),
                                                  Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(3)),
                                                  Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(4)),
                                                  Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(5)),
                                                  Utilitaire.FormatDateJourMois(lundiRecherche.AddDays(6))};
            var titreColonnesFormatees = (isFormate ? entetesColonnes : formatteesEntetesColonnes);
            int nbGroupesQuantites = titreColonnesFormatees.Length;
            int nbGroupesDistributions = typesDistribution.Length;
            int nbColonnesFixes = 2;
            // Last column before the day groups: Animal and Aliment, plus one rate column per
            // shown kind on dry sheets. A dry combined sheet gives 2 + 3 = 5, so data starts at
            // column 6 and, formatted, ends at 5 + 9 × 3 = 32; a raw offered-refused sheet ends at
            // 2 + 9 × 2 = 20.
            int indiceDerniereColonneGroupe = nbColonnesFixes + (isSec ? (isOffertsRefus ? (isConso ? 3 : 2) : 1) : 0);
            int indicePremiereColonneDonnees = indiceDerniereColonneGroupe + 1;
            int indiceDerniereColonneDonnees = indiceDerniereColonneGroupe + nbGroupesQuantites * nbGroupesDistributions;
            int indiceLigne = 1;
            AjouterTitre(onglet, titre, indiceLigne, indiceDerniereColonneDonnees, couleurTitre);
            indiceLigne++;
            // With no distribution types, only the title row is written.
            if (nbGroupesDistributions == 0)
            {
                return;
            }
            int indiceLigneDebutEntetes = indiceLigne;
            int indiceColonne = 1;
            int indiceColonneAnimal = indiceColonne++;
            int indiceColonneAliment = indiceColonne++;
            onglet.Cell(indiceLigne, indiceColonneAnimal).Value = "Animal";
            onglet.Cell(indiceLigne, indiceColonneAliment).Value = "Aliment";
            if (isSec)
            {
                // formaté : offerts-refus-conso
                // non formaté : taux mateière sèche - offert-refus-conso
                if (isFormate)
                {
                    onglet.Cell(indiceLigne, indiceColonne).Value = "Taux MS";
                }
                // Remembers the first rate column so the Taux MS label can be merged across every
                // rate column once they are all written.
                int indiceColonneMergeeParQuantite = indiceColonne;
                if (isOffertsRefus)
                {
                    if (isFormate)
                    {
                        onglet.Cell(indiceLigne + 1, indiceColonne++).Value = "Offert";
                        onglet.Cell(indiceLigne + 1, indiceColonne++).Value = "Refus";
                    }
                    else
                    {
                        onglet.Cell(indiceLigne, indiceColonne++).Value = "Taux MS" + Environment.NewLine + "Offert";
                        onglet.Cell(indiceLigne, indiceColonne++).Value = "Taux MS" + Environment.NewLine + "Refus";
                    }
                }
                if (isConso)
                {
                    if (isFormate)
                    {
                        onglet.Cell(indiceLigne + 1, indiceColonne++).Value = "Conso";
                    }
                    else
                    {
                        onglet.Cell(indiceLigne, indiceColonne++).Value = "Taux MS" + Environment.NewLine + "Conso";
                    }
                }
                // Last rate column; with Ingéré alone, start and end coincide and the merge covers
                // one cell.
                int indiceColonneFinaleMergeeParQuantite = indiceColonne - 1;
                if (isFormate)
                {
                    onglet.Range(indiceLigne, indiceColonneMergeeParQuantite, indiceLigne, indiceColonneFinaleMergeeParQuantite).Merge();
                }
            }
            // Each group spans nbGroupesDistributions columns. Formatted mode puts the date label
            // on the upper row, merged when the group has more than one column, and the kind
            // below; data mode writes both in one two-line cell.
            for (int i = 0; i < nbGroupesQuantites; i++)
            {
                string intituleQuantite = titreColonnesFormatees[i];
                if (isFormate)
                {
                    onglet.Cell(indiceLigne, indiceColonne).SetValue(intituleQuantite);
                }
                for (int j = 0; j < nbGroupesDistributions; j++)
                {
                    if (isFormate)
                    {
                        onglet.Cell(indiceLigne + 1, indiceColonne + j).Value = typesDistribution[j];
                    }
                    else
                    {
                        onglet.Cell(indiceLigne, indiceColonne + j).Value = String.Concat(intituleQuantite, Environment.NewLine, typesDistribution[j]);
                    }
                }
                if (isFormate && nbGroupesDistributions > 1)
                {
                    onglet.Range(indiceLigne, indiceColonne, indiceLigne, indiceColonne + nbGroupesDistributions - 1).Merge();
                }
                indiceColonne += nbGroupesDistributions;
            }
            // Formatted headers use two rows, so the current row moves to the second one; data
            // mode keeps a single header row.
            if (isFormate)
            {
                indiceLigne++;
            }
            // Styles every header cell from Animal to the last data column, covering both rows in
            // formatted mode.
            IXLRange rangeEntetes = onglet.Range(indiceLigneDebutEntetes, 1, indiceLigne, indiceDerniereColonneDonnees);
            rangeEntetes.Style.Fill.BackgroundColor = couleurEntete;
            rangeEntetes.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            rangeEntetes.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            rangeEntetes.Style.Font.Bold = true;
            if (isFormate)
            {
                // Animal and Aliment are merged over both header rows.
                for (int i = 1; i <= nbColonnesFixes; i++)
                {
                    onglet.Range(indiceLigneDebutEntetes, i, indiceLigne, i).Merge();
                }
            }
            if (isSec)
            {
                if (isOffertsRefus)
                {
                    // Rate columns 3 and 4 hold offered and refused, and are narrower in formatted
                    // mode.
                    onglet.Column(nbColonnesFixes + 1).Width = isFormate ? 6.0 : 8.0;
                    onglet.Column(nbColonnesFixes + 2).Width = isFormate ? 6.0 : 8.0;
                }
                if (isConso)
                {
                    // The consumed rate column is column 5 after offered and refused, or column 3
                    // when alone. Its width is 6 only on the formatted combined sheet, otherwise
                    // 8.
                    onglet.Column(nbColonnesFixes + (isOffertsConso ? 3 : 1)).Width = !isOffertsConso || !isFormate ? 8.0 : 6.0;
                }
            }
            // Columns get wider as a group holds fewer kinds: 1 kind → 15, 2 → 8, 3 → 6.
            double largeurColonneQuantite = nbGroupesDistributions == 1 ? 15.0 : (nbGroupesDistributions == 2 ? 8.0 : 6.0);
            for (int i = indicePremiereColonneDonnees; i <= indiceDerniereColonneDonnees; i++)
            {
                onglet.Column(i).Width = largeurColonneQuantite;
            }
            if (isFormate)
            {
                // Frames the header block, then freezes the rows up to the last header row so they
                // stay visible while scrolling.
                FormatageDonnees(onglet, indiceLigneDebutEntetes, indiceLigne, indiceDerniereColonneGroupe, nbGroupesQuantites, nbGroupesDistributions);
                onglet.SheetView.FreezeRows(indiceLigne);
            }
            else
            {
                // Taller single header row so the two-line labels fit.
                onglet.Row(indiceLigne).Height = 30.0;
            }
            indiceLigne++;
            // First data row, used later for alignment and print setup. indiceFinLigne tracks the
            // last written row and keeps this value when no line is written.
            int indiceFinlignePremierAnimal = indiceLigne;
            int indiceFinLigne = indiceLigne;
            // Each animal's lines form one block, framed separately in formatted mode; blocks
            // follow the dictionary's enumeration order.
            foreach (var lignesParAnimal in lignesParAnimaux.Values)
            {
                int indiceAncienneLigne = indiceLigne;
                foreach (LigneConsommationsSemaine ligne in lignesParAnimal)
                {
                    int tmpIndiceColonne = 1;
                    // Values fill columns from 1 in order with no mapping to the headers, so
                    // ValeursColonnes has to match the layout column for column.
                    foreach (var valeurColonne in ligne.ValeursColonnes)
                    {
                        IXLCell cell = onglet.Cell(indiceLigne, tmpIndiceColonne++);
                        if (valeurColonne.IsNumber)
                        {
                            // Any comma in the text is replaced by a dot before the cell is typed
                            // as a number.
                            cell.SetValue(valeurColonne.ToString().Replace(',', '.')).SetDataType(XLDataType.Number);
                        }
                        else
                        {
                            cell.SetValue(valeurColonne.ToString());
                        }
                    }
                    // Total lines right-align the food label and turn bold from the food column to
                    // the last data column; other lines keep the food label left-aligned.
                    XLAlignmentHorizontalValues alignementHorizontal = ligne.IsTotal ? XLAlignmentHorizontalValues.Right : XLAlignmentHorizontalValues.Left;
                    onglet.Cell(indiceLigne, indiceColonneAliment).Style.Alignment.Horizontal = alignementHorizontal;
                    if (ligne.IsTotal)
                    {
                        onglet.Range(indiceLigne, indiceColonneAliment, indiceLigne, indiceDerniereColonneDonnees).Style.Font.Bold = true;
                    }
                    indiceFinLigne = indiceLigne;
                    indiceLigne++;
                }
                if (isFormate)
                {
                    FormatageDonnees(onglet, indiceAncienneLigne, indiceFinLigne, indiceDerniereColonneGroupe, nbGroupesQuantites, nbGroupesDistributions);
                }
            }
            // Fits Animal between 10 and 25 width units and Aliment between 10 and 43.
            onglet.Column(indiceColonneAnimal).AdjustToContents(10.0, 25.0);
            onglet.Column(indiceColonneAliment).AdjustToContents(10.0, 43.0);
            onglet.Range(indiceFinlignePremierAnimal, 1, indiceFinLigne, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            // Centres the data columns, plus the rate columns on dry sheets, from the first data
            // row to the last; Aliment keeps its per-line alignment.
            onglet.Range(indiceFinlignePremierAnimal, isSec ? nbColonnesFixes + 1 : indicePremiereColonneDonnees, indiceFinLigne, indiceDerniereColonneDonnees).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            if (isFormate)
            {
                FormaterImpression(onglet, titreEnteteFichier, indiceFinlignePremierAnimal, indiceFinLigne, indiceDerniereColonneDonnees);
            }
        }

        /// <summary>
        /// Frames rows ligneDebut to ligneFin in several steps. It draws one thin box over the
        /// leading columns (the caller passes the last column before the groups, rate columns
        /// included), one thin box per group of nbColonnesParGroupe columns, and a thin box around
        /// the last row's group cells. A medium outer frame comes last so it overrides the thin
        /// outside edges.
        /// </summary>
        private void FormatageDonnees(IXLWorksheet onglet, int ligneDebut, int ligneFin, int nbColonnesFixes, int nbGroupesQuantites, int nbColonnesParGroupe)
        {
            onglet.Range(ligneDebut, 1, ligneFin, nbColonnesFixes).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            int indicePremiereColonneGroupe = nbColonnesFixes + 1;
            int indiceDerniereColonne = 0;
            for (int i = 0; i < nbGroupesQuantites; i++)
            {
                int debutColonne = indicePremiereColonneGroupe + i * nbColonnesParGroupe;
                indiceDerniereColonne = debutColonne + nbColonnesParGroupe - 1;
                onglet.Range(ligneDebut, debutColonne, ligneFin, indiceDerniereColonne).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            }
            // Boxes the last row across all groups, separating it from the rows above.
            onglet.Range(ligneFin, indicePremiereColonneGroupe, ligneFin, indiceDerniereColonne).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            onglet.Range(ligneDebut, 1, ligneFin, indiceDerniereColonne).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
        }

        /// <summary>
        /// The print area starts at row 2, so the row 1 title is left out and the bold page header
        /// carries that text instead. Rows 2 up to the row before the first data row repeat at the
        /// top of each page.
        /// </summary>
        private void FormaterImpression(IXLWorksheet onglet, string titreEnteteFichier, int lignePremierAnimal, int derniereLigne, int derniereColonne)
        {
            onglet.PageSetup.Header.Center.AddText(titreEnteteFichier).SetBold();
            onglet.PageSetup.PrintAreas.Add(2, 1, derniereLigne, derniereColonne);
            onglet.PageSetup.SetRowsToRepeatAtTop(2, lignePremierAnimal - 1);
            // Left footer shows the generation date; the right footer reads "Page n sur m" from
            // predefined fields, and headers and footers do not scale with the sheet.
            onglet.PageSetup.Footer.Left.AddText("Draverex Alimentation - généré le " + DateTime.Today.ToShortDateString());
            onglet.PageSetup.Footer.Right.AddText("Page ");
            onglet.PageSetup.Footer.Right.AddText(XLHFPredefinedText.PageNumber);
            onglet.PageSetup.Footer.Right.AddText(" sur ");
            onglet.PageSetup.Footer.Right.AddText(XLHFPredefinedText.NumberOfPages);
            onglet.PageSetup.ScaleHFWithDocument = false;
        }
        #endregion
    }
}

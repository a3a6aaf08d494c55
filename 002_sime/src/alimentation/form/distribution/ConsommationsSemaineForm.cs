/*
 * Shows one week of feed consumption per animal and feed in a grid, with brut or sec values,
 * filters by distribution type and by feed, and an Excel export. Either public constructor builds
 * a ConsommationsSemaineVue, which holds the data and the user's selections, and passes it to the
 * private constructor. Setting the date picker runs the search, which refills the feed list and
 * redraws the grid. Other control events write selections back into the vue (IsSec,
 * SelectionTypes, SelectionAliments) and rebuild the columns, the rows or both. nbColonnesFixes
 * and the NbColonnes* properties are shared by column building, row colouring and header painting,
 * so all three must agree on the same column layout.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using sime.commun_alimentation.business.animal;
using sime.commun.helper;
using sime.alimentation.vues.distribution.consommationsSemaine;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.business;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.lignes;

namespace sime.alimentation.form.distribution
{
    /// <summary>
    /// Affiche les consommations pour les sites du lot.
    /// </summary>
    public class ConsommationsSemaineForm : MetroForm
    {
        #region Attributs

        /// <summary>
        /// Header colours alternate from one quantity group (day, TOTAL, MOYENNE) to the next. Even
        /// group indexes get the PAIR shade, so LUNDI is PAIR, MARDI is IMPAIR and TOTAL (index 7)
        /// is IMPAIR.
        /// </summary>
        private static readonly Color COULEUR_ENTETE_JOUR_PAIR = Couleurs.COLOR_OFFICE_VERT_EAU_2;
        private static readonly Color COULEUR_ENTETE_JOUR_IMPAIR = Couleurs.COLOR_OFFICE_VERT_EAU_1;
        /// <summary>
        /// A cell's colour depends on two things: the row's IsPaire flag picks yellow or orange,
        /// and the day group's parity picks the shade.
        /// </summary>
        private static readonly Color COULEUR_LIGNE_PAIRE_JOUR_PAIR = Couleurs.COLOR_JAUNE_2;
        private static readonly Color COULEUR_LIGNE_PAIRE_JOUR_IMPAIR = Couleurs.COLOR_JAUNE_1;
        private static readonly Color COULEUR_LIGNE_IMPAIRE_JOUR_PAIR = Couleurs.COLOR_OFFICE_ORANGE_2;
        private static readonly Color COULEUR_LIGNE_IMPAIRE_JOUR_IMPAIR = Couleurs.COLOR_OFFICE_ORANGE_1;
        /// <summary>
        /// Used only for the TOTAL group cells of rows flagged IsTotal.
        /// </summary>
        private static readonly Color COULEUR_LIGNE_TOTAL_PAIRE = Couleurs.COLOR_JAUNE_4;
        private static readonly Color COULEUR_LIGNE_TOTAL_IMPAIRE = Couleurs.COLOR_OFFICE_ORANGE_3;

        /// <summary>
        /// Set once in the constructor. It holds the loaded data and every selection made on the
        /// form.
        /// </summary>
        private ConsommationsSemaineVue vue;

        /// <summary>
        /// Each entry becomes a group of 0 to 3 sub-columns, in this order. Row values and header
        /// merging both depend on this order.
        /// </summary>
        private string[] colonnesQuantites = { "LUNDI", "MARDI", "MERCREDI", "JEUDI", "VENDREDI", "SAMEDI", "DIMANCHE", "TOTAL", "MOYENNE" };
        /// <summary>
        /// Must stay the index of "TOTAL" in colonnesQuantites. It drives the bold font, the total
        /// colour and the header painting.
        /// </summary>
        private int indiceColonneTotal = 7;

        // Nombre de colonnes fixes : ANIMAL et ALIMENT
        private int nbColonnesFixes;

        private IContainer components = null;
        private MetroButton boutonFermer;
        private TableLayoutPanel panelEntete1;
        private MetroButton boutonSemainePrecedente;
        private MetroLabel labelSemaineDu;
        private DateTimePicker dateSemaine;
        private CheckedListBox listeAliments;
        private TableLayoutPanel panelPrincipal;
        private MetroButton boutonSemaineSuivante;
        private TableLayoutPanel panelBrutSec;
        private CheckedListBox listeTypes;
        private MetroRadioButton rbSec;
        private DataGridView dgvConsommations;
        private MetroRadioButton rbBrut;
        private MetroButton boutonExcelAvecMiseEnPage;
        private TableLayoutPanel panelBoutons;
        private MetroRadioButton rbExporterDonneesAffichees;
        private MetroRadioButton rbExporterToutesLesDonnees;
        private MetroRadioButton rbExporterAlimentsSelectionnes;
        private MetroRadioButton rbExporterTousLesAliments;
        private MetroLabel labelExporter;
        private TableLayoutPanel panelExporterDonnees;
        private TableLayoutPanel panelExporterAliments;
        private MetroButton boutonExcelSansMiseEnPage;

        #endregion Attributs

        #region Constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="site">Le site à afficher.</param>
        public ConsommationsSemaineForm(Site_Alimentation site, IEnumerable<AbstractEntiteAnimal> entites)
            : this(new ConsommationsSemaineVue(site, entites))
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="lot">Le lot à afficher.</param>
        public ConsommationsSemaineForm(AbstractLotAnimaux lot)
            : this(new ConsommationsSemaineVue(lot))
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        private ConsommationsSemaineForm(ConsommationsSemaineVue vue)
        {
            // Controls must exist before the type list is filled and the grid handlers are
            // attached.
            InitializeComponent();

            this.vue = vue;
            // Lot can be null. The title gets the lot suffix only when a lot is present.
            if (this.vue.Lot != null)
            {
                Text += " : " + this.vue.Lot.ToString();
            }

            // Each type is added with the checked state already held in the vue, so the list
            // starts in step with SelectionTypes.
            foreach (KeyValuePair<string, bool> selectionType in this.vue.SelectionTypes)
            {
                listeTypes.Items.Add(selectionType.Key, selectionType.Value);
            }

            // Attaches the grid's paint handlers before the first search draws anything.
            InitConsommations();

            // This assignment triggers the first load, because dateSemaine_ValueChanged runs the
            // search. If the picker already held this exact value, no event would fire and nothing
            // would load.
            dateSemaine.Value = this.vue.LundiRecherche;
            // Checking this radio unchecks its partner and runs
            // rbExporterDonneesAffichees_CheckedChanged, which disables the two feed-scope radios.
            rbExporterDonneesAffichees.Checked = true;
        }

        #endregion Constructeur

        #region Evenements

        private void boutonSemainePrecedente_Click(object sender, EventArgs e)
        {
            // The picked date is first brought back with Utilitaire.GetLundi, then moved seven
            // days. The new value fires ValueChanged, which runs a new search.
            DateTime lundi = Utilitaire.GetLundi(dateSemaine.Value);
            dateSemaine.Value = lundi.AddDays(-7);
        }

        private void boutonSemaineSuivante_Click(object sender, EventArgs e)
        {
            DateTime lundi = Utilitaire.GetLundi(dateSemaine.Value);
            dateSemaine.Value = lundi.AddDays(7);
        }

        /// <summary>
        /// Every date change, from either button or from the picker itself, reruns the full search.
        /// </summary>
        private void dateSemaine_ValueChanged(object sender, EventArgs e)
        {
            RechercherConsommations();
        }

        /// <summary>
        /// Only rbSec is wired. It shares a panel with rbBrut, so checking either one changes
        /// rbSec.Checked and lands here.
        /// </summary>
        private void rbBrutSec_CheckedChanged(object sender, EventArgs e)
        {
            ChangementEtatBrutSec();
        }

        private void listeTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectionType();
        }

        private void listeAliments_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectionAliment();
        }

        /// <summary>
        /// Wired to one radio only, but its partner unchecks it, so both choices arrive here.
        /// "Toutes les données" enables the feed-scope radios and defaults them to selected feeds.
        /// The other choice clears and disables them, so ExporterExcel then sees isTousLesAliments
        /// as false.
        /// </summary>
        private void rbExporterDonneesAffichees_CheckedChanged(object sender, EventArgs e)
        {
            bool isToutesLesDonnees = rbExporterToutesLesDonnees.Checked;
            rbExporterAlimentsSelectionnes.Enabled = (isToutesLesDonnees);
            rbExporterTousLesAliments.Enabled = (isToutesLesDonnees);
            if (isToutesLesDonnees)
            {
                rbExporterAlimentsSelectionnes.Checked = true;
            }
            else
            {
                rbExporterAlimentsSelectionnes.Checked = false;
                rbExporterTousLesAliments.Checked = false;
            }
            labelExporter.Select();
        }

        private void rbExporterAlimentsSelectionnes_CheckedChanged(object sender, EventArgs e)
        {
            labelExporter.Select();
        }

        private void boutonExcelAvecMiseEnPage_Click(object sender, EventArgs e)
        {
            ExporterExcel(true);
        }

        private void boutonExcelSansMiseEnPage_Click(object sender, EventArgs e)
        {
            ExporterExcel(false);
        }

        private void boutonFermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion Evenements

        #region Actions

        /// <summary>
        /// Mettre à jour l'état brut ou sec des consommations.
        /// </summary>
        private void ChangementEtatBrutSec()
        {
            // Switching brut/sec adds or removes the MS columns, so the columns must be rebuilt
            // and not only the rows.
            vue.IsSec = rbSec.Checked;
            dgvConsommations.Select();
            AfficherConsommations();
        }

        /// <summary>
        /// Mettre à jour la sélection des types de distributions à afficher.
        /// </summary>
        private void SelectionType()
        {
            // An index of -1 means no item is selected, and the event is ignored.
            int index = listeTypes.SelectedIndex;
            if (index != -1)
            {
                // Items are the same strings used as keys in SelectionTypes, as added in the
                // constructor.
                string type = (string)listeTypes.Items[index];

                vue.SelectionTypes[type] = listeTypes.GetItemChecked(index);

                // A type change alters the number of sub-columns, so both columns and rows are
                // rebuilt.
                AfficherConsommations();
            }
        }

        /// <summary>
        /// Mettre à jour la sélection des aliments à afficher.
        /// </summary>
        private void SelectionAliment()
        {
            int index = listeAliments.SelectedIndex;
            if (index != -1)
            {
                // Items are the Aliment objects added in RechercherConsommations.
                Aliment aliment = (Aliment)listeAliments.Items[index];

                vue.SelectionAliments[aliment] = listeAliments.GetItemChecked(index);

                // Feeds only filter rows. The column layout stays as it is, so only the rows are
                // redrawn.
                AfficherLignes();
            }
        }

        /// <summary>
        /// Recherche les consommations en fonction de la date choisie.
        /// </summary>
        private void RechercherConsommations()
        {
            FormHelper.CurseurAttente();

            // Date drops the time part before the vue searches.
            vue.RechercherDonnees(dateSemaine.Value.Date);

            // Mono paints each item as it is added, before its check state is kept: paint once, at EndUpdate.
            listeAliments.BeginUpdate();
            listeAliments.Items.Clear();
            // When the vue returns null or no feeds, the list stays empty.
            if (vue.AlimentsAffiches != null && vue.AlimentsAffiches.Count > 0)
            {
                foreach (Aliment aliment in vue.AlimentsAffiches)
                {
                    // The check state is read from SelectionAliments, so the vue must hold an
                    // entry for each displayed feed.
                    listeAliments.Items.Add(aliment, vue.SelectionAliments[aliment]);
                }
            }
            listeAliments.EndUpdate();

            AfficherConsommations();
        }

        /// <summary>
        /// Initialiser le grid des consommations.
        /// </summary>
        private void InitConsommations()
        {
            // The four handlers below keep the merged header groups drawn. They are attached once,
            // here, so a second call would attach them twice.
            FormHelper.InitFusionEntete(dgvConsommations);

            dgvConsommations.CellPainting += dgvConsommations_CellPainting;
            dgvConsommations.ColumnWidthChanged += dgvConsommations_ColumnWidthChanged;
            dgvConsommations.Paint += dgvConsommations_Paint;
            dgvConsommations.Scroll += dgvConsommations_Scroll;
        }

        /// <summary>
        /// Permet de dessiner les cellules des colonnes à fusionner quand on est en entête.
        /// </summary>
        private void dgvConsommations_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            FormHelper.FusionEntete_CellPainting(e);
        }

        /// <summary>
        /// Réorganise les colonnes fusionnées lors d'un redimensionnement de colonne.
        /// </summary>
        private void dgvConsommations_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            FormHelper.FusionEntete_ColumnWidthChanged_Scroll(dgvConsommations);
        }

        /// <summary>
        /// Dessin des colonnes fusionnées.
        /// </summary>
        private void dgvConsommations_Paint(object sender, PaintEventArgs e)
        {
            // The "TAUX MS" band is merged only across two or more MS columns. With one MS column
            // (sec, only "Consommé - Ingéré"), AfficherColonnes already titles that single column
            // "TAUX MS".
            int nbColonnesMS = NbColonnesMS;
            if (nbColonnesMS > 1)
            {
                FormHelper.FusionnerColonneEntete(dgvConsommations, e, nbColonnesFixes, nbColonnesMS, "TAUX MS", dgvConsommations.ColumnHeadersDefaultCellStyle.BackColor);
            }
            // Merges each group of NbColonnesTypes sub-columns under its colonnesQuantites label,
            // starting after the fixed and MS columns. It uses the same alternating colours as the
            // column headers.
            FormHelper.FusionnerColonnesEntete(dgvConsommations, e, NbColonnesTypes, NbColonnesAvantQuantites, colonnesQuantites, true, indiceColonneTotal, vue.LundiRecherche, COULEUR_ENTETE_JOUR_PAIR, COULEUR_ENTETE_JOUR_IMPAIR);
        }

        /// <summary>
        /// Réorganise les colonnes fusionnées lors d'un défilement.
        /// </summary>
        private void dgvConsommations_Scroll(object sender, ScrollEventArgs e)
        {
            FormHelper.FusionEntete_ColumnWidthChanged_Scroll(dgvConsommations);
        }

        /// <summary>
        /// Dessin des lignes des consommations.
        /// </summary>
        private void AfficherConsommations()
        {
            // Columns come first, because AfficherLignes indexes row cells by the layout just
            // built.
            AfficherColonnes();
            AfficherLignes();
        }

        /// <summary>
        /// Dessine les colonnes des aliments distribués.
        /// </summary>
        private void AfficherColonnes()
        {
            // These keys must match the keys the vue puts in SelectionTypes.
            bool isOffRef = vue.SelectionTypes["Offerts - Refus"];
            bool isIngConso = vue.SelectionTypes["Consommé - Ingéré"];
            // True when only consumed/ingested is shown. Each group then has a single sub-column,
            // 100 wide instead of 48, titled "Consommé" in brut mode.
            bool isConsoMS = isIngConso && !isOffRef;

            // Clearing the columns also removes every row built for the old layout.
            dgvConsommations.Columns.Clear();
            dgvConsommations.Rows.Clear();

            int colWidthStandard = 48;
            int colWidthConsumme = 100;

            // Counted as the fixed columns are added, so it ends at 2. NbColonnesAvantQuantites
            // builds on it.
            nbColonnesFixes = 0;

            // Animal

            DataGridViewTextBoxColumn columnAnimal = new DataGridViewTextBoxColumn();
            // Frozen so the animal and feed stay visible while the day groups scroll horizontally.
            columnAnimal.Frozen = true;
            columnAnimal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnAnimal.HeaderText = "ANIMAL";
            columnAnimal.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            columnAnimal.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvConsommations.Columns.Add(columnAnimal);
            nbColonnesFixes++;

            // Aliment

            DataGridViewTextBoxColumn columnAliment = new DataGridViewTextBoxColumn();
            columnAliment.Frozen = true;
            columnAliment.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnAliment.HeaderText = "ALIMENT";
            columnAliment.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            columnAliment.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvConsommations.Columns.Add(columnAliment);
            nbColonnesFixes++;

            // MS : Offerts / Refus / Consommé

            if (vue.IsSec)
            {
                // MS columns exist only in sec mode, one per type sub-column, so their count
                // equals NbColonnesMS.
                if (isOffRef)
                {
                    DataGridViewTextBoxColumn columnOfferts = new DataGridViewTextBoxColumn();
                    columnOfferts.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    columnOfferts.Frozen = true;
                    columnOfferts.HeaderText = "Offert";
                    columnOfferts.SortMode = DataGridViewColumnSortMode.NotSortable;
                    columnOfferts.Width = colWidthStandard;
                    dgvConsommations.Columns.Add(columnOfferts);

                    DataGridViewTextBoxColumn columnRefus = new DataGridViewTextBoxColumn();
                    columnRefus.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    columnRefus.Frozen = true;
                    columnRefus.HeaderText = "Refus";
                    columnRefus.SortMode = DataGridViewColumnSortMode.NotSortable;
                    columnRefus.Width = colWidthStandard;
                    dgvConsommations.Columns.Add(columnRefus);
                }
                if (isIngConso)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    column.Frozen = true;
                    // With a lone MS column no merged band is painted, so the column's own header
                    // says "TAUX MS", centred.
                    column.HeaderCell.Style.Alignment = isConsoMS ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.NotSet;
                    column.HeaderText = isConsoMS ? "TAUX MS" : "Conso";
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.Width = colWidthStandard;
                    dgvConsommations.Columns.Add(column);
                }
            }

            // Jours, OFF, REF, INGESTES
            Font fontGris = new Font(dgvConsommations.Font, FontStyle.Bold);
            // The shade flips after each group. For example, group 7 (TOTAL) gets the IMPAIR shade
            // and group 8 (MOYENNE) gets the PAIR shade.
            bool isPair = true;
            // Each group adds as many columns as NbColonnesTypes. In sec mode with both types: 2
            // fixed + 3 MS + 9×3 = 32 columns.
            for (int col = 0; col < colonnesQuantites.Length; col++)
            {
                Color couleur = isPair ? COULEUR_ENTETE_JOUR_PAIR : COULEUR_ENTETE_JOUR_IMPAIR;
                isPair = !isPair;
                if (isOffRef)
                {
                    DataGridViewTextBoxColumn columnOfferts = new DataGridViewTextBoxColumn();
                    columnOfferts.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    columnOfferts.HeaderCell.Style.BackColor = couleur;
                    columnOfferts.HeaderText = "Offert";
                    columnOfferts.SortMode = DataGridViewColumnSortMode.NotSortable;
                    columnOfferts.Width = colWidthStandard;
                    dgvConsommations.Columns.Add(columnOfferts);

                    DataGridViewTextBoxColumn columnRefus = new DataGridViewTextBoxColumn();
                    columnRefus.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    columnRefus.HeaderCell.Style.BackColor = couleur;
                    columnRefus.HeaderText = "Refus";
                    columnRefus.SortMode = DataGridViewColumnSortMode.NotSortable;
                    columnRefus.Width = colWidthStandard;
                    dgvConsommations.Columns.Add(columnRefus);

                    // The TOTAL group's sub-columns use a bold font.
                    if (col == indiceColonneTotal)
                    {
                        columnOfferts.DefaultCellStyle.Font = fontGris;
                        columnRefus.DefaultCellStyle.Font = fontGris;
                    }
                }
                if (isIngConso)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    column.HeaderCell.Style.BackColor = couleur;
                    // Sec mode gives "Ingéré". Brut mode gives "Consommé" when shown alone and
                    // "Conso" when shown beside offered/refused.
                    column.HeaderText = vue.IsSec ? "Ingéré" : (isConsoMS ? "Consommé" : "Conso");
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.Width = isConsoMS ? colWidthConsumme : colWidthStandard;
                    dgvConsommations.Columns.Add(column);

                    if (col == indiceColonneTotal)
                    {
                        column.DefaultCellStyle.Font = fontGris;
                    }
                }
            }
        }

        /// <summary>
        /// Dessine les lignes des consommations.
        /// </summary>
        private void AfficherLignes()
        {
            bool isOffRef = vue.SelectionTypes["Offerts - Refus"];
            bool isIngConso = vue.SelectionTypes["Consommé - Ingéré"];

            dgvConsommations.Rows.Clear();

            // Rows come grouped per animal entity and are added in the order the dictionary
            // returns them.
            IDictionary<AbstractEntiteAnimal, IList<LigneConsommationsSemaine>> lignesConsommationsParEntite = vue.GetLignesConsommationsSemaine();

            // Computed once because each read of the property goes through the selection
            // dictionary again.
            int nbColonnesAvantQuantite = NbColonnesAvantQuantites;

            Font fontGras = new Font(dgvConsommations.Font, FontStyle.Bold);
            foreach (IList<LigneConsommationsSemaine> lignesConsommations in lignesConsommationsParEntite.Values)
            {
                foreach (LigneConsommationsSemaine ligne in lignesConsommations)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    // ValeursColonnes must supply values in the order of the columns just built.
                    // The vue has to follow the same type and brut/sec selections.
                    row.CreateCells(dgvConsommations, ligne.ValeursColonnes.ToArray());
                    row.Tag = ligne;
                    dgvConsommations.Rows.Add(row);

                    Color couleurLignePaire = ligne.IsPaire ? COULEUR_LIGNE_PAIRE_JOUR_PAIR : COULEUR_LIGNE_IMPAIRE_JOUR_PAIR;
                    Color couleurLigneImpaire = ligne.IsPaire ? COULEUR_LIGNE_PAIRE_JOUR_IMPAIR : COULEUR_LIGNE_IMPAIRE_JOUR_IMPAIR;
                    Color couleurLigneTotal = ligne.IsPaire ? COULEUR_LIGNE_TOTAL_PAIRE : COULEUR_LIGNE_TOTAL_IMPAIRE;

                    // The fixed and MS columns always take the row's IMPAIR shade.
                    for (int c = 0; c < nbColonnesAvantQuantite; c++)
                    {
                        row.Cells[c].Style.BackColor = couleurLigneImpaire;
                    }

                    if (isOffRef || isIngConso)
                    {
                        // Matches NbColonnesTypes: 3, 2, 1 or 0. A cell's index is before + c×n +
                        // cs. For example, in brut mode with both types, TOTAL (c=7) covers cells
                        // 2+21 to 2+23, that is 23 to 25.
                        int nbSousColonnes = isOffRef ? (isIngConso ? 3 : 2) : (isIngConso ? 1 : 0);
                        bool isPairColonne = true;
                        for (int c = 0; c < colonnesQuantites.Length; c++)
                        {
                            for (int cs = 0; cs < nbSousColonnes; cs++)
                            {
                                // On total rows the TOTAL group gets its own colour. Every other
                                // cell alternates by day group.
                                row.Cells[nbColonnesAvantQuantite + c * nbSousColonnes + cs].Style.BackColor =
                                    ligne.IsTotal && c == indiceColonneTotal
                                    ? couleurLigneTotal
                                    : isPairColonne ? couleurLignePaire : couleurLigneImpaire;
                            }
                            isPairColonne = !isPairColonne;
                        }
                    }

                    // Total rows are bold across the whole row.
                    if (ligne.IsTotal)
                    {
                        row.DefaultCellStyle.Font = fontGras;
                    }
                }
            }
        }

        /// <summary>
        /// Export Excel avec mise en page ou pas selon la paramètre.
        /// </summary>
        /// <param name="isFormate">Mise en page/</param>
        private void ExporterExcel(bool isFormate)
        {
            bool isToutesLesDonnees = rbExporterToutesLesDonnees.Checked;
            bool isTousLesAliments = rbExporterTousLesAliments.Checked;
            // Export runs only when the vue has data. If only displayed data is exported, at least
            // one type must be checked. If only selected feeds are exported, at least one feed
            // must be selected. Otherwise the "no data" message is shown.
            if (vue.IsDonnees && (isToutesLesDonnees || vue.IsAuMoinsUnTypeSelectionne) && (isTousLesAliments || vue.AlimentsSelectionnes.Count > 0))
            {
                FormHelper.CurseurAttente();

                try
                {
                    // Any exception from building or saving the workbook is shown as an error
                    // message, and the form stays open.
                    vue.GetExcel(isToutesLesDonnees, isTousLesAliments, isFormate).Enregistrer();
                }
                catch (Exception ex)
                {
                    AfficheurMessage.Instance.AfficherMessageErreur(ex.Message, this);
                }
            }
            else
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Aucune donnée à exporter.", this);
            }
        }

        #endregion Actions

        /// <summary>
        /// Nombre de colonnes occupées par les types de distribution des consommations.
        /// </summary>
        private int NbColonnesTypes
        {
            get
            {
                // Offered/refused takes 2 sub-columns and consumed/ingested takes 1. With both
                // types shown, the result is 3.
                return (vue.SelectionTypes["Offerts - Refus"] ? 2 : 0)
                    + (vue.SelectionTypes["Consommé - Ingéré"] ? 1 : 0);
            }
        }

        /// <summary>
        /// Nombre de colonnes occupées par les matière sèche
        /// </summary>
        private int NbColonnesMS
        {
            get
            {
                // MS columns exist only in sec mode, one for each type sub-column. In brut mode
                // this is 0.
                return vue.IsSec ? NbColonnesTypes : 0;
            }
        }

        /// <summary>
        /// Nombre de colonne des fixes avant les quantités dans la grille.
        /// </summary>
        private int NbColonnesAvantQuantites
        {
            get
            {
                // Index of the first day cell. For example, in sec mode with both types: 2 + 3 =
                // 5.
                return nbColonnesFixes + NbColonnesMS;
            }
        }

        #region Code généré par le Concepteur Windows Form

        protected override void Dispose(bool disposing)
        {
            // As built here components stays null, so only the base dispose runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 200-wide left column holds the brut/sec choice, the type list and
        /// the feed list. The grid spans three rows on the right, and a bottom bar holds the export
        /// options and Close. Every event handler of the form except the grid's is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConsommationsSemaineForm));
            boutonFermer = new MetroButton();
            panelEntete1 = new TableLayoutPanel();
            boutonSemainePrecedente = new MetroButton();
            labelSemaineDu = new MetroLabel();
            dateSemaine = new DateTimePicker();
            boutonSemaineSuivante = new MetroButton();
            listeAliments = new CheckedListBox();
            panelPrincipal = new TableLayoutPanel();
            panelBrutSec = new TableLayoutPanel();
            rbBrut = new MetroRadioButton();
            rbSec = new MetroRadioButton();
            listeTypes = new CheckedListBox();
            dgvConsommations = new DataGridView();
            panelBoutons = new TableLayoutPanel();
            labelExporter = new MetroLabel();
            boutonExcelAvecMiseEnPage = new MetroButton();
            panelExporterDonnees = new TableLayoutPanel();
            rbExporterToutesLesDonnees = new MetroRadioButton();
            rbExporterDonneesAffichees = new MetroRadioButton();
            panelExporterAliments = new TableLayoutPanel();
            rbExporterAlimentsSelectionnes = new MetroRadioButton();
            rbExporterTousLesAliments = new MetroRadioButton();
            boutonExcelSansMiseEnPage = new MetroButton();
            panelEntete1.SuspendLayout();
            panelPrincipal.SuspendLayout();
            panelBrutSec.SuspendLayout();
            ((ISupportInitialize)dgvConsommations).BeginInit();
            panelBoutons.SuspendLayout();
            panelExporterDonnees.SuspendLayout();
            panelExporterAliments.SuspendLayout();
            SuspendLayout();
            // 
            // boutonFermer
            // 
            boutonFermer.Anchor = AnchorStyles.Right;
            boutonFermer.BackColor = Color.FromArgb(0, 174, 219);
            boutonFermer.ForeColor = Color.White;
            boutonFermer.Location = new Point(1282, 12);
            boutonFermer.Name = "boutonFermer";
            boutonFermer.Size = new Size(75, 23);
            boutonFermer.TabIndex = 5;
            boutonFermer.Text = "Fermer";
            boutonFermer.UseCustomBackColor = true;
            boutonFermer.UseCustomForeColor = true;
            boutonFermer.UseSelectable = true;
            boutonFermer.Click += boutonFermer_Click;
            // 
            // panelEntete1
            // 
            panelEntete1.ColumnCount = 4;
            panelPrincipal.SetColumnSpan(panelEntete1, 2);
            panelEntete1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panelEntete1.ColumnStyles.Add(new ColumnStyle());
            panelEntete1.ColumnStyles.Add(new ColumnStyle());
            panelEntete1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panelEntete1.Controls.Add(boutonSemainePrecedente, 0, 0);
            panelEntete1.Controls.Add(labelSemaineDu, 1, 0);
            panelEntete1.Controls.Add(dateSemaine, 2, 0);
            panelEntete1.Controls.Add(boutonSemaineSuivante, 3, 0);
            panelEntete1.Dock = DockStyle.Fill;
            panelEntete1.Location = new Point(0, 0);
            panelEntete1.Margin = new Padding(0);
            panelEntete1.Name = "panelEntete1";
            panelEntete1.RowCount = 1;
            panelEntete1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            panelEntete1.Size = new Size(1360, 45);
            panelEntete1.TabIndex = 1;
            // 
            // boutonSemainePrecedente
            // 
            boutonSemainePrecedente.Anchor = AnchorStyles.Right;
            boutonSemainePrecedente.Location = new Point(426, 11);
            boutonSemainePrecedente.Margin = new Padding(3, 3, 30, 3);
            boutonSemainePrecedente.Name = "boutonSemainePrecedente";
            boutonSemainePrecedente.Size = new Size(75, 23);
            boutonSemainePrecedente.TabIndex = 6;
            boutonSemainePrecedente.Text = "< <";
            boutonSemainePrecedente.UseSelectable = true;
            boutonSemainePrecedente.Click += boutonSemainePrecedente_Click;
            // 
            // labelSemaineDu
            // 
            labelSemaineDu.Anchor = AnchorStyles.Right;
            labelSemaineDu.AutoSize = true;
            labelSemaineDu.Location = new Point(534, 13);
            labelSemaineDu.Name = "labelSemaineDu";
            labelSemaineDu.Size = new Size(85, 19);
            labelSemaineDu.TabIndex = 2;
            labelSemaineDu.Text = "Semaine du :";
            // 
            // dateSemaine
            // 
            dateSemaine.Anchor = AnchorStyles.None;
            dateSemaine.Location = new Point(625, 12);
            dateSemaine.Name = "dateSemaine";
            dateSemaine.Size = new Size(200, 20);
            dateSemaine.TabIndex = 1;
            dateSemaine.ValueChanged += dateSemaine_ValueChanged;
            // 
            // boutonSemaineSuivante
            // 
            boutonSemaineSuivante.Anchor = AnchorStyles.Left;
            boutonSemaineSuivante.Location = new Point(858, 11);
            boutonSemaineSuivante.Margin = new Padding(30, 3, 3, 3);
            boutonSemaineSuivante.Name = "boutonSemaineSuivante";
            boutonSemaineSuivante.Size = new Size(75, 23);
            boutonSemaineSuivante.TabIndex = 7;
            boutonSemaineSuivante.Text = "> >";
            boutonSemaineSuivante.UseSelectable = true;
            boutonSemaineSuivante.Click += boutonSemaineSuivante_Click;
            // 
            // listeAliments
            // 
            listeAliments.CheckOnClick = true;
            listeAliments.Dock = DockStyle.Fill;
            listeAliments.FormattingEnabled = true;
            listeAliments.Location = new Point(3, 128);
            listeAliments.Name = "listeAliments";
            listeAliments.Size = new Size(194, 512);
            listeAliments.TabIndex = 3;
            listeAliments.SelectedIndexChanged += listeAliments_SelectedIndexChanged;
            // 
            // panelPrincipal
            // 
            panelPrincipal.ColumnCount = 2;
            panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            panelPrincipal.Controls.Add(panelEntete1, 0, 0);
            panelPrincipal.Controls.Add(listeAliments, 0, 4);
            panelPrincipal.Controls.Add(panelBrutSec, 0, 2);
            panelPrincipal.Controls.Add(listeTypes, 0, 3);
            panelPrincipal.Controls.Add(dgvConsommations, 1, 2);
            panelPrincipal.Controls.Add(panelBoutons, 0, 5);
            panelPrincipal.Dock = DockStyle.Fill;
            panelPrincipal.Location = new Point(20, 60);
            panelPrincipal.Name = "panelPrincipal";
            panelPrincipal.RowCount = 6;
            panelPrincipal.RowStyles.Add(new RowStyle());
            panelPrincipal.RowStyles.Add(new RowStyle());
            panelPrincipal.RowStyles.Add(new RowStyle());
            panelPrincipal.RowStyles.Add(new RowStyle());
            panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            panelPrincipal.RowStyles.Add(new RowStyle());
            panelPrincipal.Size = new Size(1360, 691);
            panelPrincipal.TabIndex = 6;
            // 
            // panelBrutSec
            // 
            panelBrutSec.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            panelBrutSec.ColumnCount = 2;
            panelBrutSec.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panelBrutSec.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panelBrutSec.Controls.Add(rbBrut, 0, 0);
            panelBrutSec.Controls.Add(rbSec, 1, 0);
            panelBrutSec.Dock = DockStyle.Fill;
            panelBrutSec.Location = new Point(3, 48);
            panelBrutSec.Name = "panelBrutSec";
            panelBrutSec.RowCount = 1;
            panelBrutSec.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            panelBrutSec.Size = new Size(194, 34);
            panelBrutSec.TabIndex = 7;
            // 
            // rbBrut
            // 
            rbBrut.Anchor = AnchorStyles.None;
            rbBrut.AutoSize = true;
            rbBrut.Checked = true;
            rbBrut.Location = new Point(26, 9);
            rbBrut.Name = "rbBrut";
            rbBrut.Size = new Size(45, 15);
            rbBrut.TabIndex = 0;
            rbBrut.TabStop = true;
            rbBrut.Text = "brut";
            rbBrut.UseSelectable = true;
            // 
            // rbSec
            // 
            rbSec.Anchor = AnchorStyles.None;
            rbSec.AutoSize = true;
            rbSec.Location = new Point(125, 9);
            rbSec.Name = "rbSec";
            rbSec.Size = new Size(40, 15);
            rbSec.TabIndex = 1;
            rbSec.Text = "sec";
            rbSec.UseSelectable = true;
            rbSec.CheckedChanged += rbBrutSec_CheckedChanged;
            // 
            // listeTypes
            // 
            listeTypes.CheckOnClick = true;
            listeTypes.Dock = DockStyle.Fill;
            listeTypes.FormattingEnabled = true;
            listeTypes.ImeMode = ImeMode.NoControl;
            listeTypes.Location = new Point(3, 88);
            listeTypes.Name = "listeTypes";
            listeTypes.Size = new Size(194, 34);
            listeTypes.TabIndex = 8;
            listeTypes.SelectedIndexChanged += listeTypes_SelectedIndexChanged;
            // 
            // dgvConsommations
            // 
            dgvConsommations.AllowUserToAddRows = false;
            dgvConsommations.AllowUserToDeleteRows = false;
            dgvConsommations.AllowUserToResizeColumns = false;
            dgvConsommations.AllowUserToResizeRows = false;
            dgvConsommations.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvConsommations.Dock = DockStyle.Fill;
            dgvConsommations.Location = new Point(203, 48);
            dgvConsommations.Name = "dgvConsommations";
            dgvConsommations.ReadOnly = true;
            panelPrincipal.SetRowSpan(dgvConsommations, 3);
            dgvConsommations.Size = new Size(1154, 592);
            dgvConsommations.TabIndex = 9;
            // 
            // panelBoutons
            // 
            panelBoutons.AutoSize = true;
            panelBoutons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelBoutons.ColumnCount = 7;
            panelPrincipal.SetColumnSpan(panelBoutons, 2);
            panelBoutons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panelBoutons.ColumnStyles.Add(new ColumnStyle());
            panelBoutons.ColumnStyles.Add(new ColumnStyle());
            panelBoutons.ColumnStyles.Add(new ColumnStyle());
            panelBoutons.ColumnStyles.Add(new ColumnStyle());
            panelBoutons.ColumnStyles.Add(new ColumnStyle());
            panelBoutons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panelBoutons.Controls.Add(boutonFermer, 6, 0);
            panelBoutons.Controls.Add(labelExporter, 1, 0);
            panelBoutons.Controls.Add(boutonExcelAvecMiseEnPage, 4, 0);
            panelBoutons.Controls.Add(panelExporterDonnees, 2, 0);
            panelBoutons.Controls.Add(panelExporterAliments, 3, 0);
            panelBoutons.Controls.Add(boutonExcelSansMiseEnPage, 5, 0);
            panelBoutons.Dock = DockStyle.Fill;
            panelBoutons.Location = new Point(0, 643);
            panelBoutons.Margin = new Padding(0);
            panelBoutons.Name = "panelBoutons";
            panelBoutons.RowCount = 1;
            panelBoutons.RowStyles.Add(new RowStyle());
            panelBoutons.Size = new Size(1360, 48);
            panelBoutons.TabIndex = 11;
            // 
            // labelExporter
            // 
            labelExporter.Anchor = AnchorStyles.None;
            labelExporter.AutoSize = true;
            labelExporter.Location = new Point(328, 14);
            labelExporter.Name = "labelExporter";
            labelExporter.Size = new Size(67, 19);
            labelExporter.TabIndex = 12;
            labelExporter.Text = "Exporter :";
            // 
            // boutonExcelAvecMiseEnPage
            // 
            boutonExcelAvecMiseEnPage.Anchor = AnchorStyles.None;
            boutonExcelAvecMiseEnPage.BackColor = Color.FromArgb(61, 182, 118);
            boutonExcelAvecMiseEnPage.BackgroundImage = (Image)resources.GetObject("boutonExcelAvecMiseEnPage.BackgroundImage");
            boutonExcelAvecMiseEnPage.BackgroundImageLayout = ImageLayout.None;
            boutonExcelAvecMiseEnPage.ForeColor = Color.White;
            boutonExcelAvecMiseEnPage.Location = new Point(717, 3);
            boutonExcelAvecMiseEnPage.Margin = new Padding(6, 3, 6, 3);
            boutonExcelAvecMiseEnPage.Name = "boutonExcelAvecMiseEnPage";
            boutonExcelAvecMiseEnPage.Size = new Size(150, 42);
            boutonExcelAvecMiseEnPage.TabIndex = 7;
            boutonExcelAvecMiseEnPage.Text = "Excel             \r\navec mise en page  ";
            boutonExcelAvecMiseEnPage.TextAlign = ContentAlignment.MiddleRight;
            boutonExcelAvecMiseEnPage.UseCustomBackColor = true;
            boutonExcelAvecMiseEnPage.UseCustomForeColor = true;
            boutonExcelAvecMiseEnPage.UseSelectable = true;
            boutonExcelAvecMiseEnPage.Click += boutonExcelAvecMiseEnPage_Click;
            // 
            // panelExporterDonnees
            // 
            panelExporterDonnees.AutoSize = true;
            panelExporterDonnees.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelExporterDonnees.ColumnCount = 1;
            panelExporterDonnees.ColumnStyles.Add(new ColumnStyle());
            panelExporterDonnees.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            panelExporterDonnees.Controls.Add(rbExporterToutesLesDonnees, 0, 1);
            panelExporterDonnees.Controls.Add(rbExporterDonneesAffichees, 0, 0);
            panelExporterDonnees.Dock = DockStyle.Fill;
            panelExporterDonnees.Location = new Point(398, 0);
            panelExporterDonnees.Margin = new Padding(0);
            panelExporterDonnees.Name = "panelExporterDonnees";
            panelExporterDonnees.RowCount = 2;
            panelExporterDonnees.RowStyles.Add(new RowStyle());
            panelExporterDonnees.RowStyles.Add(new RowStyle());
            panelExporterDonnees.Size = new Size(154, 48);
            panelExporterDonnees.TabIndex = 13;
            // 
            // rbExporterToutesLesDonnees
            // 
            rbExporterToutesLesDonnees.Anchor = AnchorStyles.Left;
            rbExporterToutesLesDonnees.AutoSize = true;
            rbExporterToutesLesDonnees.Location = new Point(3, 27);
            rbExporterToutesLesDonnees.Name = "rbExporterToutesLesDonnees";
            rbExporterToutesLesDonnees.Size = new Size(148, 15);
            rbExporterToutesLesDonnees.TabIndex = 1;
            rbExporterToutesLesDonnees.Text = "toutes les données avec";
            rbExporterToutesLesDonnees.UseSelectable = true;
            // 
            // rbExporterDonneesAffichees
            // 
            rbExporterDonneesAffichees.Anchor = AnchorStyles.Left;
            rbExporterDonneesAffichees.AutoSize = true;
            rbExporterDonneesAffichees.Location = new Point(3, 3);
            rbExporterDonneesAffichees.Name = "rbExporterDonneesAffichees";
            rbExporterDonneesAffichees.Size = new Size(135, 15);
            rbExporterDonneesAffichees.TabIndex = 0;
            rbExporterDonneesAffichees.Text = "les données affichées";
            rbExporterDonneesAffichees.UseSelectable = true;
            rbExporterDonneesAffichees.CheckedChanged += rbExporterDonneesAffichees_CheckedChanged;
            // 
            // panelExporterAliments
            // 
            panelExporterAliments.AutoSize = true;
            panelExporterAliments.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelExporterAliments.ColumnCount = 1;
            panelExporterAliments.ColumnStyles.Add(new ColumnStyle());
            panelExporterAliments.Controls.Add(rbExporterAlimentsSelectionnes, 0, 0);
            panelExporterAliments.Controls.Add(rbExporterTousLesAliments, 0, 1);
            panelExporterAliments.Dock = DockStyle.Fill;
            panelExporterAliments.Location = new Point(552, 0);
            panelExporterAliments.Margin = new Padding(0);
            panelExporterAliments.Name = "panelExporterAliments";
            panelExporterAliments.RowCount = 2;
            panelExporterAliments.RowStyles.Add(new RowStyle());
            panelExporterAliments.RowStyles.Add(new RowStyle());
            panelExporterAliments.Size = new Size(159, 48);
            panelExporterAliments.TabIndex = 14;
            // 
            // rbExporterAlimentsSelectionnes
            // 
            rbExporterAlimentsSelectionnes.Anchor = AnchorStyles.Left;
            rbExporterAlimentsSelectionnes.AutoSize = true;
            rbExporterAlimentsSelectionnes.Location = new Point(3, 3);
            rbExporterAlimentsSelectionnes.Name = "rbExporterAlimentsSelectionnes";
            rbExporterAlimentsSelectionnes.Size = new Size(153, 15);
            rbExporterAlimentsSelectionnes.TabIndex = 0;
            rbExporterAlimentsSelectionnes.Text = "les aliments sélectionnés";
            rbExporterAlimentsSelectionnes.UseSelectable = true;
            rbExporterAlimentsSelectionnes.CheckedChanged += rbExporterAlimentsSelectionnes_CheckedChanged;
            // 
            // rbExporterTousLesAliments
            // 
            rbExporterTousLesAliments.Anchor = AnchorStyles.Left;
            rbExporterTousLesAliments.AutoSize = true;
            rbExporterTousLesAliments.Location = new Point(3, 27);
            rbExporterTousLesAliments.Name = "rbExporterTousLesAliments";
            rbExporterTousLesAliments.Size = new Size(111, 15);
            rbExporterTousLesAliments.TabIndex = 1;
            rbExporterTousLesAliments.Text = "tous les aliments";
            rbExporterTousLesAliments.UseSelectable = true;
            // 
            // boutonExcelSansMiseEnPage
            // 
            boutonExcelSansMiseEnPage.Anchor = AnchorStyles.None;
            boutonExcelSansMiseEnPage.BackColor = Color.FromArgb(61, 182, 118);
            boutonExcelSansMiseEnPage.BackgroundImage = (Image)resources.GetObject("boutonExcelSansMiseEnPage.BackgroundImage");
            boutonExcelSansMiseEnPage.BackgroundImageLayout = ImageLayout.None;
            boutonExcelSansMiseEnPage.ForeColor = Color.White;
            boutonExcelSansMiseEnPage.Location = new Point(879, 3);
            boutonExcelSansMiseEnPage.Margin = new Padding(6, 3, 6, 3);
            boutonExcelSansMiseEnPage.Name = "boutonExcelSansMiseEnPage";
            boutonExcelSansMiseEnPage.Size = new Size(150, 42);
            boutonExcelSansMiseEnPage.TabIndex = 15;
            boutonExcelSansMiseEnPage.Text = "Excel             \r\nsans mise en page  ";
            boutonExcelSansMiseEnPage.TextAlign = ContentAlignment.MiddleRight;
            boutonExcelSansMiseEnPage.UseCustomBackColor = true;
            boutonExcelSansMiseEnPage.UseCustomForeColor = true;
            boutonExcelSansMiseEnPage.UseSelectable = true;
            boutonExcelSansMiseEnPage.Click += boutonExcelSansMiseEnPage_Click;
            // 
            // ConsommationsSemaineForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = MetroFormBorderStyle.FixedSingle;
            ClientSize = new Size(1400, 761);
            Controls.Add(panelPrincipal);
            Name = "ConsommationsSemaineForm";
            Padding = new Padding(20, 60, 20, 10);
            Text = "Consommations par semaine";
            panelEntete1.ResumeLayout(false);
            panelEntete1.PerformLayout();
            panelPrincipal.ResumeLayout(false);
            panelPrincipal.PerformLayout();
            panelBrutSec.ResumeLayout(false);
            panelBrutSec.PerformLayout();
            ((ISupportInitialize)dgvConsommations).EndInit();
            panelBoutons.ResumeLayout(false);
            panelBoutons.PerformLayout();
            panelExporterDonnees.ResumeLayout(false);
            panelExporterDonnees.PerformLayout();
            panelExporterAliments.ResumeLayout(false);
            panelExporterAliments.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}

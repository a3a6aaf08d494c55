/*
 * Edits two lists of filter rows, one on animal criteria and one on health-event criteria, shown
 * in two grids on separate tabs, and pushes them to the calling site node. The caller sets
 * Filtres, FiltresEvent and SiteNodeAppelant, then calls initialiseComposants, which binds each
 * list to its grid. Rows are added and removed only through the buttons. When a row's operator
 * cell is edited, dgv_CellBeginEdit narrows its choices to those that fit the row's criterion.
 * Appliquer commits pending edits, validates every row and hands copies of both lists to the node;
 * the dialog stays open for further changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.commun.treeNode;
using sime.sanitaire.business;
using MetroFramework.Controls;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Dialog that edits the animal and health-event filter rows of the site node that opened it
    /// (health follow-up). Applying the filters pushes them back to that node, which filters its
    /// animals again and rebuilds its tree and its list.
    /// </summary>
    public class FiltrerAnimalForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// A BindingList, so rows added or removed by the buttons appear in the grid at once.
        /// </summary>
        private BindingList<Filtre> filtres;
        private BindingList<Filtre> filtresEvent;
        /// <summary>
        /// Must be set before initialiseComposants, which reads its site's database name.
        /// </summary>
        private SiteTreeNode siteNodeAppelant;

        private MetroTextBox.MetroTextButton btnFermer;
        private MetroTextBox.MetroTextButton btnAppliquer;
        private ErrorProvider errorProviderForm;
        private MetroTabControl tabControl1;
        private MetroTabPage tabPage1;
        private MetroTabPage tabPage2;
        private MetroTextBox.MetroTextButton btnAjouterFiltre;
        private MetroTextBox.MetroTextButton btnSupprimerFiltre;
        private MetroTextBox.MetroTextButton btnAjouterFiltreEvent;
        private MetroTextBox.MetroTextButton btnSupprimerFiltreEvent;
        private MetroGrid dgvFiltres;
        private MetroGrid dgvFiltresEvent;
        private IContainer components = null;

        public BindingList<Filtre> Filtres
        {
            get { return filtres; }
            set { filtres = value; }
        }

        public BindingList<Filtre> FiltresEvent
        {
            get { return filtresEvent; }
            set { filtresEvent = value; }
        }

        public SiteTreeNode SiteNodeAppelant
        {
            get { return siteNodeAppelant; }
            set { siteNodeAppelant = value; }
        }

        public FiltrerAnimalForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this after the filter lists and SiteNodeAppelant have been set: the animal criteria
        /// are those of the site's herd source.
        /// </summary>
        public void initialiseComposants()
        {
            // A null list is replaced by an empty one, which the Filtres and FiltresEvent getters
            // then return to the caller.
            if (filtres == null)
                filtres = new BindingList<Filtre>();
            if (filtresEvent == null)
                filtresEvent = new BindingList<Filtre>();
            initialiseGrille(dgvFiltres, filtres, ServiceReferenceHelper.ANIMAL_CRITERES(siteNodeAppelant.Site.NomBD));
            initialiseGrille(dgvFiltresEvent, filtresEvent, new Evenement().getCriteres());
        }

        private void initialiseGrille(MetroGrid grille, BindingList<Filtre> liste, List<Critere> criteres)
        {
            // Columns are defined by hand: 0 criterion, 1 operator, 2 value, the indices that
            // dgv_CellBeginEdit relies on.
            grille.AutoGenerateColumns = false;
            grille.DataSource = liste;

            DataGridViewComboBoxColumn cbColonne = new DataGridViewComboBoxColumn();
            cbColonne.CellTemplate = new CelluleCombo();
            foreach (Critere c in criteres)
                cbColonne.Items.Add(c);
            cbColonne.HeaderText = "Colonne";
            cbColonne.DataPropertyName = "Critere";
            cbColonne.DisplayMember = "Libelle";
            // With ValueMember Self, the cell value is the Critere object itself, so the bound
            // Critere property receives the object rather than a code.
            cbColonne.ValueMember = "Self";
            cbColonne.Width = 220;

            // The column lists every operator so that any operator already stored on a bound filter
            // can be displayed; each row is narrowed to the operators of its criterion on edit.
            DataGridViewComboBoxColumn cbOperation = new DataGridViewComboBoxColumn();
            cbOperation.CellTemplate = new CelluleCombo();
            OperateurDAO operateurDAO = new OperateurDAO();
            foreach (Operateur operateur in operateurDAO.getListe().Concat(operateurDAO.getSupEtInf()))
                cbOperation.Items.Add(operateur);
            cbOperation.HeaderText = "Opération";
            cbOperation.DataPropertyName = "Operateur";
            cbOperation.DisplayMember = "Libelle";
            cbOperation.ValueMember = "Self";
            cbOperation.Width = 160;

            DataGridViewTextBoxColumn txtValeur = new DataGridViewTextBoxColumn();
            txtValeur.HeaderText = "Valeur";
            txtValeur.DataPropertyName = "Valeur";
            txtValeur.Width = 220;

            grille.Columns.Add(cbColonne);
            grille.Columns.Add(cbOperation);
            grille.Columns.Add(txtValeur);
        }

        private void btnAjouterFiltre_Click(object sender, EventArgs e)
        {
            // A new row has an empty value but no criterion or operator, so validation rejects it
            // until both are chosen.
            filtres.Add(new Filtre { Valeur = "" });
        }

        private void btnSupprimerFiltre_Click(object sender, EventArgs e)
        {
            // MultiSelect is off in nouvelleGrille, so this removes at most one row.
            foreach (DataGridViewRow ligne in dgvFiltres.SelectedRows)
                filtres.Remove((Filtre)ligne.DataBoundItem);
        }

        private void btnAjouterFiltreEvent_Click(object sender, EventArgs e)
        {
            filtresEvent.Add(new Filtre { Valeur = "" });
        }

        private void btnSupprimerFiltreEvent_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow ligne in dgvFiltresEvent.SelectedRows)
                filtresEvent.Remove((Filtre)ligne.DataBoundItem);
        }

        private void UeClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// message déclenché par le clic sur le bouton Appliquer
        /// </summary>
        private void UeAppliquerFiltre(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited, so validation and the node both
            // see its value.
            dgvFiltres.EndEdit();
            dgvFiltresEvent.EndEdit();
            if (validation())
            {
                Cursor.Current = Cursors.WaitCursor;
                // ToList hands the node copies, so later edits in this dialog reach the node only
                // through another Appliquer.
                siteNodeAppelant.Filtres = filtres.ToList();
                siteNodeAppelant.FiltresEvent = filtresEvent.ToList();
                // The node is asked to filter its animals, then to recompute its nodes, reload its
                // list and expand, in that order.
                siteNodeAppelant.AnimauxWithFilter(true);
                siteNodeAppelant.reCaculNodes();
                siteNodeAppelant.chargementLV();
                siteNodeAppelant.Expand();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Every row needs a criterion, an operator and a value; a date is written jj/mm/aaaa (the
        /// animal criteria whose code starts with DATE_, the event criterion Date).
        /// </summary>
        private Boolean validation()
        {
            errorProviderForm.Clear();
            // The event list is always checked as well, because its call is the left operand of
            // &&. All errors go to btnAppliquer, which holds a single message, so the last bad row
            // reported wins, with event rows coming after animal rows.
            Boolean isValid = validation(filtres, "Animal", c => c.StartsWith("DATE_"));
            return validation(filtresEvent, "Evènement", c => c.Equals("Date")) && isValid;
        }

        private Boolean validation(IList<Filtre> liste, string nomListe, Func<string, bool> isDate)
        {
            Boolean isValid = true;
            int rowIndex = 0;
            foreach (Filtre filtreCourant in liste)
            {
                // Rows are numbered from 1: an incomplete third row reports numéro 3.
                rowIndex++;
                // A row is complete when it has a criterion, an operator and a value; the date
                // pattern from Constantes.FORMAT_DATE is tested only on complete rows.
                if (filtreCourant.Critere == null || filtreCourant.Operateur == null || filtreCourant.Valeur == null)
                {
                    errorProviderForm.SetError(btnAppliquer, "La ligne de filtre " + nomListe + " numéro " + rowIndex + " n'est pas correcte");
                    isValid = false;
                }
                else if (isDate(filtreCourant.Critere.Code) && !new Regex(Constantes.FORMAT_DATE).IsMatch(filtreCourant.Valeur))
                {
                    errorProviderForm.SetError(btnAppliquer, "La date n'est pas au format jj/mm/aaaa");
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// The operator cell offers the operators of its row's criterion: greater/lower for dates
        /// and numbers, equal/different for the event type and validation, the others otherwise.
        /// </summary>
        private void dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView grille = (DataGridView)sender;
            // Only the operator column, index 1, is narrowed; other cells edit normally.
            if (e.ColumnIndex != 1)
                return;
            Critere critere = (Critere)grille[0, e.RowIndex].Value;
            if (critere == null)
            {
                // Without a criterion the edit is cancelled, so an operator can only be picked
                // after the criterion.
                e.Cancel = true;
                return;
            }
            DataGridViewComboBoxCell comboCell = (DataGridViewComboBoxCell)grille[1, e.RowIndex];
            // The cell's own Items replace the column's full list for this row only. They are
            // refilled at every edit, so a changed criterion is taken into account the next time;
            // for example, a code starting with DATE_ or INT_, or the code Date, offers only
            // getSupEtInf.
            comboCell.Items.Clear();
            OperateurDAO operateurDAO = new OperateurDAO();
            IEnumerable<Operateur> operateurs;
            if (critere.Code.StartsWith("DATE_") || critere.Code.StartsWith("INT_") || critere.Code.Equals("Date"))
                operateurs = operateurDAO.getSupEtInf();
            else if (critere.Code.Equals("Type") || critere.Code.Equals("Valide"))
                operateurs = operateurDAO.getListe().Where(o => o.Code == Operateur.EGAL || o.Code == Operateur.DIFFERENT);
            else
                operateurs = operateurDAO.getListe();
            foreach (Operateur operateur in operateurs)
                comboCell.Items.Add(operateur);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private MetroGrid nouvelleGrille(string nom)
        {
            MetroGrid grille = new MetroGrid();
            // The grid's own new-row line is off, so rows come only from the Ajouter buttons.
            grille.AllowUserToAddRows = false;
            grille.AllowUserToResizeRows = false;
            grille.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // EditOnEnter begins editing as soon as a cell is entered, which raises CellBeginEdit
            // for the operator cell at once.
            grille.EditMode = DataGridViewEditMode.EditOnEnter;
            grille.Location = new Point(12, 12);
            grille.MultiSelect = false;
            grille.Name = nom;
            grille.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grille.Size = new Size(682, 150);
            // Both grids share this handler, which finds its grid through sender.
            grille.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgv_CellBeginEdit);
            return grille;
        }

        private MetroTextBox.MetroTextButton nouveauBouton(string nom, string texte, Point position, EventHandler clic)
        {
            MetroTextBox.MetroTextButton bouton = new MetroTextBox.MetroTextButton();
            bouton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            bouton.Location = position;
            bouton.Name = nom;
            bouton.Size = new Size(75, 23);
            bouton.Text = texte;
            bouton.UseSelectable = true;
            bouton.Click += clic;
            return bouton;
        }

        /// <summary>
        /// Built in code with the two helpers. Each grid and its button pair share positions with
        /// the other tab's because each sits on its own tab page. Appliquer and Fermer sit outside
        /// the tabs and are anchored bottom-right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.errorProviderForm = new ErrorProvider(this.components);
            this.errorProviderForm.ContainerControl = this;
            this.dgvFiltres = nouvelleGrille("dgvFiltres");
            this.dgvFiltresEvent = nouvelleGrille("dgvFiltresEvent");
            this.btnAjouterFiltre = nouveauBouton("btnAjouterFiltre", "Ajouter", new Point(12, 168), this.btnAjouterFiltre_Click);
            this.btnSupprimerFiltre = nouveauBouton("btnSupprimerFiltre", "Supprimer", new Point(93, 168), this.btnSupprimerFiltre_Click);
            this.btnAjouterFiltreEvent = nouveauBouton("btnAjouterFiltreEvent", "Ajouter", new Point(12, 168), this.btnAjouterFiltreEvent_Click);
            this.btnSupprimerFiltreEvent = nouveauBouton("btnSupprimerFiltreEvent", "Supprimer", new Point(93, 168), this.btnSupprimerFiltreEvent_Click);
            this.btnAppliquer = nouveauBouton("btnAppliquer", "Appliquer", new Point(576, 313), this.UeAppliquerFiltre);
            this.btnFermer = nouveauBouton("btnFermer", "Fermer", new Point(659, 313), this.UeClick);
            this.btnAppliquer.Anchor = this.btnFermer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.tabPage1 = new MetroTabPage();
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Animal";
            this.tabPage1.Controls.Add(this.dgvFiltres);
            this.tabPage1.Controls.Add(this.btnAjouterFiltre);
            this.tabPage1.Controls.Add(this.btnSupprimerFiltre);
            this.tabPage2 = new MetroTabPage();
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Evènement";
            this.tabPage2.Controls.Add(this.dgvFiltresEvent);
            this.tabPage2.Controls.Add(this.btnAjouterFiltreEvent);
            this.tabPage2.Controls.Add(this.btnSupprimerFiltreEvent);

            this.tabControl1 = new MetroTabControl();
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(5, 63);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new Size(710, 244);
            this.tabControl1.UseSelectable = true;

            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new Size(750, 347);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnAppliquer);
            this.Controls.Add(this.btnFermer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FiltrerAnimalForm";
            this.Resizable = false;
            this.Text = "Filtrer les animaux";
        }
    }
}

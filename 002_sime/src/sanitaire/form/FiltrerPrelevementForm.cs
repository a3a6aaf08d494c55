/*
 * Lets the user edit a site node's sample filter rows in a three-column grid and hands them back
 * to that node. initialiseComposants must run once, after the list and the node are set. It builds
 * the criterion choices from fixed codes plus the location elements of the site's species. It then
 * swaps each row's criterion and operator for the equal object among the choices, and binds the
 * grid to the shared BindingList. Ajouter and Supprimer edit that list directly, the value cell
 * switches between free text and a True/False list as the criterion changes, and Appliquer checks
 * every row before copying the list onto the node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.commun.treeNode;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Edits the sample filter rows of the site node that opened it (criterion, operator, value).
    /// Criteria are the site's location codes ("LOC_" + code), the kind of sample (CHECK_ANIMAL,
    /// CHECK_ELEVAGE, value True/False) and properties of Prelevement; operators are EGAL and
    /// CONTIENT, as SiteTreeNode.BonLivraisonWithFilter applies them. Applying pushes the rows
    /// back to the node and reloads its children.
    /// </summary>
    public class FiltrerPrelevementForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Bound to the grid: adding, removing or editing a row changes this list at once, and the
        /// same Filtre objects reach the node after Appliquer.
        /// </summary>
        private BindingList<Filtre> filtrePrelevements;
        /// <summary>
        /// Must be set before initialiseComposants, which reads its Site, and before Appliquer,
        /// which writes to it.
        /// </summary>
        private SiteTreeNode siteNodeAppelant;

        private DataGridView dgvFiltres;
        private MetroTextBox.MetroTextButton btnAjouter;
        private MetroTextBox.MetroTextButton btnSupprimer;
        private MetroTextBox.MetroTextButton btnAppliquer;
        private MetroTextBox.MetroTextButton btnFermer;
        private ErrorProvider errorProviderForm;
        private IContainer components = null;

        public BindingList<Filtre> FiltrePrelevements
        {
            get { return filtrePrelevements; }
            set { filtrePrelevements = value; }
        }

        public SiteTreeNode SiteNodeAppelant
        {
            get { return siteNodeAppelant; }
            set { siteNodeAppelant = value; }
        }

        public FiltrerPrelevementForm()
        {
            InitializeComponent();
        }

        private static Critere critere(string code, string libelle)
        {
            Critere c = new Critere();
            c.Code = code;
            c.Libelle = libelle;
            return c;
        }

        /// <summary>
        /// Call after FiltrePrelevements and SiteNodeAppelant are set.
        /// </summary>
        public void initialiseComposants()
        {
            if (filtrePrelevements == null)
                filtrePrelevements = new BindingList<Filtre>();

            List<Critere> criteres = new List<Critere>();
            criteres.Add(critere("CHECK_ANIMAL", "Prélèvements sur animaux"));
            criteres.Add(critere("CHECK_ELEVAGE", "Prélèvements d'élevage"));
            ListeDAO listeDAO = new ListeDAO();
            Site site = siteNodeAppelant.Site;
            // Location choices follow the site's species; when no such list comes back, no LOC_
            // criteria are offered.
            Liste localisations = listeDAO.getListeByCodeEtEspece(ListeDAO.LOCALISATION, site.Espece);
            if (localisations != null)
                foreach (Element element in listeDAO.getElementsByListe(localisations))
                    criteres.Add(critere("LOC_" + element.Code, element.Libelle));
            criteres.Add(critere("Numero_origine", "Numéro animal"));
            criteres.Add(critere("NumEchantillon", "Numéro d'échantillon"));
            criteres.Add(critere("NumDAP", "Numéro DAP"));
            criteres.Add(critere("NumINUAV", "Numéro INUAV"));
            criteres.Add(critere("EventRefLibelle", "Evènement"));
            criteres.Add(critere("ClassePrelevLibelle", "Classe de prélèvement"));
            criteres.Add(critere("TypePrelevLibelle", "Type de prélèvement"));
            criteres.Add(critere("RefRapport", "Référence du rapport"));
            // A row read back from the node holds its own Critere object: the list's equal one is
            // put in its place so the combo shows it.
            foreach (Filtre f in filtrePrelevements)
                if (f.Critere != null)
                    f.Critere = criteres.FirstOrDefault(c => c.Code == f.Critere.Code) ?? f.Critere;

            DataGridViewComboBoxColumn cbColonne = new DataGridViewComboBoxColumn();
            cbColonne.CellTemplate = new CelluleCombo();
            foreach (Critere c in criteres)
                cbColonne.Items.Add(c);
            // A saved criterion whose code matches none of the choices, such as a location no
            // longer listed, is added as an extra item so the combo cell can still show that row's
            // value.
            foreach (Filtre f in filtrePrelevements)
                if (f.Critere != null && !cbColonne.Items.Contains(f.Critere))
                    cbColonne.Items.Add(f.Critere);
            cbColonne.HeaderText = "Colonne";
            cbColonne.DataPropertyName = "Critere";
            cbColonne.DisplayMember = "Libelle";
            // Each item's Self member is read as the cell value, so the bound Critere has to be
            // one of the item objects, which the replacement above and the extra items ensure.
            cbColonne.ValueMember = "Self";
            cbColonne.Width = 220;

            DataGridViewComboBoxColumn cbOperation = new DataGridViewComboBoxColumn();
            cbOperation.CellTemplate = new CelluleCombo();
            // Only EGAL and CONTIENT are offered; a row whose operator has another code keeps its
            // own object.
            List<Operateur> operateurs = new OperateurDAO().getListe().Where(o => o.Code == "EGAL" || o.Code == "CONTIENT").ToList();
            foreach (Filtre f in filtrePrelevements)
                if (f.Operateur != null)
                    f.Operateur = operateurs.FirstOrDefault(o => o.Code == f.Operateur.Code) ?? f.Operateur;
            foreach (Operateur o in operateurs)
                cbOperation.Items.Add(o);
            cbOperation.HeaderText = "Opération";
            cbOperation.DataPropertyName = "Operateur";
            cbOperation.DisplayMember = "Libelle";
            cbOperation.ValueMember = "Self";
            cbOperation.Width = 120;

            DataGridViewTextBoxColumn txtValeur = new DataGridViewTextBoxColumn();
            txtValeur.HeaderText = "Valeur";
            txtValeur.DataPropertyName = "Valeur";
            txtValeur.Width = 200;

            // Set before DataSource so the grid shows only the three columns built here instead of
            // one per Filtre property.
            dgvFiltres.AutoGenerateColumns = false;
            dgvFiltres.Columns.Add(cbColonne);
            dgvFiltres.Columns.Add(cbOperation);
            dgvFiltres.Columns.Add(txtValeur);
            dgvFiltres.DataSource = filtrePrelevements;
        }

        private void btnAjouter_Click(object sender, EventArgs e)
        {
            Filtre filtre = new Filtre();
            // Starts with an empty value rather than null; validation still refuses the row until
            // it has a criterion, an operator and a value.
            filtre.Valeur = "";
            filtrePrelevements.Add(filtre);
        }

        private void btnSupprimer_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most the one selected row is removed; removing it from the
            // BindingList also removes it from the grid.
            foreach (DataGridViewRow ligne in dgvFiltres.SelectedRows)
                filtrePrelevements.Remove((Filtre)ligne.DataBoundItem);
        }

        /// <summary>
        /// A row needs a criterion, an operator and a value; the sample kind rows take True or
        /// False.
        /// </summary>
        private bool validation()
        {
            // Every row is checked, even after a failure. Each error replaces the previous one on
            // btnAppliquer, so only the last bad row is named: with row 2 empty and row 3 holding
            // Oui for a CHECK_ criterion, the message speaks of row 3 and false is returned. Rows
            // count from 1.
            bool valide = true;
            errorProviderForm.Clear();
            int rowIndex = 0;
            foreach (Filtre filtre in filtrePrelevements)
            {
                rowIndex++;
                if (filtre.Critere == null || filtre.Operateur == null || filtre.Valeur == null || filtre.Valeur.Trim() == "")
                {
                    errorProviderForm.SetError(btnAppliquer, "La ligne de filtre numéro " + rowIndex + " n'est pas correcte");
                    valide = false;
                }
                else if (filtre.Critere.Code.StartsWith("CHECK_") && filtre.Valeur != "True" && filtre.Valeur != "False")
                {
                    errorProviderForm.SetError(btnAppliquer, "La ligne de filtre numéro " + rowIndex + " attend True ou False");
                    valide = false;
                }
            }
            return valide;
        }

        private void btnAppliquer_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited into its Filtre first; otherwise the last typed value
            // would be missing from validation and from what the node receives.
            dgvFiltres.EndEdit();
            if (validation())
            {
                // ToList gives the node its own list, so rows later added or removed in the form
                // do not reach the node until the next Appliquer; the Filtre objects themselves
                // are shared.
                siteNodeAppelant.FiltrePrelevements = filtrePrelevements.ToList();
                FormHelper.RechargerFils(siteNodeAppelant);
            }
        }

        /// <summary>
        /// The value cell of a sample kind row is a True/False list; other rows take free text.
        /// </summary>
        private void dgvFiltres_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex != 2)
                return;
            // Column 0 holds the row's Critere, null while no criterion is chosen.
            Critere c = (Critere)dgvFiltres[0, e.RowIndex].Value;
            if (c != null && c.Code.StartsWith("CHECK_") && !(dgvFiltres[2, e.RowIndex] is DataGridViewComboBoxCell))
            {
                DataGridViewComboBoxCell cbValeur = new CelluleCombo();
                cbValeur.Items.Add("True");
                cbValeur.Items.Add("False");
                // The value is cleared before the cell is swapped so a free-text value, which is
                // neither True nor False, is not carried into the list cell.
                dgvFiltres[2, e.RowIndex].Value = null;
                dgvFiltres[2, e.RowIndex] = cbValeur;
            }
            else if ((c == null || !c.Code.StartsWith("CHECK_")) && dgvFiltres[2, e.RowIndex] is DataGridViewComboBoxCell)
            {
                // Back to a text cell when the criterion is cleared or is not a CHECK_ one.
                dgvFiltres[2, e.RowIndex] = new DataGridViewTextBoxCell();
            }
        }

        private void btnFermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AllowUserToAddRows is off, so rows come only from Ajouter. EditOnEnter puts a cell in
        /// edit mode, and so raises CellBeginEdit, as soon as it is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dgvFiltres = new DataGridView();
            this.btnAjouter = new MetroTextBox.MetroTextButton();
            this.btnSupprimer = new MetroTextBox.MetroTextButton();
            this.btnAppliquer = new MetroTextBox.MetroTextButton();
            this.btnFermer = new MetroTextBox.MetroTextButton();
            this.errorProviderForm = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.dgvFiltres)).BeginInit();
            ((ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.SuspendLayout();

            this.dgvFiltres.AllowUserToAddRows = false;
            this.dgvFiltres.MultiSelect = false;
            this.dgvFiltres.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvFiltres.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvFiltres.Location = new System.Drawing.Point(23, 70);
            this.dgvFiltres.Size = new System.Drawing.Size(600, 180);
            this.dgvFiltres.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvFiltres_CellBeginEdit);
            this.btnAjouter.Text = "Ajouter";
            this.btnAjouter.Location = new System.Drawing.Point(633, 70);
            this.btnAjouter.Size = new System.Drawing.Size(90, 27);
            this.btnAjouter.Click += new EventHandler(this.btnAjouter_Click);
            this.btnSupprimer.Text = "Supprimer";
            this.btnSupprimer.Location = new System.Drawing.Point(633, 105);
            this.btnSupprimer.Size = new System.Drawing.Size(90, 27);
            this.btnSupprimer.Click += new EventHandler(this.btnSupprimer_Click);
            this.btnAppliquer.Text = "Appliquer";
            this.btnAppliquer.Location = new System.Drawing.Point(423, 265);
            this.btnAppliquer.Size = new System.Drawing.Size(90, 27);
            this.btnAppliquer.Click += new EventHandler(this.btnAppliquer_Click);
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Location = new System.Drawing.Point(533, 265);
            this.btnFermer.Size = new System.Drawing.Size(90, 27);
            this.btnFermer.Click += new EventHandler(this.btnFermer_Click);
            this.errorProviderForm.ContainerControl = this;

            this.ClientSize = new System.Drawing.Size(750, 310);
            this.Controls.Add(this.dgvFiltres);
            this.Controls.Add(this.btnAjouter);
            this.Controls.Add(this.btnSupprimer);
            this.Controls.Add(this.btnAppliquer);
            this.Controls.Add(this.btnFermer);
            this.Name = "FiltrerPrelevementForm";
            this.Resizable = false;
            this.Text = "Filtrer les prélèvements";
            ((ISupportInitialize)(this.dgvFiltres)).EndInit();
            ((ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * A Metro-styled dialog where the user builds product filter rows (criterion, operator, value) in
 * a grid bound to a BindingList<Filtre>, then passes them to the calling pharmacy tree node. The
 * caller sets PharmacieNodeAppelant, FiltresProduits and TvName, then calls initialiseComposants,
 * which binds the grid and builds its three columns. When an operator cell starts editing,
 * CellBeginEdit narrows that cell's operators to the row's criterion and swaps the row's value
 * cell between a text cell and a combo of families or exit codes. Appliquer validates every row
 * and, if all pass, gives the node a new list of the filters, then calls its ProduitsWithFilter,
 * refreshProduits with TvName, and Expand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NHibernate;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.sanitaire.dao;
using sime.sanitaire.business;
using sime.sanitaire.treeNode;
using MetroFramework.Controls;

namespace sime.sanitaire.form
{
    public class FiltrerProduitForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// liste des filtres
        /// </summary>
        private BindingList<Filtre> filtresProduits;
        /// <summary>
        /// Must be set before Appliquer succeeds, since UeAppliquerFiltre writes to it and calls it
        /// without a null check.
        /// </summary>
        private PharmacieTreeNode pharmacieNodeAppelant;
        /// <summary>
        /// Passed unchanged to refreshProduits on the calling node.
        /// </summary>
        string tvName;

        private MetroTextBox.MetroTextButton btnFermer;
        private MetroTextBox.MetroTextButton btnAppliquer;
        private ErrorProvider errorProviderForm;
        private MetroTabControl tabControl1;
        private MetroTabPage tabPage2;
        private MetroTextBox.MetroTextButton btnSupprimerFiltreEvent;
        private MetroTextBox.MetroTextButton btnAjouterFiltreEvent;
        private MetroGrid dgvFiltresProduits;
        private MetroLabel label2;
        private IContainer components = null;

        public PharmacieTreeNode PharmacieNodeAppelant
        {
            get { return pharmacieNodeAppelant; }
            set { pharmacieNodeAppelant = value; }
        }
        public BindingList<Filtre> FiltresProduits
        {
            get { return filtresProduits; }
            set { filtresProduits = value; }
        }
        public string TvName
        {
            get { return tvName; }
            set { tvName = value; }
        }
        public FiltrerProduitForm()
        {
            InitializeComponent();
        }

        private void UeClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Call once, after FiltresProduits is set, because each call adds three more columns to
        /// the grid.
        /// </summary>
        public void initialiseComposants()
        {
            initialiseFiltreEvenement();
        }

        private void initialiseFiltreEvenement()
        {
            // Only the three columns built below appear. Their DataPropertyName values bind them
            // to Filtre.Critere, Filtre.Operateur and Filtre.Valeur.
            dgvFiltresProduits.AutoGenerateColumns = false;
            dgvFiltresProduits.DataSource = filtresProduits;

            DataGridViewComboBoxColumn cbColonne = new DataGridViewComboBoxColumn();
            cbColonne.CellTemplate = new CelluleCombo();

            Produit produit = new Produit();
            List<Critere> criteres = produit.getCriteres();
            // The column list holds every criterion from a new Produit, so any Critere stored in a
            // preloaded filter can be shown.
            foreach (Critere c in criteres)
                cbColonne.Items.Add(c);
            cbColonne.HeaderText = "Colonne";
            cbColonne.DataPropertyName = "Critere";
            cbColonne.AutoComplete = false;
            cbColonne.DisplayMember = "Libelle";
            // With ValueMember "Self", the cell value is the item object itself, which matches the
            // Critere property and the cast in the single-row check below.
            cbColonne.ValueMember = "Self";
            cbColonne.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

            DataGridViewComboBoxColumn cbOperation = new DataGridViewComboBoxColumn();
            cbOperation.CellTemplate = new CelluleCombo();

            OperateurDAO operateurDAO = new OperateurDAO();
            
            // The column gets both operator lists, so any stored operator can be displayed before
            // CellBeginEdit narrows a single cell's items.
            foreach (Operateur operateur in operateurDAO.getListe())
            {
                cbOperation.Items.Add(operateur);
            }

            foreach (Operateur operateur in operateurDAO.getSupEtInf())
            {
                cbOperation.Items.Add(operateur);
            }


            cbOperation.HeaderText = "Opération";
            cbOperation.DataPropertyName = "Operateur";
            cbOperation.AutoComplete = false;
            cbOperation.DisplayMember = "Libelle";
            cbOperation.ValueMember = "Self";
            cbOperation.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

            DataGridViewTextBoxColumn txtValeur = new DataGridViewTextBoxColumn();
            txtValeur.Name = "Valeur";
            txtValeur.DataPropertyName = "Valeur";
            txtValeur.ReadOnly = false;
            txtValeur.Width = 200;

            // The order fixes the indexes used elsewhere: 0 is the criterion, 1 the operator and 2
            // the value.
            dgvFiltresProduits.Columns.Add(cbColonne);
            dgvFiltresProduits.Columns.Add(cbOperation);
            dgvFiltresProduits.Columns.Add(txtValeur);

            // Only runs when exactly one filter was preloaded and its criterion is CodeSortie.
            if (dgvFiltresProduits.RowCount == 1)
            {
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgvFiltresProduits[0, 0];
                Critere critere = (Critere)cell.Value;
                if (critere.Code.Equals("CodeSortie"))
                {
                    // Concatenating "" turns the cell value into a string, and a null value
                    // becomes an empty string.
                    ProduitSortieCode produitSortieCodeDC = ProduitSortieCodeDAO.getProduitSortieCodeeByCode(dgvFiltresProduits[2,0].Value + "");
                    if (produitSortieCodeDC != null)
                    {
                        // Moving to the operator cell and starting an edit raises CellBeginEdit
                        // for row 0. That swaps the value cell for the CodeSortie combo (value member
                        // Code) before the object's code is put into it.
                        dgvFiltresProduits.CurrentCell = dgvFiltresProduits[1,0];
                        dgvFiltresProduits.BeginEdit(true);
                        dgvFiltresProduits[2, 0].Value = produitSortieCodeDC.Code;
                        // The code is also written directly to the bound Filtre, so the list
                        // handed to the node carries it.
                        filtresProduits[0].Valeur = produitSortieCodeDC.Code;
                    }
                }
            }

        }

        /// <summary>
        /// The list is created on the first add, and DataSource is set again so the grid binds to
        /// that new list.
        /// </summary>
        private void btnAjouterFiltreEvent_Click(object sender, EventArgs e)
        {
            Filtre filtre = new Filtre();
            // Valeur starts as an empty string, not null, so the row passes validation's null
            // check until a Date or Quantite criterion rejects the blank.
            filtre.Valeur = "";
            if (filtresProduits == null)
                filtresProduits = new BindingList<Filtre>();
            filtresProduits.Add(filtre);
            dgvFiltresProduits.DataSource = filtresProduits;
            dgvFiltresProduits.Refresh();
        }

        private void btnSupprimerFiltreEvent_Click(object sender, EventArgs e)
        {
            // With MultiSelect off and FullRowSelect, this loop removes at most one filter.
            foreach (DataGridViewRow ligneSelectionnee in dgvFiltresProduits.SelectedRows)
            {
                Filtre filtreSelectionne = (Filtre)ligneSelectionnee.DataBoundItem;
                filtresProduits.Remove(filtreSelectionne);
            }
            dgvFiltresProduits.DataSource = filtresProduits;
            dgvFiltresProduits.Refresh();
        }

        /// <summary>
        /// message déclenché par le clic sur le bouton Appliquer
        /// </summary>
        private void UeAppliquerFiltre(object sender, EventArgs e)
        {
            if (validation() == true)
            {
                // A null list becomes an empty list, so the node receives no filters rather than
                // null.
                pharmacieNodeAppelant.FiltresProduits = filtresProduits == null ? new List<Filtre>() : filtresProduits.ToList();
                pharmacieNodeAppelant.ProduitsWithFilter();
                pharmacieNodeAppelant.refreshProduits(tvName);
                pharmacieNodeAppelant.Expand();
            }
        }

        /// <summary>
        /// Every row is checked and the result is false if any row fails. All messages go to
        /// btnAppliquer, and each SetError replaces the last, so only the last failing row's
        /// message shows. Example: row 2 is incomplete and row 4 has the date 2024-01-05; the user
        /// sees the date-format message.
        /// </summary>
        private Boolean validation()
        {
            Boolean isValid = true;
            errorProviderForm.Clear();

            int rowIndex = 0;
            if (filtresProduits != null)
            {
                foreach (Filtre filtreCourant in filtresProduits)
                {
                    // Rows are numbered from 1 in the message.
                    rowIndex++;
                    if (filtreCourant.Critere == null || filtreCourant.Operateur == null || filtreCourant.Valeur == null)
                    {
                        errorProviderForm.SetError(btnAppliquer, "La ligne de filtre numéro " + rowIndex + " n'est pas correcte");
                        isValid = false;
                    }
                    else if (filtreCourant.Critere.Code.Equals("Date"))
                    {
                        Regex regexCode = new Regex(Constantes.FORMAT_DATE);
                        // A Date value must be non-blank and match Constantes.FORMAT_DATE.
                        if (filtreCourant.Valeur == null || filtreCourant.Valeur.Trim().Equals("") || regexCode.IsMatch(filtreCourant.Valeur) == false)
                        {
                            errorProviderForm.SetError(btnAppliquer, "La date n'est pas au format jj/mm/aaaa");
                            isValid = false;
                        }
                    }
                    else if (filtreCourant.Critere.Code.Equals("Quantite"))
                    {
                        try
                        {
                            // Only parsability matters and the result is discarded. For example,
                            // "12" passes, while "12a" or "" raises FormatException and fails.
                            Convert.ToInt32(filtreCourant.Valeur);
                        }
                        catch (FormatException)
                        {
                            errorProviderForm.SetError(btnAppliquer, "Vous devez rentrer un nombre");
                            isValid = false;
                        }
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Runs for any cell that starts editing, but acts only on the operator column. With
        /// EditOnEnter, that happens as soon as the cell is entered.
        /// </summary>
        private void dgvFiltresEvent_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewCell selected = dgvFiltresProduits.CurrentCell;
            if (selected.ColumnIndex == 1)
            {
                DataGridViewComboBoxCell comboCell = (DataGridViewComboBoxCell)selected;
                // Items are rebuilt on every edit so they follow the current criterion of this
                // row.
                comboCell.Items.Clear();
                OperateurDAO operateurDAO = new OperateurDAO();
                int selectedIndex = comboCell.RowIndex;
                DataGridViewRow selectedRow = dgvFiltresProduits.Rows[selectedIndex];
                DataGridViewCell cbColonne = selectedRow.Cells[0];
                Critere critere = (Critere)cbColonne.Value;
                if (critere == null)
                {
                    // Editing the operator is refused until a criterion is chosen in column 0.
                    e.Cancel = true;
                    return;
                }

                // Date and Quantite both get the getSupEtInf operators, FamilleProd and CodeSortie
                // get two operators built here, and every other criterion gets getListe.
                if (critere.Code.Equals("Date"))
                {
                    foreach (Operateur operateur in operateurDAO.getSupEtInf())
                    {
                        comboCell.Items.Add(operateur);
                    }
                }
                else if (critere.Code.Equals("FamilleProd") || critere.Code.Equals("CodeSortie"))
                {
                    // These two operators are new objects with codes EGAL and DIFFERENT, not items
                    // loaded through OperateurDAO.
                    Operateur operateur1 = new Operateur();
                    operateur1.Code = "EGAL";
                    operateur1.Libelle = "égal à";
                    comboCell.Items.Add(operateur1);

                    Operateur operateur2 = new Operateur();
                    operateur2.Code = "DIFFERENT";
                    operateur2.Libelle = "différent de";
                    comboCell.Items.Add(operateur2);
                }
                else if (critere.Code.Equals("Quantite"))
                {
                    foreach (Operateur operateur in operateurDAO.getSupEtInf())
                    {
                        comboCell.Items.Add(operateur);
                    }
                }
                else
                {
                    foreach (Operateur operateur in operateurDAO.getListe())
                    {
                        comboCell.Items.Add(operateur);
                    }
                }

                if (critere.Code.Equals("FamilleProd"))
                {
                    // The old value is cleared before the cell is swapped only when it is not
                    // among the combo's items, as a value typed for another criterion may not be.
                    // A family already chosen stays.
                    DataGridViewComboBoxCell cbFamilleProd = new CelluleCombo();
                    FamilleProdDAO familleProdDAO = new FamilleProdDAO();
                    List<FamilleProd> familleProds = familleProdDAO.getFamillesProd();
                    if (!familleProds.Any(f => f.Code.Equals(dgvFiltresProduits[2, selectedIndex].Value))) dgvFiltresProduits[2, selectedIndex].Value = null;
                    cbFamilleProd.DataSource = null;
                    // DataSource is cleared first, then bound to the list loaded on this edit.
                    cbFamilleProd.DataSource = familleProds;
                    cbFamilleProd.ValueMember = "Code";
                    cbFamilleProd.DisplayMember = "Libelle";
                    // Assigning a new cell replaces the value cell of this row only; the column
                    // stays a text box column for the other rows.
                    dgvFiltresProduits[2, selectedIndex] = cbFamilleProd;
                }
                else if (critere.Code.Equals("CodeSortie"))
                {
                    // Exit codes come from the static ProduitSortieCodeDAO.getListe. As with
                    // families, the value member is Code and the shown text is Libelle.
                    DataGridViewComboBoxCell cbProduitSortieCode = new CelluleCombo();
                    List<ProduitSortieCode> produitSortieCodes = ProduitSortieCodeDAO.getListe();
                    if (!produitSortieCodes.Any(c => c.Code.Equals(dgvFiltresProduits[2, selectedIndex].Value))) dgvFiltresProduits[2, selectedIndex].Value = null;
                    cbProduitSortieCode.DataSource = null;
                    cbProduitSortieCode.DataSource = produitSortieCodes;   
                    cbProduitSortieCode.ValueMember = "Code";
                    cbProduitSortieCode.DisplayMember = "Libelle";
                    dgvFiltresProduits[2, selectedIndex] = cbProduitSortieCode;
                }
                else
                {
                    // Every other criterion gets a plain text cell for free input.
                    DataGridViewTextBoxCell txtValeur = new DataGridViewTextBoxCell();
                    dgvFiltresProduits[2, selectedIndex] = txtValeur;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds errorProviderForm.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. AllowUserToAddRows is false, so rows come only
        /// from the Ajouter button, and FullRowSelect with MultiSelect off limits Supprimer to one
        /// row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FiltrerProduitForm));
            this.btnFermer = new MetroTextBox.MetroTextButton();
            this.btnAppliquer = new MetroTextBox.MetroTextButton();
            this.errorProviderForm = new ErrorProvider(this.components);
            this.tabPage2 = new MetroTabPage();
            this.btnSupprimerFiltreEvent = new MetroTextBox.MetroTextButton();
            this.btnAjouterFiltreEvent = new MetroTextBox.MetroTextButton();
            this.dgvFiltresProduits = new MetroGrid();
            this.label2 = new MetroLabel();
            this.tabControl1 = new MetroTabControl();
            ((ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((ISupportInitialize)(this.dgvFiltresProduits)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnFermer.Image = null;
            this.btnFermer.Location = new Point(659, 313);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new Size(75, 23);
            this.btnFermer.TabIndex = 1;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.UseSelectable = true;
            this.btnFermer.UseVisualStyleBackColor = true;
            this.btnFermer.Click += new EventHandler(this.UeClick);
            // 
            // btnAppliquer
            // 
            this.btnAppliquer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAppliquer.Image = null;
            this.btnAppliquer.Location = new Point(576, 313);
            this.btnAppliquer.Name = "btnAppliquer";
            this.btnAppliquer.Size = new Size(75, 23);
            this.btnAppliquer.TabIndex = 2;
            this.btnAppliquer.Text = "Appliquer";
            this.btnAppliquer.UseSelectable = true;
            this.btnAppliquer.UseVisualStyleBackColor = true;
            this.btnAppliquer.Click += new EventHandler(this.UeAppliquerFiltre);
            // 
            // errorProviderForm
            // 
            this.errorProviderForm.ContainerControl = this;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnSupprimerFiltreEvent);
            this.tabPage2.Controls.Add(this.btnAjouterFiltreEvent);
            this.tabPage2.Controls.Add(this.dgvFiltresProduits);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.HorizontalScrollbarBarColor = true;
            this.tabPage2.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage2.HorizontalScrollbarSize = 10;
            this.tabPage2.Location = new Point(4, 38);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(702, 202);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Produit";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.VerticalScrollbarBarColor = true;
            this.tabPage2.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage2.VerticalScrollbarSize = 10;
            // 
            // btnSupprimerFiltreEvent
            // 
            this.btnSupprimerFiltreEvent.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSupprimerFiltreEvent.Image = null;
            this.btnSupprimerFiltreEvent.Location = new Point(93, 173);
            this.btnSupprimerFiltreEvent.Name = "btnSupprimerFiltreEvent";
            this.btnSupprimerFiltreEvent.Size = new Size(75, 23);
            this.btnSupprimerFiltreEvent.TabIndex = 5;
            this.btnSupprimerFiltreEvent.Text = "Supprimer";
            this.btnSupprimerFiltreEvent.UseSelectable = true;
            this.btnSupprimerFiltreEvent.UseVisualStyleBackColor = true;
            this.btnSupprimerFiltreEvent.Click += new EventHandler(this.btnSupprimerFiltreEvent_Click);
            // 
            // btnAjouterFiltreEvent
            // 
            this.btnAjouterFiltreEvent.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAjouterFiltreEvent.Image = null;
            this.btnAjouterFiltreEvent.Location = new Point(12, 173);
            this.btnAjouterFiltreEvent.Name = "btnAjouterFiltreEvent";
            this.btnAjouterFiltreEvent.Size = new Size(75, 23);
            this.btnAjouterFiltreEvent.TabIndex = 4;
            this.btnAjouterFiltreEvent.Text = "Ajouter";
            this.btnAjouterFiltreEvent.UseSelectable = true;
            this.btnAjouterFiltreEvent.UseVisualStyleBackColor = true;
            this.btnAjouterFiltreEvent.Click += new EventHandler(this.btnAjouterFiltreEvent_Click);
            // 
            // dgvFiltresProduits
            // 
            this.dgvFiltresProduits.AllowUserToAddRows = false;
            this.dgvFiltresProduits.AllowUserToResizeRows = false;
            this.dgvFiltresProduits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvFiltresProduits.BackgroundColor = SystemColors.ButtonFace;
            this.dgvFiltresProduits.BorderStyle = BorderStyle.None;
            this.dgvFiltresProduits.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvFiltresProduits.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvFiltresProduits.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFiltresProduits.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(136, 136, 136);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvFiltresProduits.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFiltresProduits.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvFiltresProduits.EnableHeadersVisualStyles = false;
            this.dgvFiltresProduits.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvFiltresProduits.GridColor = Color.FromArgb(255, 255, 255);
            this.dgvFiltresProduits.Location = new Point(12, 24);
            this.dgvFiltresProduits.MultiSelect = false;
            this.dgvFiltresProduits.Name = "dgvFiltresProduits";
            this.dgvFiltresProduits.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvFiltresProduits.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFiltresProduits.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvFiltresProduits.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvFiltresProduits.Size = new Size(682, 142);
            this.dgvFiltresProduits.TabIndex = 1;
            this.dgvFiltresProduits.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvFiltresEvent_CellBeginEdit);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(143, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "Critères sur le produit :";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(5, 63);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(710, 244);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.UseSelectable = true;
            // 
            // FiltrerProduitForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new Size(750, 347);
            this.Controls.Add(this.btnAppliquer);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FiltrerProduitForm";
            this.Resizable = false;
            this.Text = "Filtrer les produits";
            ((ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((ISupportInitialize)(this.dgvFiltresProduits)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Turns one prepared product into a number of vials or boxes placed in a pharmacy of the reference
 * product's site. load fills the pharmacy list and shows Produits. Générer rebuilds the list from
 * its first item, using the typed count and internal reference prefix. Enregistrer commits grid
 * edits and checks that a pharmacy is chosen and that every internal reference is set and unique,
 * both within the list and through ProduitDAO. It then saves each product with the chosen pharmacy
 * and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using draverex;
using MetroFramework.Forms;
using MetroFramework.Controls;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Creates the vials / boxes (Produit) of a reference product in a pharmacy of its site. The
    /// caller puts in Produits one product prepared from the reference (CopieInfosRef); the form
    /// makes as many copies as asked, each with its own internal reference, and saves them.
    /// </summary>
    public class ProduitsFlaconsForm : MetroForm
    {
        private MetroLabel metroLabelPharmacie;
        private MetroComboBox metroComboBoxPharmacie;
        private MetroLabel metroLabelNombre;
        private NumericUpDown numericUpDownNombre;
        private MetroLabel metroLabelRefInterne;
        private MetroTextBox metroTextBoxRefInterne;
        private MetroTextBox.MetroTextButton btnGenerer;
        private DataGridView dataGridViewProduits;
        private MetroTextBox.MetroTextButton btnAnnuler;
        private MetroTextBox.MetroTextButton btnEnregistrer;
        private ErrorProvider errorProviderForm;
        private IContainer components = null;

        private List<Produit> produits = new List<Produit>();

        /// <summary>
        /// The products to create; the first one is the model of the others.
        /// </summary>
        public List<Produit> Produits
        {
            get { return produits; }
            set { produits = value; }
        }

        public ProduitsFlaconsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call after Produits is set: fills the pharmacies of the reference product's site and
        /// shows the products.
        /// </summary>
        public void load()
        {
            // Produits must hold at least one item, or this indexing throws.
            Produit modele = produits[0];
            List<Pharmacie> pharmacies = new List<Pharmacie>();
            if (modele.ProduitRef != null && modele.ProduitRef.Site != null)
                pharmacies = new PharmacieDAO().getPharmacieBySite(modele.ProduitRef.Site) ?? pharmacies;
            metroComboBoxPharmacie.DataSource = pharmacies;
            metroComboBoxPharmacie.DisplayMember = "Nom";
            // A single pharmacy is preselected; when there are several, the user must choose one.
            metroComboBoxPharmacie.SelectedIndex = pharmacies.Count == 1 ? 0 : -1;
            // The count must lie between the control's Minimum of 1 and Maximum of 100, or
            // NumericUpDown throws.
            numericUpDownNombre.Value = produits.Count;
            afficheProduits();
        }

        private void afficheProduits()
        {
            // Clears the grid before binding a new wrapper; this runs each time produits is
            // replaced.
            dataGridViewProduits.DataSource = null;
            dataGridViewProduits.DataSource = new BindingList<Produit>(produits);
        }

        /// <summary>
        /// Makes the list hold the asked number of copies of the model; the internal references
        /// are the typed prefix followed by 1, 2, 3...
        /// </summary>
        private void btnGenerer_Click(object sender, EventArgs e)
        {
            dataGridViewProduits.EndEdit();
            Produit modele = produits[0];
            int nombre = (int)numericUpDownNombre.Value;
            List<Produit> liste = new List<Produit>();
            for (int i = 0; i < nombre; i++)
            {
                // Index 0 reuses the model itself, so the model and its grid edits are kept. Every
                // other product is a fresh copy made by copieInfos, so copies from an earlier
                // Générer, and their edits, are dropped.
                Produit produit = modele;
                if (i > 0)
                {
                    produit = new Produit();
                    produit.copieInfos(modele);
                }
                string prefixe = metroTextBoxRefInterne.Text.Trim();
                if (prefixe != "")
                    produit.RefInterne = nombre == 1 ? prefixe : prefixe + (i + 1);
                liste.Add(produit);
            }
            produits = liste;
            afficheProduits();
        }

        private bool validation()
        {
            bool valid = true;
            errorProviderForm.Clear();
            errorProviderForm.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            // The pharmacy may be null here. The reference checks below still run, so their errors
            // show along with the missing pharmacy.
            Pharmacie pharmacie = (Pharmacie)metroComboBoxPharmacie.SelectedItem;
            if (pharmacie == null)
            {
                errorProviderForm.SetError(metroComboBoxPharmacie, "La pharmacie est obligatoire");
                valid = false;
            }
            List<string> refs = new List<string>();
            ProduitDAO produitDAO = new ProduitDAO();
            foreach (Produit produit in produits)
            {
                // Checking stops at the first product without a reference, so later products are
                // not checked.
                if (produit.RefInterne == null || produit.RefInterne.Trim() == "")
                {
                    errorProviderForm.SetError(dataGridViewProduits, "La référence interne de chaque flacon / boite est obligatoire");
                    valid = false;
                    break;
                }
                // The pharmacy is set on the product before the existence check, which receives
                // the product. This assignment stays even when validation fails.
                produit.Pharmacie = pharmacie;
                // The refs list catches duplicates within the form, and the database check runs
                // only once a pharmacy is chosen. Example: FL1 followed by FL1 fails on the
                // second.
                if (refs.Contains(produit.RefInterne)
                    || (pharmacie != null && produitDAO.isRefInterneExisteDeja(produit, produit.RefInterne, produit.Nom)))
                {
                    errorProviderForm.SetError(dataGridViewProduits, "La référence interne " + produit.RefInterne + " existe déjà");
                    valid = false;
                    break;
                }
                refs.Add(produit.RefInterne);
            }
            if (!valid) errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");
            return valid;
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            // Commits an edit still open in the grid, so validation sees the typed reference.
            dataGridViewProduits.EndEdit();
            if (!validation())
                return;
            Pharmacie pharmacie = (Pharmacie)metroComboBoxPharmacie.SelectedItem;
            ProduitDAO produitDAO = new ProduitDAO();
            foreach (Produit produit in produits)
            {
                produit.Pharmacie = pharmacie;
                DraverexController.ObjetPere = pharmacie;
                produitDAO.save(produit);
            }
            Close();
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a bound text column with a fixed width of 130.
        /// </summary>
        private DataGridViewTextBoxColumn colonne(string propriete, string titre, bool lectureSeule)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = propriete;
            c.HeaderText = titre;
            c.ReadOnly = lectureSeule;
            c.Width = 130;
            return c;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.metroLabelPharmacie = new MetroLabel();
            this.metroComboBoxPharmacie = new MetroComboBox();
            this.metroLabelNombre = new MetroLabel();
            this.numericUpDownNombre = new NumericUpDown();
            this.metroLabelRefInterne = new MetroLabel();
            this.metroTextBoxRefInterne = new MetroTextBox();
            this.btnGenerer = new MetroTextBox.MetroTextButton();
            this.dataGridViewProduits = new DataGridView();
            this.btnAnnuler = new MetroTextBox.MetroTextButton();
            this.btnEnregistrer = new MetroTextBox.MetroTextButton();
            this.errorProviderForm = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.numericUpDownNombre)).BeginInit();
            ((ISupportInitialize)(this.dataGridViewProduits)).BeginInit();
            ((ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.SuspendLayout();

            this.metroLabelPharmacie.Text = "Pharmacie :";
            this.metroLabelPharmacie.Location = new System.Drawing.Point(23, 70);
            this.metroLabelPharmacie.Size = new System.Drawing.Size(170, 20);
            this.metroComboBoxPharmacie.DropDownStyle = ComboBoxStyle.DropDownList;
            this.metroComboBoxPharmacie.Location = new System.Drawing.Point(200, 70);
            this.metroComboBoxPharmacie.Size = new System.Drawing.Size(250, 29);
            this.metroLabelNombre.Text = "Nombre de flacons / boites :";
            this.metroLabelNombre.Location = new System.Drawing.Point(23, 110);
            this.metroLabelNombre.Size = new System.Drawing.Size(170, 20);
            this.numericUpDownNombre.Location = new System.Drawing.Point(200, 110);
            this.numericUpDownNombre.Size = new System.Drawing.Size(60, 23);
            this.numericUpDownNombre.Minimum = 1;
            this.numericUpDownNombre.Maximum = 100;
            this.metroLabelRefInterne.Text = "Référence interne :";
            this.metroLabelRefInterne.Location = new System.Drawing.Point(23, 145);
            this.metroLabelRefInterne.Size = new System.Drawing.Size(170, 20);
            this.metroTextBoxRefInterne.Location = new System.Drawing.Point(200, 145);
            this.metroTextBoxRefInterne.Size = new System.Drawing.Size(120, 23);
            this.btnGenerer.Text = "Générer";
            this.btnGenerer.Location = new System.Drawing.Point(340, 143);
            this.btnGenerer.Size = new System.Drawing.Size(110, 27);
            this.btnGenerer.Click += new EventHandler(this.btnGenerer_Click);
            this.dataGridViewProduits.AutoGenerateColumns = false;
            this.dataGridViewProduits.AllowUserToAddRows = false;
            this.dataGridViewProduits.AllowUserToDeleteRows = false;
            this.dataGridViewProduits.Columns.Add(colonne("RefInterne", "Référence interne", false));
            this.dataGridViewProduits.Columns.Add(colonne("Nom", "Nom", true));
            this.dataGridViewProduits.Columns.Add(colonne("NumLotFabric", "Num. lot de fabrication", false));
            this.dataGridViewProduits.Columns.Add(colonne("Quantite", "Quantité", false));
            this.dataGridViewProduits.Columns.Add(colonne("DatePeremption", "Date péremption", false));
            this.dataGridViewProduits.Location = new System.Drawing.Point(23, 185);
            this.dataGridViewProduits.Size = new System.Drawing.Size(700, 250);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Location = new System.Drawing.Point(500, 450);
            this.btnEnregistrer.Size = new System.Drawing.Size(100, 27);
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Location = new System.Drawing.Point(620, 450);
            this.btnAnnuler.Size = new System.Drawing.Size(100, 27);
            this.btnAnnuler.Click += new EventHandler(this.btnAnnuler_Click);
            this.errorProviderForm.ContainerControl = this;

            this.ClientSize = new System.Drawing.Size(750, 500);
            this.Controls.Add(this.metroLabelPharmacie);
            this.Controls.Add(this.metroComboBoxPharmacie);
            this.Controls.Add(this.metroLabelNombre);
            this.Controls.Add(this.numericUpDownNombre);
            this.Controls.Add(this.metroLabelRefInterne);
            this.Controls.Add(this.metroTextBoxRefInterne);
            this.Controls.Add(this.btnGenerer);
            this.Controls.Add(this.dataGridViewProduits);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.Name = "ProduitsFlaconsForm";
            this.Resizable = false;
            this.Text = "Créer les flacons / boites";
            ((ISupportInitialize)(this.numericUpDownNombre)).EndInit();
            ((ISupportInitialize)(this.dataGridViewProduits)).EndInit();
            ((ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Edits a list category's label. load() copies the label from the CategListe held in
 * categListeBindingSource into the text box and sets the title. On save, a non-blank label is
 * trimmed back onto that object and ListeDAO saves it. The form then closes with DialogResult.OK;
 * cancelling closes without setting OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Catégorie de listes paramétrables : son libellé (obligatoire). L'appelant met la catégorie
    /// dans categListeBindingSource puis appelle load().
    /// </summary>
    public class CategListeForm : MetroForm
    {
        public BindingSource categListeBindingSource;
        private System.ComponentModel.IContainer components;
        private ErrorProvider errorProviderForm;
        private Label labelLibelle;
        private TextBox textBoxLibelle;
        private Button btnEnregistrer;
        private Button btnAnnuler;

        public CategListeForm()
        {
            InitializeComponent();
        }

        public void load()
        {
            CategListe categListe = (CategListe)categListeBindingSource.DataSource;
            // The text box has no binding, so the label is copied in by hand and read back on
            // save.
            textBoxLibelle.Text = categListe.Libelle;
            // Id 0 marks a category not yet saved: Id 0 gives "Nouvelle catégorie", while Id 5
            // labelled "Lots" gives "Catégorie Lots".
            Text = categListe.Id == 0 ? "Nouvelle catégorie" : "Catégorie " + categListe.Libelle;
        }

        private bool validation()
        {
            errorProviderForm.Clear();
            // A label of spaces only counts as empty.
            if (textBoxLibelle.Text.Trim() == "")
            {
                errorProviderForm.SetError(textBoxLibelle, "Le libellé de la catégorie est obligatoire");
                errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");
                return false;
            }
            return true;
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            if (!validation())
                return;
            CategListe categListe = (CategListe)categListeBindingSource.DataSource;
            categListe.Libelle = textBoxLibelle.Text.Trim();
            new ListeDAO().save(categListe);
            // OK lets the caller tell a save from a cancel.
            DialogResult = DialogResult.OK;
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.categListeBindingSource = new BindingSource(this.components);
            this.errorProviderForm = new ErrorProvider(this.components);
            this.labelLibelle = new Label();
            this.textBoxLibelle = new TextBox();
            this.btnEnregistrer = new Button();
            this.btnAnnuler = new Button();
            this.SuspendLayout();
            this.categListeBindingSource.DataSource = typeof(CategListe);
            this.errorProviderForm.ContainerControl = this;
            this.labelLibelle.Location = new Point(20, 70);
            this.labelLibelle.Size = new Size(100, 20);
            this.labelLibelle.Text = "Libellé *";
            this.textBoxLibelle.Location = new Point(130, 68);
            this.textBoxLibelle.Name = "textBoxLibelle";
            this.textBoxLibelle.Size = new Size(250, 20);
            this.textBoxLibelle.MaxLength = 255;
            this.btnEnregistrer.Location = new Point(200, 110);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new Size(90, 25);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            this.btnAnnuler.Location = new Point(300, 110);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new Size(80, 25);
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Click += new EventHandler(this.btnAnnuler_Click);
            this.ClientSize = new Size(420, 150);
            this.Controls.Add(this.labelLibelle);
            this.Controls.Add(this.textBoxLibelle);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CategListeForm";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

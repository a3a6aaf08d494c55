/*
 * A dialog edits a Site that the caller places in siteBindingSource.DataSource before showing it.
 * On load it fills the name and address boxes and the read-only unit, species and breeding-base
 * labels. Enregistrer requires a non-blank name, writes the boxes back into that same Site object,
 * saves it through SiteDAO and closes with OK. Annuler closes without touching the Site.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using sime.commun.business;
using sime.commun.dao;

namespace sime.commun.form
{
    /// <summary>
    /// Propriétés d'un site : nom (obligatoire) et adresse modifiables ; unité, espèce, base
    /// d'élevage et identifiant dans cette base montrés. L'appelant met le site dans
    /// siteBindingSource ; l'enregistrement passe par SiteDAO, qui rafraîchit les vues du site.
    /// </summary>
    public class SiteForm : MetroForm
    {
        public BindingSource siteBindingSource;
        private System.ComponentModel.IContainer components;
        private ErrorProvider errorProviderForm;
        private TextBox textBoxNom;
        private TextBox textBoxAdresse1;
        private TextBox textBoxAdresse2;
        private TextBox textBoxAdresse3;
        private Label labelUnite;
        private Label labelEspece;
        private Label labelBase;
        private Button btnEnregistrer;
        private Button btnAnnuler;

        public SiteForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives null while DataSource is still the type set in InitializeComponent rather than a
        /// Site instance.
        /// </summary>
        private Site Site
        {
            get { return siteBindingSource.DataSource as Site; }
        }

        private void SiteForm_Load(object sender, EventArgs e)
        {
            Site site = Site;
            // Without a Site, the boxes and labels stay empty.
            if (site == null)
                return;
            Text = "Site " + site.Nom;
            textBoxNom.Text = site.Nom;
            textBoxAdresse1.Text = site.Adresse1;
            textBoxAdresse2.Text = site.Adresse2;
            textBoxAdresse3.Text = site.Adresse3;
            // A site without a unit shows an empty unit name.
            labelUnite.Text = "Unité : " + (site.Unite == null ? "" : site.Unite.Nom);
            labelEspece.Text = "Espèce : " + site.EspeceLibelle;
            labelBase.Text = "Base d'élevage : " + site.NomBD + " (" + site.IdentifiantBD + ")";
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            // Clearing first removes the marks left by an earlier failed attempt.
            errorProviderForm.Clear();
            if (textBoxNom.Text.Trim() == "")
            {
                errorProviderForm.SetError(textBoxNom, "Le nom du site est obligatoire");
                // The save button is marked too, so the refusal shows where the user clicked.
                errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");
                return;
            }
            // A Site must have been provided here. The name is trimmed, but the address lines are
            // kept exactly as typed.
            Site site = Site;
            site.Nom = textBoxNom.Text.Trim();
            site.Adresse1 = textBoxAdresse1.Text;
            site.Adresse2 = textBoxAdresse2.Text;
            site.Adresse3 = textBoxAdresse3.Text;
            // The result is OK only after the save returns.
            new SiteDAO().save(site);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog this way reports DialogResult.Cancel, and the edited Site is
            // left unchanged.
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
        /// Adds a label-and-box pair at height y; the label sits 2 pixels lower so its text lines
        /// up with the box. For example, y = 65 puts the label at (20, 67) and the box at (130,
        /// 65), with input limited to longueur characters.
        /// </summary>
        private TextBox ajouterChamp(string libelle, int y, int longueur)
        {
            Label label = new Label();
            label.Location = new Point(20, y + 2);
            label.Size = new Size(100, 20);
            label.Text = libelle;
            TextBox textBox = new TextBox();
            textBox.Location = new Point(130, y);
            textBox.Size = new Size(300, 20);
            textBox.MaxLength = longueur;
            Controls.Add(label);
            Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// Setting typeof(Site) as the data source gives only its shape, so Site stays null until
        /// the caller supplies an instance.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.siteBindingSource = new BindingSource(this.components);
            this.errorProviderForm = new ErrorProvider(this.components);
            this.labelUnite = new Label();
            this.labelEspece = new Label();
            this.labelBase = new Label();
            this.btnEnregistrer = new Button();
            this.btnAnnuler = new Button();
            this.SuspendLayout();
            this.siteBindingSource.DataSource = typeof(Site);
            this.errorProviderForm.ContainerControl = this;
            this.textBoxNom = ajouterChamp("Nom *", 65, 255);
            this.textBoxAdresse1 = ajouterChamp("Adresse", 95, 255);
            this.textBoxAdresse2 = ajouterChamp("", 125, 255);
            this.textBoxAdresse3 = ajouterChamp("", 155, 255);
            this.labelUnite.Location = new Point(20, 190);
            this.labelUnite.Size = new Size(410, 20);
            this.labelEspece.Location = new Point(20, 212);
            this.labelEspece.Size = new Size(410, 20);
            this.labelBase.Location = new Point(20, 234);
            this.labelBase.Size = new Size(410, 20);
            this.btnEnregistrer.Location = new Point(250, 270);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new Size(90, 25);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            this.btnAnnuler.Location = new Point(350, 270);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new Size(80, 25);
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Click += new EventHandler(this.btnAnnuler_Click);
            this.ClientSize = new Size(460, 310);
            this.Controls.Add(this.labelUnite);
            this.Controls.Add(this.labelEspece);
            this.Controls.Add(this.labelBase);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SiteForm";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.SiteForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

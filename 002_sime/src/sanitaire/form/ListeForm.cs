/*
 * Edits the code and label of one list Element and saves it. load copies the element's list, code
 * and label into the form and picks the title by whether the element is new. Enregistrer
 * validates, writes the trimmed fields back into that same element, saves it and closes with OK.
 * Annuler closes without touching the element.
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
    /// Élément d'une liste paramétrable : son code (lu par les traitements, par exemple POSITIF) et
    /// son libellé, tous deux obligatoires. L'appelant met l'élément dans listeBindingSource puis
    /// appelle load().
    /// </summary>
    public class ListeForm : MetroForm
    {
        /// <summary>
        /// Public so the caller can replace its DataSource, which is typeof(Element) at design
        /// time, with the element to edit; load and Enregistrer cast DataSource to Element and
        /// would fail on the type alone.
        /// </summary>
        public BindingSource listeBindingSource;
        private System.ComponentModel.IContainer components;
        private ErrorProvider errorProviderForm;
        private Label labelListe;
        private Label labelCode;
        private TextBox textBoxCode;
        private Label labelLibelle;
        private TextBox textBoxLibelle;
        private Button btnEnregistrer;
        private Button btnAnnuler;

        public ListeForm()
        {
            InitializeComponent();
        }

        public void load()
        {
            Element element = (Element)listeBindingSource.DataSource;
            labelListe.Text = "Liste : " + element.Liste;
            textBoxCode.Text = element.Code;
            textBoxLibelle.Text = element.Libelle;
            // An Id of 0 marks an element not yet saved.
            Text = element.Id == 0 ? "Nouvel élément" : "Élément " + element.Libelle;
        }

        private bool validation()
        {
            bool valide = true;
            errorProviderForm.Clear();
            // Both fields are checked so both errors can show at once; the button then carries a
            // summary.
            if (textBoxCode.Text.Trim() == "")
            {
                errorProviderForm.SetError(textBoxCode, "Le code de l'élément est obligatoire");
                valide = false;
            }
            if (textBoxLibelle.Text.Trim() == "")
            {
                errorProviderForm.SetError(textBoxLibelle, "Le libellé de l'élément est obligatoire");
                valide = false;
            }
            if (!valide) errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");
            return valide;
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            if (!validation())
                return;
            Element element = (Element)listeBindingSource.DataSource;
            // The element is only changed after validation passes, so a refused entry leaves it as
            // it was.
            element.Code = textBoxCode.Text.Trim();
            element.Libelle = textBoxLibelle.Text.Trim();
            new ListeDAO().save(element);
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
            this.listeBindingSource = new BindingSource(this.components);
            this.errorProviderForm = new ErrorProvider(this.components);
            this.labelListe = new Label();
            this.labelCode = new Label();
            this.textBoxCode = new TextBox();
            this.labelLibelle = new Label();
            this.textBoxLibelle = new TextBox();
            this.btnEnregistrer = new Button();
            this.btnAnnuler = new Button();
            this.SuspendLayout();
            this.listeBindingSource.DataSource = typeof(Element);
            this.errorProviderForm.ContainerControl = this;
            this.labelListe.Location = new Point(20, 65);
            this.labelListe.Size = new Size(360, 20);
            this.labelCode.Location = new Point(20, 97);
            this.labelCode.Size = new Size(100, 20);
            this.labelCode.Text = "Code *";
            this.textBoxCode.Location = new Point(130, 95);
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new Size(120, 20);
            this.textBoxCode.MaxLength = 20;
            this.labelLibelle.Location = new Point(20, 127);
            this.labelLibelle.Size = new Size(100, 20);
            this.labelLibelle.Text = "Libellé *";
            this.textBoxLibelle.Location = new Point(130, 125);
            this.textBoxLibelle.Name = "textBoxLibelle";
            this.textBoxLibelle.Size = new Size(250, 20);
            this.textBoxLibelle.MaxLength = 255;
            this.btnEnregistrer.Location = new Point(200, 165);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new Size(90, 25);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            this.btnAnnuler.Location = new Point(300, 165);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new Size(80, 25);
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Click += new EventHandler(this.btnAnnuler_Click);
            this.ClientSize = new Size(420, 205);
            this.Controls.Add(this.labelListe);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.labelLibelle);
            this.Controls.Add(this.textBoxLibelle);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListeForm";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

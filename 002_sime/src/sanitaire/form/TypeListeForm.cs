/*
 * Edits one Liste: its code, its label and an optional species. load copies the object's values
 * into the controls and fills the species choices from EspeceDAO. Nothing is written back to the
 * object until Enregistrer passes validation. Then the trimmed values go into that same object,
 * ListeDAO saves it and the dialog ends with OK. Annuler closes without touching the object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using sime.commun.business;
using sime.commun.dao;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Liste paramétrable d'une catégorie : son code (celui que lit ListeDAO, 10 caractères au
    /// plus) et son libellé, obligatoires, et l'espèce à laquelle elle est propre (aucune : liste
    /// commune). L'appelant met la liste dans typeListeBindingSource puis appelle load().
    /// </summary>
    public class TypeListeForm : MetroForm
    {
        /// <summary>
        /// A plain string placed first in the species combo to mean "no species". Because it is not
        /// an Espece, reading it back gives null.
        /// </summary>
        private const string TOUTES_ESPECES = "(toutes les espèces)";

        public BindingSource typeListeBindingSource;
        private System.ComponentModel.IContainer components;
        private ErrorProvider errorProviderForm;
        private Label labelCategorie;
        private Label labelCode;
        private TextBox textBoxCode;
        private Label labelLibelle;
        private TextBox textBoxLibelle;
        private Label labelEspece;
        private ComboBox comboBoxEspece;
        private Button btnEnregistrer;
        private Button btnAnnuler;

        public TypeListeForm()
        {
            InitializeComponent();
        }

        public void load()
        {
            // The Liste must already be in typeListeBindingSource.DataSource, or the cast fails.
            Liste liste = (Liste)typeListeBindingSource.DataSource;
            labelCategorie.Text = "Catégorie : " + liste.CategListe;
            textBoxCode.Text = liste.Code;
            textBoxLibelle.Text = liste.Libelle;
            comboBoxEspece.Items.Clear();
            comboBoxEspece.Items.Add(TOUTES_ESPECES);
            List<Espece> especes = new EspeceDAO().getEspeces();
            foreach (Espece espece in especes)
                comboBoxEspece.Items.Add(espece);
            // The cast to object gives both branches of the conditional one type. A saved species
            // is selected only if the combo list holds an item equal to it.
            comboBoxEspece.SelectedItem = liste.Espece == null ? (object)TOUTES_ESPECES : liste.Espece;
            // An Id of 0 marks a Liste not yet saved.
            Text = liste.Id == 0 ? "Nouvelle liste" : "Liste " + liste.Libelle;
        }

        /// <summary>
        /// Both fields are checked every time, so both errors can show at once. Text made only of
        /// spaces counts as empty. Earlier errors are cleared first.
        /// </summary>
        private bool validation()
        {
            bool valide = true;
            errorProviderForm.Clear();
            if (textBoxCode.Text.Trim() == "")
            {
                errorProviderForm.SetError(textBoxCode, "Le code de la liste est obligatoire");
                valide = false;
            }
            if (textBoxLibelle.Text.Trim() == "")
            {
                errorProviderForm.SetError(textBoxLibelle, "Le libellé de la liste est obligatoire");
                valide = false;
            }
            // The error icon on the save button tells the user why nothing was saved.
            if (!valide) errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");
            return valide;
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            if (!validation())
                return;
            Liste liste = (Liste)typeListeBindingSource.DataSource;
            // The text boxes are trimmed here too, so the saved values match what validation
            // checked.
            liste.Code = textBoxCode.Text.Trim();
            liste.Libelle = textBoxLibelle.Text.Trim();
            // If the "(toutes les espèces)" entry is selected, the as cast gives null, which saves
            // the list as common to all species.
            liste.Espece = comboBoxEspece.SelectedItem as Espece;
            new ListeDAO().save(liste);
            // DialogResult OK is how the caller learns that the Liste was saved. Annuler leaves it
            // unset.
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
            this.typeListeBindingSource = new BindingSource(this.components);
            this.errorProviderForm = new ErrorProvider(this.components);
            this.labelCategorie = new Label();
            this.labelCode = new Label();
            this.textBoxCode = new TextBox();
            this.labelLibelle = new Label();
            this.textBoxLibelle = new TextBox();
            this.labelEspece = new Label();
            this.comboBoxEspece = new ComboBox();
            this.btnEnregistrer = new Button();
            this.btnAnnuler = new Button();
            this.SuspendLayout();
            this.typeListeBindingSource.DataSource = typeof(Liste);
            this.errorProviderForm.ContainerControl = this;
            this.labelCategorie.Location = new Point(20, 65);
            this.labelCategorie.Size = new Size(360, 20);
            this.labelCode.Location = new Point(20, 97);
            this.labelCode.Size = new Size(100, 20);
            this.labelCode.Text = "Code *";
            this.textBoxCode.Location = new Point(130, 95);
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new Size(120, 20);
            this.textBoxCode.MaxLength = 10;
            this.labelLibelle.Location = new Point(20, 127);
            this.labelLibelle.Size = new Size(100, 20);
            this.labelLibelle.Text = "Libellé *";
            this.textBoxLibelle.Location = new Point(130, 125);
            this.textBoxLibelle.Name = "textBoxLibelle";
            this.textBoxLibelle.Size = new Size(250, 20);
            this.textBoxLibelle.MaxLength = 255;
            this.labelEspece.Location = new Point(20, 157);
            this.labelEspece.Size = new Size(100, 20);
            this.labelEspece.Text = "Espèce";
            this.comboBoxEspece.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEspece.Location = new Point(130, 155);
            this.comboBoxEspece.Name = "comboBoxEspece";
            this.comboBoxEspece.Size = new Size(250, 21);
            this.btnEnregistrer.Location = new Point(200, 195);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new Size(90, 25);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            this.btnAnnuler.Location = new Point(300, 195);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new Size(80, 25);
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Click += new EventHandler(this.btnAnnuler_Click);
            this.ClientSize = new Size(420, 235);
            this.Controls.Add(this.labelCategorie);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.labelLibelle);
            this.Controls.Add(this.textBoxLibelle);
            this.Controls.Add(this.labelEspece);
            this.Controls.Add(this.comboBoxEspece);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TypeListeForm";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Edits one Pharmacie through pharmacieBindingSource. The caller puts the pharmacy in the binding
 * source's DataSource and then calls load, which fills the type and manager lists and selects the
 * current values. The name text box is bound to Nom. Type and manager are read from the combo
 * boxes only on save, after validation has checked that the name and the type are set. The
 * pharmacy is then saved through PharmacieDAO and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Forms;
using MetroFramework.Controls;
using sime.commun.business;
using sime.commun.dao;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Edits the pharmacy (Pharmacie) held in pharmacieBindingSource: name, type and the
    /// pharmacy manager, chosen among the site's pharmacy managers.
    /// </summary>
    public class PharmacieForm : MetroForm
    {
        private MetroLabel metroLabelNom;
        private MetroTextBox metroTextBoxNom;
        private MetroLabel metroLabelType;
        private MetroComboBox metroComboBoxType;
        private MetroLabel metroLabelResponsable;
        private MetroComboBox metroComboBoxResponsable;
        private MetroTextBox.MetroTextButton btnAnnuler;
        private MetroTextBox.MetroTextButton btnEnregistrer;
        /// <summary>
        /// Public so the caller can put the Pharmacie in DataSource. load and the save handler cast
        /// DataSource to Pharmacie, so it must hold an instance, not the type set in
        /// InitializeComponent.
        /// </summary>
        public BindingSource pharmacieBindingSource;
        private ErrorProvider errorProviderForm;
        private IContainer components = null;

        public PharmacieForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call after the data source holds the Pharmacie: fills the types and the site's pharmacy
        /// managers and selects the pharmacy's ones.
        /// </summary>
        public void load()
        {
            Pharmacie pharmacie = (Pharmacie)pharmacieBindingSource.DataSource;

            metroComboBoxType.DataSource = PharmacieTypeDAO.getListe();
            metroComboBoxType.DisplayMember = "Libelle";
            // Setting DataSource selects the first item, and -1 clears that selection so a
            // pharmacy without a type shows none.
            metroComboBoxType.SelectedIndex = -1;
            // Type holds a code, so the matching type object is looked up. It is selected only if
            // it equals an item of the list; otherwise nothing is selected.
            if (pharmacie.Type != null)
                metroComboBoxType.SelectedItem = PharmacieTypeDAO.getPharmacieTypeByCode(pharmacie.Type);

            // The list stays empty when the pharmacy has no site or the DAO returns null, so the
            // combo box always gets a list.
            List<Utilisateur> responsables = new List<Utilisateur>();
            if (pharmacie.Site != null)
                responsables = new UtilisateurDAO().getRespoPharmBySite(pharmacie.Site) ?? responsables;
            metroComboBoxResponsable.DataSource = responsables;
            metroComboBoxResponsable.DisplayMember = "NomPrenom";
            metroComboBoxResponsable.SelectedIndex = -1;
            // Responsable is optional, and it is selected only if it equals one of the listed
            // managers.
            if (pharmacie.Responsable != null)
                metroComboBoxResponsable.SelectedItem = pharmacie.Responsable;
        }

        private bool validation()
        {
            bool valid = true;
            // Errors from a previous attempt are cleared so only the current ones show.
            errorProviderForm.Clear();
            errorProviderForm.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            // A name made only of spaces counts as missing.
            if (metroTextBoxNom.Text == null || metroTextBoxNom.Text.Trim() == "")
            {
                errorProviderForm.SetError(metroTextBoxNom, "Le nom de la pharmacie est obligatoire");
                valid = false;
            }
            if (metroComboBoxType.SelectedItem == null)
            {
                errorProviderForm.SetError(metroComboBoxType, "Le type de la pharmacie est obligatoire");
                valid = false;
            }
            // A summary error goes on the save button in addition to the per-field errors.
            if (!valid) errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");
            return valid;
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            if (!validation())
                return;
            Pharmacie pharmacie = (Pharmacie)pharmacieBindingSource.DataSource;
            pharmacie.Nom = metroTextBoxNom.Text.Trim();
            pharmacie.PharmacieType = (PharmacieType)metroComboBoxType.SelectedItem;
            // This is null when no manager is chosen, which validation allows.
            pharmacie.Responsable = (Utilisateur)metroComboBoxResponsable.SelectedItem;

            PharmacieDAO pharmacieDAO = new PharmacieDAO();
            pharmacieDAO.save(pharmacie);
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
            this.components = new Container();
            this.metroLabelNom = new MetroLabel();
            this.metroTextBoxNom = new MetroTextBox();
            this.metroLabelType = new MetroLabel();
            this.metroComboBoxType = new MetroComboBox();
            this.metroLabelResponsable = new MetroLabel();
            this.metroComboBoxResponsable = new MetroComboBox();
            this.btnAnnuler = new MetroTextBox.MetroTextButton();
            this.btnEnregistrer = new MetroTextBox.MetroTextButton();
            this.pharmacieBindingSource = new BindingSource(this.components);
            this.errorProviderForm = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.pharmacieBindingSource)).BeginInit();
            ((ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.SuspendLayout();

            this.metroLabelNom.Text = "Nom :";
            this.metroLabelNom.Location = new System.Drawing.Point(23, 70);
            this.metroLabelNom.Size = new System.Drawing.Size(110, 20);
            this.metroTextBoxNom.Location = new System.Drawing.Point(140, 70);
            this.metroTextBoxNom.Size = new System.Drawing.Size(230, 23);
            this.metroTextBoxNom.DataBindings.Add(new Binding("Text", this.pharmacieBindingSource, "Nom", true));
            this.metroLabelType.Text = "Type :";
            this.metroLabelType.Location = new System.Drawing.Point(23, 105);
            this.metroLabelType.Size = new System.Drawing.Size(110, 20);
            this.metroComboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.metroComboBoxType.Location = new System.Drawing.Point(140, 105);
            this.metroComboBoxType.Size = new System.Drawing.Size(230, 29);
            this.metroLabelResponsable.Text = "Responsable :";
            this.metroLabelResponsable.Location = new System.Drawing.Point(23, 145);
            this.metroLabelResponsable.Size = new System.Drawing.Size(110, 20);
            this.metroComboBoxResponsable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.metroComboBoxResponsable.Location = new System.Drawing.Point(140, 145);
            this.metroComboBoxResponsable.Size = new System.Drawing.Size(230, 29);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Location = new System.Drawing.Point(140, 195);
            this.btnEnregistrer.Size = new System.Drawing.Size(100, 27);
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Location = new System.Drawing.Point(270, 195);
            this.btnAnnuler.Size = new System.Drawing.Size(100, 27);
            this.btnAnnuler.Click += new EventHandler(this.btnAnnuler_Click);
            this.pharmacieBindingSource.DataSource = typeof(Pharmacie);
            this.errorProviderForm.ContainerControl = this;

            this.ClientSize = new System.Drawing.Size(420, 245);
            this.Controls.Add(this.metroLabelNom);
            this.Controls.Add(this.metroTextBoxNom);
            this.Controls.Add(this.metroLabelType);
            this.Controls.Add(this.metroComboBoxType);
            this.Controls.Add(this.metroLabelResponsable);
            this.Controls.Add(this.metroComboBoxResponsable);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.Name = "PharmacieForm";
            this.Resizable = false;
            this.Text = "Pharmacie";
            ((ISupportInitialize)(this.pharmacieBindingSource)).EndInit();
            ((ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

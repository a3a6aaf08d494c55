/*
 * Edits a delivery note held as the binding source's data. The caller puts a BonLivraison in
 * bonLivraisonBindingSource.DataSource and then calls load(), which fills the date picker and the
 * laboratory list. On save, validation() checks the number and the laboratory. The fields are then
 * copied back onto that same object, BonLivraisonDAO saves it, and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Forms;
using MetroFramework.Controls;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Edits the delivery note (BonLivraison) held in bonLivraisonBindingSource: number, date and
    /// laboratory, chosen among the laboratories of the site's unit.
    /// </summary>
    public class BonLivraisonForm : MetroForm
    {
        private MetroLabel metroLabelNumero;
        private MetroTextBox metroTextBoxNumero;
        private MetroLabel metroLabelDate;
        private DateTimePicker dateTimePickerDate;
        private MetroLabel metroLabelLabo;
        private MetroComboBox metroComboBoxLabo;
        private MetroTextBox.MetroTextButton btnAnnuler;
        private MetroTextBox.MetroTextButton btnEnregistrer;
        /// <summary>
        /// Public so the caller can set the BonLivraison before load(). The designer only sets a
        /// type here, so the casts in load() and on save throw until an object is assigned.
        /// </summary>
        public BindingSource bonLivraisonBindingSource;
        private ErrorProvider errorProviderForm;
        private IContainer components = null;

        public BonLivraisonForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call after the data source holds the BonLivraison: fills the laboratories of the
        /// site's unit and selects the note's one.
        /// </summary>
        public void load()
        {
            BonLivraison bonLivraison = (BonLivraison)bonLivraisonBindingSource.DataSource;
            // An unset date (DateTime.MinValue) becomes today, so a new note opens on the current
            // day rather than on year 1.
            if (bonLivraison.Date == DateTime.MinValue)
                bonLivraison.Date = DateTime.Today;
            // The picker has no data binding, so its value is copied in here and read back on
            // save.
            dateTimePickerDate.Value = bonLivraison.Date;

            // Starts empty, so the combo still gets a list when the site or unit is missing or the
            // DAO returns null.
            List<Labo> labos = new List<Labo>();
            if (bonLivraison.Site != null && bonLivraison.Site.Unite != null)
                labos = new LaboDAO().getLaboByUnite(bonLivraison.Site.Unite) ?? labos;
            metroComboBoxLabo.DataSource = labos;
            metroComboBoxLabo.DisplayMember = "Nom";
            // Clears the first-item selection that setting DataSource makes, so a note without a
            // laboratory stays unselected and fails validation.
            metroComboBoxLabo.SelectedIndex = -1;
            if (bonLivraison.Labo != null)
                metroComboBoxLabo.SelectedItem = labos.Find(l => l.Id == bonLivraison.Labo.Id);
        }

        private bool validation()
        {
            bool valid = true;
            // Removes the marks from an earlier attempt, so fields corrected since then lose their
            // error.
            errorProviderForm.Clear();
            errorProviderForm.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            // A number made only of spaces counts as missing.
            if (metroTextBoxNumero.Text == null || metroTextBoxNumero.Text.Trim() == "")
            {
                errorProviderForm.SetError(metroTextBoxNumero, "Le numéro du bon de livraison est obligatoire");
                valid = false;
            }
            if (metroComboBoxLabo.SelectedItem == null)
            {
                errorProviderForm.SetError(metroComboBoxLabo, "Le laboratoire est obligatoire");
                valid = false;
            }
            // Also marks the save button, so the user sees why nothing was saved.
            if (!valid) errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");
            return valid;
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            if (!validation())
                return;
            BonLivraison bonLivraison = (BonLivraison)bonLivraisonBindingSource.DataSource;
            // Stored trimmed, e.g. "  BL12 " becomes "BL12", even though the text box is also
            // bound to Numero.
            bonLivraison.Numero = metroTextBoxNumero.Text.Trim();
            // .Date drops any time part, so only the day is kept.
            bonLivraison.Date = dateTimePickerDate.Value.Date;
            bonLivraison.Labo = (Labo)metroComboBoxLabo.SelectedItem;

            BonLivraisonDAO bonLivraisonDAO = new BonLivraisonDAO();
            bonLivraisonDAO.save(bonLivraison);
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
            this.metroLabelNumero = new MetroLabel();
            this.metroTextBoxNumero = new MetroTextBox();
            this.metroLabelDate = new MetroLabel();
            this.dateTimePickerDate = new DateTimePicker();
            this.metroLabelLabo = new MetroLabel();
            this.metroComboBoxLabo = new MetroComboBox();
            this.btnAnnuler = new MetroTextBox.MetroTextButton();
            this.btnEnregistrer = new MetroTextBox.MetroTextButton();
            this.bonLivraisonBindingSource = new BindingSource(this.components);
            this.errorProviderForm = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.bonLivraisonBindingSource)).BeginInit();
            ((ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.SuspendLayout();

            this.metroLabelNumero.Text = "Numéro :";
            this.metroLabelNumero.Location = new System.Drawing.Point(23, 70);
            this.metroLabelNumero.Size = new System.Drawing.Size(100, 20);
            this.metroTextBoxNumero.Location = new System.Drawing.Point(130, 70);
            this.metroTextBoxNumero.Size = new System.Drawing.Size(220, 23);
            this.metroTextBoxNumero.DataBindings.Add(new Binding("Text", this.bonLivraisonBindingSource, "Numero", true));
            this.metroLabelDate.Text = "Date :";
            this.metroLabelDate.Location = new System.Drawing.Point(23, 105);
            this.metroLabelDate.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerDate.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDate.Location = new System.Drawing.Point(130, 105);
            this.dateTimePickerDate.Size = new System.Drawing.Size(120, 23);
            this.metroLabelLabo.Text = "Laboratoire :";
            this.metroLabelLabo.Location = new System.Drawing.Point(23, 140);
            this.metroLabelLabo.Size = new System.Drawing.Size(100, 20);
            this.metroComboBoxLabo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.metroComboBoxLabo.Location = new System.Drawing.Point(130, 140);
            this.metroComboBoxLabo.Size = new System.Drawing.Size(220, 29);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Location = new System.Drawing.Point(130, 190);
            this.btnEnregistrer.Size = new System.Drawing.Size(100, 27);
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Location = new System.Drawing.Point(250, 190);
            this.btnAnnuler.Size = new System.Drawing.Size(100, 27);
            this.btnAnnuler.Click += new EventHandler(this.btnAnnuler_Click);
            this.bonLivraisonBindingSource.DataSource = typeof(BonLivraison);
            this.errorProviderForm.ContainerControl = this;

            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.metroLabelNumero);
            this.Controls.Add(this.metroTextBoxNumero);
            this.Controls.Add(this.metroLabelDate);
            this.Controls.Add(this.dateTimePickerDate);
            this.Controls.Add(this.metroLabelLabo);
            this.Controls.Add(this.metroComboBoxLabo);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.Name = "BonLivraisonForm";
            this.Resizable = false;
            this.Text = "Bon de livraison";
            ((ISupportInitialize)(this.bonLivraisonBindingSource)).EndInit();
            ((ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

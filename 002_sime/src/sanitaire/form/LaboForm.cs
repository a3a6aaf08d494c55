/*
 * A Windows Forms dialog that edits one Labo record. Text boxes are bound through
 * laboBindingSource to the Labo's properties, but the civilité combo is filled and written back by
 * hand. The caller puts a Labo into laboBindingSource.DataSource and then calls load(), which
 * fills the combo, preselects the stored civilité for a saved record and marks the required field.
 * Enregistrer validates (only the name is checked), copies the chosen civilité code into the Labo,
 * saves it with LaboDAO and closes. Annuler only closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MetroFramework.Forms;
using MetroFramework.Controls;
using sime.sanitaire.business;
using sime.sanitaire.dao;


namespace sime.sanitaire.form
{
    /// <summary>
    /// Edits the Labo held in laboBindingSource, whose fields are bound to the text boxes.
    /// </summary>
    public class LaboForm : MetroForm
    {
        private MetroTabControl metroTabControl1;
        private MetroTabPage metroTabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroTextBox metroTextBoxNom;
        private MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox metroTextBoxAdresse1;
        private MetroFramework.Controls.MetroTextBox metroTextBoxAdresse2;
        private MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox metroTextBoxCodePostal;
        private MetroLabel metroLabel3;
        private MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroTextBox metroTextBoxVille;
        private MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroTextBox metroTextBoxMel;
        private MetroComboBox metroComboBoxContactCivilite;
        private MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroTextBox metroTextBoxContactNom;
        private MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroTextBox metroTextBoxPrenom;
        private MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroTextBox metroTextBoxContactMel;
        private MetroLabel metroLabel9;
        private MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroTextBox metroTextBoxContactTel;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAnnuler;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnEnregistrer;
        /// <summary>
        /// Public so the caller can place the Labo to edit in DataSource. Every bound control and
        /// both handlers read that same object.
        /// </summary>
        public BindingSource laboBindingSource;
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Shared by validation for both the per-field markers and the summary marker on the save
		/// button.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProviderForm;
		/// <summary>
		/// Holds the two icons validation switches between, at indexes 0 and 1.
		/// </summary>
		private ImageList imageListForm;

        public LaboForm()
        {
            InitializeComponent();
            // The civility code (MME, ...) is no item of the combo: Windows ignores the failed
            // formatting and parsing of this binding, Mono empties the combo or writes the shown text
            // into the code; initialiseOngletGeneral selects the item, btnEnregistrer_Click writes the code.
            Binding civilite = metroComboBoxContactCivilite.DataBindings["SelectedItem"];
            civilite.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            // The handler swaps the code coming from the Labo for the item already selected, so a
            // refresh of this binding sets SelectedItem to itself instead of to a string.
            civilite.Format += (sender, e) => e.Value = metroComboBoxContactCivilite.SelectedItem;
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            // Closing does not undo text edits that the bindings have already written into the
            // Labo object.
            Close();
        }


      

        /// <summary>
        /// Call this once per form, after the data source holds the Labo, because each call appends
        /// the civilité entries again.
        /// </summary>
        public void load()
        {
         
            // The combo is filled before validation runs, and validation(true) shows the required
            // icon, not the error icon. Its result is ignored here.
            initialiseOngletGeneral();
            validation(true);
        }






        // Onglet général

        private void initialiseOngletGeneral()
        {
            // The designer sets the DataSource to typeof(Labo). The caller must replace it with a
            // Labo instance before load(), or this cast throws.
            Labo laboBusiness = (Labo)laboBindingSource.DataSource;

            // comboBox civilite
            List<ListeRef> listeCivilite = CiviliteDAO.getListe();
            // The combo is Sorted in the designer, so entries appear in ToString order rather than
            // in the order the DAO returns them.
            foreach (ListeRef liste in listeCivilite)
                metroComboBoxContactCivilite.Items.Add(liste);

            // Id 0 marks a new record, so only a saved record with a civilité gets a preselected
            // entry.
            if (laboBusiness.Id != 0 && laboBusiness.ContactCivilite != null)
            {
                // Turns the stored code back into its ListeRef so the combo can show the entry
                // rather than the raw code.
                metroComboBoxContactCivilite.SelectedItem = CiviliteDAO.getListeRefByCode(laboBusiness.ContactCivilite);
            }

        }

        /// <summary>
        /// Returns true when Nom holds non-blank text. On failure it marks the text box and the
        /// save button, using the required icon when init is true and the error icon otherwise.
        /// </summary>
        private bool validation(bool init)
		{
			Bitmap required;

			if (init)
			{
				// Index 1 is "required.jpg" and index 0 is "erreur.jpg", as keyed in
				// InitializeComponent. During init the markers show the required icon instead of
				// the error one.
				required = new Bitmap(imageListForm.Images[1]);
				
			}
			else
			{
				required = new Bitmap(imageListForm.Images[0]);
			}

			// The icon is set before any SetError call so that every marker placed below uses it.
			this.errorProviderForm.Icon = Icon.FromHandle(required.GetHicon());

			// Each failed check sets this to false. A new rule needs only another if block that
			// marks its control and clears the flag.
			bool valid = true;
			// Clearing first drops markers left by an earlier call, so only the current result
			// shows.
			errorProviderForm.Clear();
			errorProviderForm.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			
           

            // Champ Nom
            if (metroTextBoxNom.Text == null || metroTextBoxNom.Text.Trim() == "")
            {
                // A name that is empty or only whitespace counts as missing.
                errorProviderForm.SetError(metroTextBoxNom,
                    "Le nom du laboratoire est obligatoire");
                valid = false;
            }

			

			// Information

			if (!valid) errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");

			// Example: a Nom of "   " trims to "", so both markers appear and false is returned,
			// and btnEnregistrer_Click stops before saving.
			return valid;
		}


        // Enregistrement

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            // Validation reads the text box itself, not the Labo, so it sees the typed name even
            // if the binding has not pushed it yet.
            if (!validation(false))
                return;
            Labo laboBusiness = (Labo)laboBindingSource.DataSource;
         

            // Contact
            if (metroComboBoxContactCivilite.SelectedItem != null)
                laboBusiness.ContactCivilite = ((ListeRef)metroComboBoxContactCivilite.SelectedItem).Code;
            

            // Enregistrement
            LaboDAO laboDAO = new LaboDAO();
            // When no civilité is selected, ContactCivilite keeps whatever value it held before,
            // because the code above writes it only on a selection.
            laboDAO.save(laboBusiness);
           
            // Reached only after save returns. If save throws, the exception leaves the form open.
            Close();
        }


		  /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the binding source, error provider and image list created in
            // InitializeComponent, so disposing it releases all three.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

      

		#region Code généré par le Concepteur Windows Forms

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code
        /// </summary>
        private void InitializeComponent()
        {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaboForm));
		this.metroTabControl1 = new MetroFramework.Controls.MetroTabControl();
		this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.metroTextBoxContactTel = new MetroFramework.Controls.MetroTextBox();
		this.laboBindingSource = new System.Windows.Forms.BindingSource(this.components);
		this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
		this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
		this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
		this.metroTextBoxContactMel = new MetroFramework.Controls.MetroTextBox();
		this.metroTextBoxPrenom = new MetroFramework.Controls.MetroTextBox();
		this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
		this.metroTextBoxContactNom = new MetroFramework.Controls.MetroTextBox();
		this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
		this.metroComboBoxContactCivilite = new MetroFramework.Controls.MetroComboBox();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.metroTextBoxMel = new MetroFramework.Controls.MetroTextBox();
		this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
		this.metroTextBoxVille = new MetroFramework.Controls.MetroTextBox();
		this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
		this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
		this.metroTextBoxCodePostal = new MetroFramework.Controls.MetroTextBox();
		this.metroTextBoxAdresse2 = new MetroFramework.Controls.MetroTextBox();
		this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
		this.metroTextBoxAdresse1 = new MetroFramework.Controls.MetroTextBox();
		this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
		this.metroTextBoxNom = new MetroFramework.Controls.MetroTextBox();
		this.btnAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
		this.btnEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
		this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
		this.imageListForm = new System.Windows.Forms.ImageList(this.components);
		this.metroTabControl1.SuspendLayout();
		this.metroTabPage1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.laboBindingSource)).BeginInit();
		this.groupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
		this.SuspendLayout();
		// 
		// metroTabControl1
		// 
		this.metroTabControl1.Controls.Add(this.metroTabPage1);
		this.metroTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
		this.metroTabControl1.Location = new System.Drawing.Point(20, 60);
		this.metroTabControl1.Name = "metroTabControl1";
		this.metroTabControl1.SelectedIndex = 0;
		this.metroTabControl1.Size = new System.Drawing.Size(584, 422);
		this.metroTabControl1.TabIndex = 0;
		this.metroTabControl1.UseSelectable = true;
		// 
		// metroTabPage1
		// 
		this.metroTabPage1.AutoScroll = true;
		this.metroTabPage1.Controls.Add(this.groupBox2);
		this.metroTabPage1.Controls.Add(this.groupBox1);
		this.metroTabPage1.HorizontalScrollbar = true;
		this.metroTabPage1.HorizontalScrollbarBarColor = true;
		this.metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
		this.metroTabPage1.HorizontalScrollbarSize = 10;
		this.metroTabPage1.Location = new System.Drawing.Point(4, 38);
		this.metroTabPage1.Name = "metroTabPage1";
		this.metroTabPage1.Size = new System.Drawing.Size(576, 380);
		this.metroTabPage1.TabIndex = 0;
		this.metroTabPage1.Text = "Général";
		this.metroTabPage1.VerticalScrollbar = true;
		this.metroTabPage1.VerticalScrollbarBarColor = true;
		this.metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
		this.metroTabPage1.VerticalScrollbarSize = 10;
		// 
		// groupBox2
		// 
		this.groupBox2.BackColor = System.Drawing.Color.Transparent;
		this.groupBox2.Controls.Add(this.metroTextBoxContactTel);
		this.groupBox2.Controls.Add(this.metroLabel10);
		this.groupBox2.Controls.Add(this.metroLabel9);
		this.groupBox2.Controls.Add(this.metroLabel8);
		this.groupBox2.Controls.Add(this.metroTextBoxContactMel);
		this.groupBox2.Controls.Add(this.metroTextBoxPrenom);
		this.groupBox2.Controls.Add(this.metroLabel7);
		this.groupBox2.Controls.Add(this.metroTextBoxContactNom);
		this.groupBox2.Controls.Add(this.metroLabel6);
		this.groupBox2.Controls.Add(this.metroComboBoxContactCivilite);
		this.groupBox2.Location = new System.Drawing.Point(3, 195);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(570, 182);
		this.groupBox2.TabIndex = 3;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Contact";
		// 
		// metroTextBoxContactTel
		// 
		// 
		// 
		// 
		this.metroTextBoxContactTel.CustomButton.Image = null;
		this.metroTextBoxContactTel.CustomButton.Location = new System.Drawing.Point(99, 1);
		this.metroTextBoxContactTel.CustomButton.Name = "";
		this.metroTextBoxContactTel.CustomButton.Size = new System.Drawing.Size(21, 21);
		this.metroTextBoxContactTel.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.metroTextBoxContactTel.CustomButton.TabIndex = 1;
		this.metroTextBoxContactTel.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.metroTextBoxContactTel.CustomButton.UseSelectable = true;
		this.metroTextBoxContactTel.CustomButton.Visible = false;
		this.metroTextBoxContactTel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.laboBindingSource, "ContactTel", true));
		this.metroTextBoxContactTel.Lines = new string[0];
		this.metroTextBoxContactTel.Location = new System.Drawing.Point(114, 146);
		this.metroTextBoxContactTel.MaxLength = 32767;
		this.metroTextBoxContactTel.Name = "metroTextBoxContactTel";
		this.metroTextBoxContactTel.PasswordChar = '\0';
		this.metroTextBoxContactTel.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.metroTextBoxContactTel.SelectedText = "";
		this.metroTextBoxContactTel.SelectionLength = 0;
		this.metroTextBoxContactTel.SelectionStart = 0;
		this.metroTextBoxContactTel.ShortcutsEnabled = true;
		this.metroTextBoxContactTel.Size = new System.Drawing.Size(121, 23);
		this.metroTextBoxContactTel.TabIndex = 9;
		this.metroTextBoxContactTel.UseSelectable = true;
		this.metroTextBoxContactTel.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
		this.metroTextBoxContactTel.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		// 
		// laboBindingSource
		// 
		this.laboBindingSource.DataSource = typeof(sime.sanitaire.business.Labo);
		// 
		// metroLabel10
		// 
		this.metroLabel10.AutoSize = true;
		this.metroLabel10.Location = new System.Drawing.Point(21, 148);
		this.metroLabel10.Name = "metroLabel10";
		this.metroLabel10.Size = new System.Drawing.Size(33, 19);
		this.metroLabel10.TabIndex = 8;
		this.metroLabel10.Text = "Tél :";
		// 
		// metroLabel9
		// 
		this.metroLabel9.AutoSize = true;
		this.metroLabel9.Location = new System.Drawing.Point(21, 115);
		this.metroLabel9.Name = "metroLabel9";
		this.metroLabel9.Size = new System.Drawing.Size(38, 19);
		this.metroLabel9.TabIndex = 7;
		this.metroLabel9.Text = "Mél :";
		// 
		// metroLabel8
		// 
		this.metroLabel8.AutoSize = true;
		this.metroLabel8.Location = new System.Drawing.Point(21, 85);
		this.metroLabel8.Name = "metroLabel8";
		this.metroLabel8.Size = new System.Drawing.Size(63, 19);
		this.metroLabel8.TabIndex = 6;
		this.metroLabel8.Text = "Prénom :";
		// 
		// metroTextBoxContactMel
		// 
		// 
		// 
		// 
		this.metroTextBoxContactMel.CustomButton.Image = null;
		this.metroTextBoxContactMel.CustomButton.Location = new System.Drawing.Point(416, 1);
		this.metroTextBoxContactMel.CustomButton.Name = "";
		this.metroTextBoxContactMel.CustomButton.Size = new System.Drawing.Size(21, 21);
		this.metroTextBoxContactMel.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.metroTextBoxContactMel.CustomButton.TabIndex = 1;
		this.metroTextBoxContactMel.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.metroTextBoxContactMel.CustomButton.UseSelectable = true;
		this.metroTextBoxContactMel.CustomButton.Visible = false;
		this.metroTextBoxContactMel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.laboBindingSource, "ContactMel", true));
		this.metroTextBoxContactMel.Lines = new string[0];
		this.metroTextBoxContactMel.Location = new System.Drawing.Point(114, 113);
		this.metroTextBoxContactMel.MaxLength = 32767;
		this.metroTextBoxContactMel.Name = "metroTextBoxContactMel";
		this.metroTextBoxContactMel.PasswordChar = '\0';
		this.metroTextBoxContactMel.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.metroTextBoxContactMel.SelectedText = "";
		this.metroTextBoxContactMel.SelectionLength = 0;
		this.metroTextBoxContactMel.SelectionStart = 0;
		this.metroTextBoxContactMel.ShortcutsEnabled = true;
		this.metroTextBoxContactMel.Size = new System.Drawing.Size(438, 23);
		this.metroTextBoxContactMel.TabIndex = 5;
		this.metroTextBoxContactMel.UseSelectable = true;
		this.metroTextBoxContactMel.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
		this.metroTextBoxContactMel.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		// 
		// metroTextBoxPrenom
		// 
		// 
		// 
		// 
		this.metroTextBoxPrenom.CustomButton.Image = null;
		this.metroTextBoxPrenom.CustomButton.Location = new System.Drawing.Point(416, 1);
		this.metroTextBoxPrenom.CustomButton.Name = "";
		this.metroTextBoxPrenom.CustomButton.Size = new System.Drawing.Size(21, 21);
		this.metroTextBoxPrenom.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.metroTextBoxPrenom.CustomButton.TabIndex = 1;
		this.metroTextBoxPrenom.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.metroTextBoxPrenom.CustomButton.UseSelectable = true;
		this.metroTextBoxPrenom.CustomButton.Visible = false;
		this.metroTextBoxPrenom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.laboBindingSource, "ContactPrenom", true));
		this.metroTextBoxPrenom.Lines = new string[0];
		this.metroTextBoxPrenom.Location = new System.Drawing.Point(114, 83);
		this.metroTextBoxPrenom.MaxLength = 32767;
		this.metroTextBoxPrenom.Name = "metroTextBoxPrenom";
		this.metroTextBoxPrenom.PasswordChar = '\0';
		this.metroTextBoxPrenom.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.metroTextBoxPrenom.SelectedText = "";
		this.metroTextBoxPrenom.SelectionLength = 0;
		this.metroTextBoxPrenom.SelectionStart = 0;
		this.metroTextBoxPrenom.ShortcutsEnabled = true;
		this.metroTextBoxPrenom.Size = new System.Drawing.Size(438, 23);
		this.metroTextBoxPrenom.TabIndex = 4;
		this.metroTextBoxPrenom.UseSelectable = true;
		this.metroTextBoxPrenom.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
		this.metroTextBoxPrenom.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		// 
		// metroLabel7
		// 
		this.metroLabel7.AutoSize = true;
		this.metroLabel7.Location = new System.Drawing.Point(21, 55);
		this.metroLabel7.Name = "metroLabel7";
		this.metroLabel7.Size = new System.Drawing.Size(46, 19);
		this.metroLabel7.TabIndex = 3;
		this.metroLabel7.Text = "Nom :";
		// 
		// metroTextBoxContactNom
		// 
		// 
		// 
		// 
		this.metroTextBoxContactNom.CustomButton.Image = null;
		this.metroTextBoxContactNom.CustomButton.Location = new System.Drawing.Point(416, 1);
		this.metroTextBoxContactNom.CustomButton.Name = "";
		this.metroTextBoxContactNom.CustomButton.Size = new System.Drawing.Size(21, 21);
		this.metroTextBoxContactNom.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.metroTextBoxContactNom.CustomButton.TabIndex = 1;
		this.metroTextBoxContactNom.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.metroTextBoxContactNom.CustomButton.UseSelectable = true;
		this.metroTextBoxContactNom.CustomButton.Visible = false;
		this.metroTextBoxContactNom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.laboBindingSource, "ContactNom", true));
		this.metroTextBoxContactNom.Lines = new string[0];
		this.metroTextBoxContactNom.Location = new System.Drawing.Point(114, 53);
		this.metroTextBoxContactNom.MaxLength = 32767;
		this.metroTextBoxContactNom.Name = "metroTextBoxContactNom";
		this.metroTextBoxContactNom.PasswordChar = '\0';
		this.metroTextBoxContactNom.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.metroTextBoxContactNom.SelectedText = "";
		this.metroTextBoxContactNom.SelectionLength = 0;
		this.metroTextBoxContactNom.SelectionStart = 0;
		this.metroTextBoxContactNom.ShortcutsEnabled = true;
		this.metroTextBoxContactNom.Size = new System.Drawing.Size(438, 23);
		this.metroTextBoxContactNom.TabIndex = 2;
		this.metroTextBoxContactNom.UseSelectable = true;
		this.metroTextBoxContactNom.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
		this.metroTextBoxContactNom.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		// 
		// metroLabel6
		// 
		this.metroLabel6.AutoSize = true;
		this.metroLabel6.Location = new System.Drawing.Point(21, 25);
		this.metroLabel6.Name = "metroLabel6";
		this.metroLabel6.Size = new System.Drawing.Size(54, 19);
		this.metroLabel6.TabIndex = 1;
		this.metroLabel6.Text = "Civilité :";
		// 
		// metroComboBoxContactCivilite
		// 
		this.metroComboBoxContactCivilite.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.laboBindingSource, "ContactCivilite", true));
		this.metroComboBoxContactCivilite.FontSize = MetroFramework.MetroComboBoxSize.Small;
		this.metroComboBoxContactCivilite.FormattingEnabled = true;
		this.metroComboBoxContactCivilite.IntegralHeight = false;
		this.metroComboBoxContactCivilite.ItemHeight = 19;
		this.metroComboBoxContactCivilite.Location = new System.Drawing.Point(114, 22);
		this.metroComboBoxContactCivilite.Name = "metroComboBoxContactCivilite";
		this.metroComboBoxContactCivilite.Size = new System.Drawing.Size(121, 25);
		this.metroComboBoxContactCivilite.Sorted = true;
		this.metroComboBoxContactCivilite.TabIndex = 0;
		this.metroComboBoxContactCivilite.UseSelectable = true;
		// 
		// groupBox1
		// 
		this.groupBox1.BackColor = System.Drawing.Color.Transparent;
		this.groupBox1.Controls.Add(this.metroTextBoxMel);
		this.groupBox1.Controls.Add(this.metroLabel5);
		this.groupBox1.Controls.Add(this.metroTextBoxVille);
		this.groupBox1.Controls.Add(this.metroLabel4);
		this.groupBox1.Controls.Add(this.metroLabel3);
		this.groupBox1.Controls.Add(this.metroTextBoxCodePostal);
		this.groupBox1.Controls.Add(this.metroTextBoxAdresse2);
		this.groupBox1.Controls.Add(this.metroLabel2);
		this.groupBox1.Controls.Add(this.metroTextBoxAdresse1);
		this.groupBox1.Controls.Add(this.metroLabel1);
		this.groupBox1.Controls.Add(this.metroTextBoxNom);
		this.groupBox1.Location = new System.Drawing.Point(3, 3);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(570, 186);
		this.groupBox1.TabIndex = 2;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Laboratoire";
		// 
		// metroTextBoxMel
		// 
		// 
		// 
		// 
		this.metroTextBoxMel.CustomButton.Image = null;
		this.metroTextBoxMel.CustomButton.Location = new System.Drawing.Point(416, 1);
		this.metroTextBoxMel.CustomButton.Name = "";
		this.metroTextBoxMel.CustomButton.Size = new System.Drawing.Size(21, 21);
		this.metroTextBoxMel.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.metroTextBoxMel.CustomButton.TabIndex = 1;
		this.metroTextBoxMel.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.metroTextBoxMel.CustomButton.UseSelectable = true;
		this.metroTextBoxMel.CustomButton.Visible = false;
		this.metroTextBoxMel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.laboBindingSource, "Mel", true));
		this.metroTextBoxMel.Lines = new string[0];
		this.metroTextBoxMel.Location = new System.Drawing.Point(114, 145);
		this.metroTextBoxMel.MaxLength = 32767;
		this.metroTextBoxMel.Name = "metroTextBoxMel";
		this.metroTextBoxMel.PasswordChar = '\0';
		this.metroTextBoxMel.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.metroTextBoxMel.SelectedText = "";
		this.metroTextBoxMel.SelectionLength = 0;
		this.metroTextBoxMel.SelectionStart = 0;
		this.metroTextBoxMel.ShortcutsEnabled = true;
		this.metroTextBoxMel.Size = new System.Drawing.Size(438, 23);
		this.metroTextBoxMel.TabIndex = 10;
		this.metroTextBoxMel.UseSelectable = true;
		this.metroTextBoxMel.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
		this.metroTextBoxMel.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		// 
		// metroLabel5
		// 
		this.metroLabel5.AutoSize = true;
		this.metroLabel5.Location = new System.Drawing.Point(21, 147);
		this.metroLabel5.Name = "metroLabel5";
		this.metroLabel5.Size = new System.Drawing.Size(38, 19);
		this.metroLabel5.TabIndex = 9;
		this.metroLabel5.Text = "Mél :";
		// 
		// metroTextBoxVille
		// 
		// 
		// 
		// 
		this.metroTextBoxVille.CustomButton.Image = null;
		this.metroTextBoxVille.CustomButton.Location = new System.Drawing.Point(287, 1);
		this.metroTextBoxVille.CustomButton.Name = "";
		this.metroTextBoxVille.CustomButton.Size = new System.Drawing.Size(21, 21);
		this.metroTextBoxVille.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.metroTextBoxVille.CustomButton.TabIndex = 1;
		this.metroTextBoxVille.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.metroTextBoxVille.CustomButton.UseSelectable = true;
		this.metroTextBoxVille.CustomButton.Visible = false;
		this.metroTextBoxVille.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.laboBindingSource, "Ville", true));
		this.metroTextBoxVille.Lines = new string[0];
		this.metroTextBoxVille.Location = new System.Drawing.Point(243, 114);
		this.metroTextBoxVille.MaxLength = 32767;
		this.metroTextBoxVille.Name = "metroTextBoxVille";
		this.metroTextBoxVille.PasswordChar = '\0';
		this.metroTextBoxVille.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.metroTextBoxVille.SelectedText = "";
		this.metroTextBoxVille.SelectionLength = 0;
		this.metroTextBoxVille.SelectionStart = 0;
		this.metroTextBoxVille.ShortcutsEnabled = true;
		this.metroTextBoxVille.Size = new System.Drawing.Size(309, 23);
		this.metroTextBoxVille.TabIndex = 8;
		this.metroTextBoxVille.UseSelectable = true;
		this.metroTextBoxVille.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
		this.metroTextBoxVille.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		// 
		// metroLabel4
		// 
		this.metroLabel4.AutoSize = true;
		this.metroLabel4.Location = new System.Drawing.Point(196, 116);
		this.metroLabel4.Name = "metroLabel4";
		this.metroLabel4.Size = new System.Drawing.Size(40, 19);
		this.metroLabel4.TabIndex = 7;
		this.metroLabel4.Text = "Ville :";
		// 
		// metroLabel3
		// 
		this.metroLabel3.AutoSize = true;
		this.metroLabel3.Location = new System.Drawing.Point(21, 116);
		this.metroLabel3.Name = "metroLabel3";
		this.metroLabel3.Size = new System.Drawing.Size(87, 19);
		this.metroLabel3.TabIndex = 6;
		this.metroLabel3.Text = "Code postal :";
		// 
		// metroTextBoxCodePostal
		// 
		// 
		// 
		// 
		this.metroTextBoxCodePostal.CustomButton.Image = null;
		this.metroTextBoxCodePostal.CustomButton.Location = new System.Drawing.Point(53, 1);
		this.metroTextBoxCodePostal.CustomButton.Name = "";
		this.metroTextBoxCodePostal.CustomButton.Size = new System.Drawing.Size(21, 21);
		this.metroTextBoxCodePostal.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.metroTextBoxCodePostal.CustomButton.TabIndex = 1;
		this.metroTextBoxCodePostal.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.metroTextBoxCodePostal.CustomButton.UseSelectable = true;
		this.metroTextBoxCodePostal.CustomButton.Visible = false;
		this.metroTextBoxCodePostal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.laboBindingSource, "CodePostal", true));
		this.metroTextBoxCodePostal.Lines = new string[0];
		this.metroTextBoxCodePostal.Location = new System.Drawing.Point(114, 114);
		this.metroTextBoxCodePostal.MaxLength = 32767;
		this.metroTextBoxCodePostal.Name = "metroTextBoxCodePostal";
		this.metroTextBoxCodePostal.PasswordChar = '\0';
		this.metroTextBoxCodePostal.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.metroTextBoxCodePostal.SelectedText = "";
		this.metroTextBoxCodePostal.SelectionLength = 0;
		this.metroTextBoxCodePostal.SelectionStart = 0;
		this.metroTextBoxCodePostal.ShortcutsEnabled = true;
		this.metroTextBoxCodePostal.Size = new System.Drawing.Size(75, 23);
		this.metroTextBoxCodePostal.TabIndex = 5;
		this.metroTextBoxCodePostal.UseSelectable = true;
		this.metroTextBoxCodePostal.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
		this.metroTextBoxCodePostal.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		// 
		// metroTextBoxAdresse2
		// 
		// 
		// 
		// 
		this.metroTextBoxAdresse2.CustomButton.Image = null;
		this.metroTextBoxAdresse2.CustomButton.Location = new System.Drawing.Point(416, 1);
		this.metroTextBoxAdresse2.CustomButton.Name = "";
		this.metroTextBoxAdresse2.CustomButton.Size = new System.Drawing.Size(21, 21);
		this.metroTextBoxAdresse2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.metroTextBoxAdresse2.CustomButton.TabIndex = 1;
		this.metroTextBoxAdresse2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.metroTextBoxAdresse2.CustomButton.UseSelectable = true;
		this.metroTextBoxAdresse2.CustomButton.Visible = false;
		this.metroTextBoxAdresse2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.laboBindingSource, "Adresse2", true));
		this.metroTextBoxAdresse2.Lines = new string[0];
		this.metroTextBoxAdresse2.Location = new System.Drawing.Point(114, 85);
		this.metroTextBoxAdresse2.MaxLength = 32767;
		this.metroTextBoxAdresse2.Name = "metroTextBoxAdresse2";
		this.metroTextBoxAdresse2.PasswordChar = '\0';
		this.metroTextBoxAdresse2.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.metroTextBoxAdresse2.SelectedText = "";
		this.metroTextBoxAdresse2.SelectionLength = 0;
		this.metroTextBoxAdresse2.SelectionStart = 0;
		this.metroTextBoxAdresse2.ShortcutsEnabled = true;
		this.metroTextBoxAdresse2.Size = new System.Drawing.Size(438, 23);
		this.metroTextBoxAdresse2.TabIndex = 4;
		this.metroTextBoxAdresse2.UseSelectable = true;
		this.metroTextBoxAdresse2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
		this.metroTextBoxAdresse2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		// 
		// metroLabel2
		// 
		this.metroLabel2.AutoSize = true;
		this.metroLabel2.Location = new System.Drawing.Point(21, 58);
		this.metroLabel2.Name = "metroLabel2";
		this.metroLabel2.Size = new System.Drawing.Size(62, 19);
		this.metroLabel2.TabIndex = 3;
		this.metroLabel2.Text = "Adresse :";
		// 
		// metroTextBoxAdresse1
		// 
		// 
		// 
		// 
		this.metroTextBoxAdresse1.CustomButton.Image = null;
		this.metroTextBoxAdresse1.CustomButton.Location = new System.Drawing.Point(416, 1);
		this.metroTextBoxAdresse1.CustomButton.Name = "";
		this.metroTextBoxAdresse1.CustomButton.Size = new System.Drawing.Size(21, 21);
		this.metroTextBoxAdresse1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.metroTextBoxAdresse1.CustomButton.TabIndex = 1;
		this.metroTextBoxAdresse1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.metroTextBoxAdresse1.CustomButton.UseSelectable = true;
		this.metroTextBoxAdresse1.CustomButton.Visible = false;
		this.metroTextBoxAdresse1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.laboBindingSource, "Adresse1", true));
		this.metroTextBoxAdresse1.Lines = new string[0];
		this.metroTextBoxAdresse1.Location = new System.Drawing.Point(114, 56);
		this.metroTextBoxAdresse1.MaxLength = 32767;
		this.metroTextBoxAdresse1.Name = "metroTextBoxAdresse1";
		this.metroTextBoxAdresse1.PasswordChar = '\0';
		this.metroTextBoxAdresse1.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.metroTextBoxAdresse1.SelectedText = "";
		this.metroTextBoxAdresse1.SelectionLength = 0;
		this.metroTextBoxAdresse1.SelectionStart = 0;
		this.metroTextBoxAdresse1.ShortcutsEnabled = true;
		this.metroTextBoxAdresse1.Size = new System.Drawing.Size(438, 23);
		this.metroTextBoxAdresse1.TabIndex = 2;
		this.metroTextBoxAdresse1.UseSelectable = true;
		this.metroTextBoxAdresse1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
		this.metroTextBoxAdresse1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		// 
		// metroLabel1
		// 
		this.metroLabel1.AutoSize = true;
		this.metroLabel1.Location = new System.Drawing.Point(21, 28);
		this.metroLabel1.Name = "metroLabel1";
		this.metroLabel1.Size = new System.Drawing.Size(46, 19);
		this.metroLabel1.TabIndex = 1;
		this.metroLabel1.Text = "Nom :";
		// 
		// metroTextBoxNom
		// 
		// 
		// 
		// 
		this.metroTextBoxNom.CustomButton.Image = null;
		this.metroTextBoxNom.CustomButton.Location = new System.Drawing.Point(416, 1);
		this.metroTextBoxNom.CustomButton.Name = "";
		this.metroTextBoxNom.CustomButton.Size = new System.Drawing.Size(21, 21);
		this.metroTextBoxNom.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
		this.metroTextBoxNom.CustomButton.TabIndex = 1;
		this.metroTextBoxNom.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
		this.metroTextBoxNom.CustomButton.UseSelectable = true;
		this.metroTextBoxNom.CustomButton.Visible = false;
		this.metroTextBoxNom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.laboBindingSource, "Nom", true));
		this.metroTextBoxNom.Lines = new string[0];
		this.metroTextBoxNom.Location = new System.Drawing.Point(114, 26);
		this.metroTextBoxNom.MaxLength = 32767;
		this.metroTextBoxNom.Name = "metroTextBoxNom";
		this.metroTextBoxNom.PasswordChar = '\0';
		this.metroTextBoxNom.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.metroTextBoxNom.SelectedText = "";
		this.metroTextBoxNom.SelectionLength = 0;
		this.metroTextBoxNom.SelectionStart = 0;
		this.metroTextBoxNom.ShortcutsEnabled = true;
		this.metroTextBoxNom.Size = new System.Drawing.Size(438, 23);
		this.metroTextBoxNom.TabIndex = 0;
		this.metroTextBoxNom.UseSelectable = true;
		this.metroTextBoxNom.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
		this.metroTextBoxNom.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
		// 
		// btnAnnuler
		// 
		this.btnAnnuler.Image = null;
		this.btnAnnuler.Location = new System.Drawing.Point(517, 485);
		this.btnAnnuler.Name = "btnAnnuler";
		this.btnAnnuler.Size = new System.Drawing.Size(75, 23);
		this.btnAnnuler.TabIndex = 1;
		this.btnAnnuler.Text = "Annuler";
		this.btnAnnuler.UseSelectable = true;
		this.btnAnnuler.UseVisualStyleBackColor = true;
		this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
		// 
		// btnEnregistrer
		// 
		this.btnEnregistrer.Image = null;
		this.btnEnregistrer.Location = new System.Drawing.Point(430, 485);
		this.btnEnregistrer.Name = "btnEnregistrer";
		this.btnEnregistrer.Size = new System.Drawing.Size(75, 23);
		this.btnEnregistrer.TabIndex = 2;
		this.btnEnregistrer.Text = "Enregistrer";
		this.btnEnregistrer.UseSelectable = true;
		this.btnEnregistrer.UseVisualStyleBackColor = true;
		this.btnEnregistrer.Click += new System.EventHandler(this.btnEnregistrer_Click);
		// 
		// errorProviderForm
		// 
		this.errorProviderForm.ContainerControl = this;
		// 
		// imageListForm
		// 
		this.imageListForm.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForm.ImageStream")));
		this.imageListForm.TransparentColor = System.Drawing.Color.Transparent;
		this.imageListForm.Images.SetKeyName(0, "erreur.jpg");
		this.imageListForm.Images.SetKeyName(1, "required.jpg");
		// 
		// LaboForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
		this.ClientSize = new System.Drawing.Size(624, 526);
		this.Controls.Add(this.btnEnregistrer);
		this.Controls.Add(this.btnAnnuler);
		this.Controls.Add(this.metroTabControl1);
		this.Name = "LaboForm";
		this.Resizable = false;
		this.Text = "Laboratoire";
		this.metroTabControl1.ResumeLayout(false);
		this.metroTabPage1.ResumeLayout(false);
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.laboBindingSource)).EndInit();
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
		this.ResumeLayout(false);
    }
		

		#endregion

    }
}

namespace aldaren.form
{
    partial class TraitementForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraitementForm));
			this.tabControl1 = new MetroFramework.Controls.MetroTabControl();
			this.tabPage1 = new MetroFramework.Controls.MetroTabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboBoxLocTrait = new SyveVik.draverex.DraverexComboBox();
			this.labelCalculee = new MetroFramework.Controls.MetroLabel();
			this.label5 = new MetroFramework.Controls.MetroLabel();
			this.textBoxQuantite = new MetroFramework.Controls.MetroTextBox();
			this.checkBoxValideTrait = new MetroFramework.Controls.MetroCheckBox();
			this.comboBoxUnite = new SyveVik.draverex.DraverexComboBox();
			this.label13 = new MetroFramework.Controls.MetroLabel();
			this.label11 = new MetroFramework.Controls.MetroLabel();
			this.comboBoxOperateur = new SyveVik.draverex.DraverexComboBox();
			this.dateTimePickerDateTrait = new MetroFramework.Controls.MetroDateTime();
			this.label3 = new MetroFramework.Controls.MetroLabel();
			this.labelVoieAdm = new MetroFramework.Controls.MetroLabel();
			this.comboBoxMoment = new MetroFramework.Controls.MetroComboBox();
			this.comboBoxVoieAdm = new SyveVik.draverex.DraverexComboBox();
			this.labelLocalisation = new MetroFramework.Controls.MetroLabel();
			this.radioButtonIndiv = new MetroFramework.Controls.MetroRadioButton();
			this.dateTimePickerHeure = new System.Windows.Forms.DateTimePicker();
			this.btnErase = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
			this.radioButtonTotale = new MetroFramework.Controls.MetroRadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelProduit = new MetroFramework.Controls.MetroLabel();
			this.comboBoxProduit = new SyveVik.draverex.DraverexComboBox();
			this.checkBoxHstosk = new MetroFramework.Controls.MetroCheckBox();
			this.label4 = new MetroFramework.Controls.MetroLabel();
			this.textBoxNomProduit = new MetroFramework.Controls.MetroTextBox();
			this.label6 = new MetroFramework.Controls.MetroLabel();
			this.textBoxOrdonnance = new MetroFramework.Controls.MetroTextBox();
			this.labelProtocole = new MetroFramework.Controls.MetroLabel();
			this.textBoxProtocole = new MetroFramework.Controls.MetroTextBox();
			this.labelNumLot = new MetroFramework.Controls.MetroLabel();
			this.textBoxNumLotFabric = new MetroFramework.Controls.MetroTextBox();
			this.btnRapatrierProduit = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
			this.label7 = new MetroFramework.Controls.MetroLabel();
			this.textBoxOrigine = new MetroFramework.Controls.MetroTextBox();
			this.groupBoxViande = new System.Windows.Forms.GroupBox();
			this.radioButtonNonConcerneViande = new MetroFramework.Controls.MetroRadioButton();
			this.radioButtonInterditViande = new MetroFramework.Controls.MetroRadioButton();
			this.radioButtonJourViande = new MetroFramework.Controls.MetroRadioButton();
			this.textBoxViande = new MetroFramework.Controls.MetroTextBox();
			this.groupBoxLait = new System.Windows.Forms.GroupBox();
			this.radioButtonNonConcerneLait = new MetroFramework.Controls.MetroRadioButton();
			this.radioButtonInterditLait = new MetroFramework.Controls.MetroRadioButton();
			this.radioButtonJourLait = new MetroFramework.Controls.MetroRadioButton();
			this.textBoxLait = new MetroFramework.Controls.MetroTextBox();
			this.buttonAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
			this.buttonEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
			this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
			this.imageListForm = new System.Windows.Forms.ImageList(this.components);
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.metroRadioButtonGarder = new MetroFramework.Controls.MetroRadioButton();
			this.metroRadioButtonJeter = new MetroFramework.Controls.MetroRadioButton();
			this.metroTextButtonSupprimer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxViande.SuspendLayout();
			this.groupBoxLait.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(23, 63);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(845, 451);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.UseSelectable = true;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.HorizontalScrollbarBarColor = true;
			this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
			this.tabPage1.HorizontalScrollbarSize = 10;
			this.tabPage1.Location = new System.Drawing.Point(4, 38);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(837, 409);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Général";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.tabPage1.VerticalScrollbarBarColor = true;
			this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
			this.tabPage1.VerticalScrollbarSize = 10;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Controls.Add(this.comboBoxLocTrait);
			this.groupBox2.Controls.Add(this.labelCalculee);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.textBoxQuantite);
			this.groupBox2.Controls.Add(this.checkBoxValideTrait);
			this.groupBox2.Controls.Add(this.comboBoxUnite);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.comboBoxOperateur);
			this.groupBox2.Controls.Add(this.dateTimePickerDateTrait);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.labelVoieAdm);
			this.groupBox2.Controls.Add(this.comboBoxMoment);
			this.groupBox2.Controls.Add(this.comboBoxVoieAdm);
			this.groupBox2.Controls.Add(this.labelLocalisation);
			this.groupBox2.Controls.Add(this.radioButtonIndiv);
			this.groupBox2.Controls.Add(this.dateTimePickerHeure);
			this.groupBox2.Controls.Add(this.btnErase);
			this.groupBox2.Controls.Add(this.radioButtonTotale);
			this.groupBox2.Location = new System.Drawing.Point(9, 224);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(828, 179);
			this.groupBox2.TabIndex = 87;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Administration";
			// 
			// comboBoxLocTrait
			// 
			this.comboBoxLocTrait.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxLocTrait.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.comboBoxLocTrait.FormattingEnabled = true;
			this.comboBoxLocTrait.IntegralHeight = false;
			this.comboBoxLocTrait.ItemHeight = 19;
			this.comboBoxLocTrait.Location = new System.Drawing.Point(539, 45);
			this.comboBoxLocTrait.Name = "comboBoxLocTrait";
			this.comboBoxLocTrait.Size = new System.Drawing.Size(247, 25);
			this.comboBoxLocTrait.Sorted = true;
			this.comboBoxLocTrait.TabIndex = 87;
			this.comboBoxLocTrait.UseSelectable = true;
			// 
			// labelCalculee
			// 
			this.labelCalculee.AutoSize = true;
			this.labelCalculee.Location = new System.Drawing.Point(19, 39);
			this.labelCalculee.Name = "labelCalculee";
			this.labelCalculee.Size = new System.Drawing.Size(55, 19);
			this.labelCalculee.TabIndex = 50;
			this.labelCalculee.Text = "calculée";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 19);
			this.label5.TabIndex = 54;
			this.label5.Text = "Quantité :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxQuantite
			// 
			// 
			// 
			// 
			this.textBoxQuantite.CustomButton.Image = null;
			this.textBoxQuantite.CustomButton.Location = new System.Drawing.Point(82, 2);
			this.textBoxQuantite.CustomButton.Name = "";
			this.textBoxQuantite.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxQuantite.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxQuantite.CustomButton.TabIndex = 1;
			this.textBoxQuantite.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxQuantite.CustomButton.UseSelectable = true;
			this.textBoxQuantite.CustomButton.Visible = false;
			this.textBoxQuantite.Lines = new string[0];
			this.textBoxQuantite.Location = new System.Drawing.Point(141, 20);
			this.textBoxQuantite.MaxLength = 32767;
			this.textBoxQuantite.Name = "textBoxQuantite";
			this.textBoxQuantite.PasswordChar = '\0';
			this.textBoxQuantite.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxQuantite.SelectedText = "";
			this.textBoxQuantite.SelectionLength = 0;
			this.textBoxQuantite.SelectionStart = 0;
			this.textBoxQuantite.ShortcutsEnabled = true;
			this.textBoxQuantite.Size = new System.Drawing.Size(100, 20);
			this.textBoxQuantite.TabIndex = 55;
			this.textBoxQuantite.UseSelectable = true;
			this.textBoxQuantite.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxQuantite.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// checkBoxValideTrait
			// 
			this.checkBoxValideTrait.AutoSize = true;
			this.checkBoxValideTrait.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxValideTrait.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.checkBoxValideTrait.FontWeight = MetroFramework.MetroCheckBoxWeight.Regular;
			this.checkBoxValideTrait.Location = new System.Drawing.Point(429, 150);
			this.checkBoxValideTrait.Name = "checkBoxValideTrait";
			this.checkBoxValideTrait.Size = new System.Drawing.Size(61, 19);
			this.checkBoxValideTrait.TabIndex = 86;
			this.checkBoxValideTrait.Text = "Validé";
			this.checkBoxValideTrait.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxValideTrait.UseSelectable = true;
			// 
			// comboBoxUnite
			// 
			this.comboBoxUnite.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxUnite.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.comboBoxUnite.FormattingEnabled = true;
			this.comboBoxUnite.IntegralHeight = false;
			this.comboBoxUnite.ItemHeight = 19;
			this.comboBoxUnite.Location = new System.Drawing.Point(245, 18);
			this.comboBoxUnite.Name = "comboBoxUnite";
			this.comboBoxUnite.Size = new System.Drawing.Size(121, 25);
			this.comboBoxUnite.Sorted = true;
			this.comboBoxUnite.TabIndex = 56;
			this.comboBoxUnite.UseSelectable = true;
			this.comboBoxUnite.Click += new System.EventHandler(this.comboBoxUnite_Click);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 150);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(77, 19);
			this.label13.TabIndex = 84;
			this.label13.Text = "Opérateur :";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 117);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(43, 19);
			this.label11.TabIndex = 78;
			this.label11.Text = "Date :";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxOperateur
			// 
			this.comboBoxOperateur.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.comboBoxOperateur.FormattingEnabled = true;
			this.comboBoxOperateur.IntegralHeight = false;
			this.comboBoxOperateur.ItemHeight = 19;
			this.comboBoxOperateur.Location = new System.Drawing.Point(141, 147);
			this.comboBoxOperateur.Name = "comboBoxOperateur";
			this.comboBoxOperateur.Size = new System.Drawing.Size(251, 25);
			this.comboBoxOperateur.Sorted = true;
			this.comboBoxOperateur.TabIndex = 85;
			this.comboBoxOperateur.UseSelectable = true;
			// 
			// dateTimePickerDateTrait
			// 
			this.dateTimePickerDateTrait.FontSize = MetroFramework.MetroDateTimeSize.Small;
			this.dateTimePickerDateTrait.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerDateTrait.Location = new System.Drawing.Point(141, 114);
			this.dateTimePickerDateTrait.MinimumSize = new System.Drawing.Size(0, 25);
			this.dateTimePickerDateTrait.Name = "dateTimePickerDateTrait";
			this.dateTimePickerDateTrait.Size = new System.Drawing.Size(100, 25);
			this.dateTimePickerDateTrait.TabIndex = 79;
			this.dateTimePickerDateTrait.Value = new System.DateTime(2014, 2, 12, 0, 0, 0, 0);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(394, 117);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 19);
			this.label3.TabIndex = 80;
			this.label3.Text = "Moment :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelVoieAdm
			// 
			this.labelVoieAdm.AutoSize = true;
			this.labelVoieAdm.Location = new System.Drawing.Point(394, 21);
			this.labelVoieAdm.Name = "labelVoieAdm";
			this.labelVoieAdm.Size = new System.Drawing.Size(140, 19);
			this.labelVoieAdm.TabIndex = 57;
			this.labelVoieAdm.Text = "Voie d\'administration :";
			this.labelVoieAdm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxMoment
			// 
			this.comboBoxMoment.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.comboBoxMoment.FormattingEnabled = true;
			this.comboBoxMoment.IntegralHeight = false;
			this.comboBoxMoment.ItemHeight = 19;
			this.comboBoxMoment.Location = new System.Drawing.Point(539, 114);
			this.comboBoxMoment.Name = "comboBoxMoment";
			this.comboBoxMoment.Size = new System.Drawing.Size(89, 25);
			this.comboBoxMoment.Sorted = true;
			this.comboBoxMoment.TabIndex = 81;
			this.comboBoxMoment.UseSelectable = true;
			// 
			// comboBoxVoieAdm
			// 
			this.comboBoxVoieAdm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxVoieAdm.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.comboBoxVoieAdm.FormattingEnabled = true;
			this.comboBoxVoieAdm.IntegralHeight = false;
			this.comboBoxVoieAdm.ItemHeight = 19;
			this.comboBoxVoieAdm.Location = new System.Drawing.Point(539, 18);
			this.comboBoxVoieAdm.Name = "comboBoxVoieAdm";
			this.comboBoxVoieAdm.Size = new System.Drawing.Size(247, 25);
			this.comboBoxVoieAdm.Sorted = true;
			this.comboBoxVoieAdm.TabIndex = 58;
			this.comboBoxVoieAdm.UseSelectable = true;
			this.comboBoxVoieAdm.Click += new System.EventHandler(this.comboBoxVoieAdm_Click);
			// 
			// labelLocalisation
			// 
			this.labelLocalisation.AutoSize = true;
			this.labelLocalisation.Location = new System.Drawing.Point(394, 48);
			this.labelLocalisation.Name = "labelLocalisation";
			this.labelLocalisation.Size = new System.Drawing.Size(144, 19);
			this.labelLocalisation.TabIndex = 59;
			this.labelLocalisation.Text = "Point d\'administration :";
			this.labelLocalisation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// radioButtonIndiv
			// 
			this.radioButtonIndiv.AutoSize = true;
			this.radioButtonIndiv.Enabled = false;
			this.radioButtonIndiv.Location = new System.Drawing.Point(146, 50);
			this.radioButtonIndiv.Name = "radioButtonIndiv";
			this.radioButtonIndiv.Size = new System.Drawing.Size(106, 15);
			this.radioButtonIndiv.TabIndex = 69;
			this.radioButtonIndiv.TabStop = true;
			this.radioButtonIndiv.Text = "qté par individu";
			this.radioButtonIndiv.UseSelectable = true;
			// 
			// dateTimePickerHeure
			// 
			this.dateTimePickerHeure.CustomFormat = "HH:mm";
			this.dateTimePickerHeure.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerHeure.Location = new System.Drawing.Point(246, 114);
			this.dateTimePickerHeure.MinimumSize = new System.Drawing.Size(4, 25);
			this.dateTimePickerHeure.Name = "dateTimePickerHeure";
			this.dateTimePickerHeure.ShowUpDown = true;
			this.dateTimePickerHeure.Size = new System.Drawing.Size(65, 25);
			this.dateTimePickerHeure.TabIndex = 82;
			this.dateTimePickerHeure.Enter += new System.EventHandler(this.dateTimePickerHeure_Enter);
			// 
			// btnErase
			// 
			this.btnErase.Image = ((System.Drawing.Image)(resources.GetObject("btnErase.Image")));
			this.btnErase.Location = new System.Drawing.Point(319, 115);
			this.btnErase.Name = "btnErase";
			this.btnErase.Size = new System.Drawing.Size(23, 22);
			this.btnErase.TabIndex = 83;
			this.btnErase.UseSelectable = true;
			this.btnErase.UseVisualStyleBackColor = true;
			this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
			// 
			// radioButtonTotale
			// 
			this.radioButtonTotale.AutoSize = true;
			this.radioButtonTotale.Enabled = false;
			this.radioButtonTotale.Location = new System.Drawing.Point(286, 50);
			this.radioButtonTotale.Name = "radioButtonTotale";
			this.radioButtonTotale.Size = new System.Drawing.Size(73, 15);
			this.radioButtonTotale.TabIndex = 70;
			this.radioButtonTotale.TabStop = true;
			this.radioButtonTotale.Text = "qté totale";
			this.radioButtonTotale.UseSelectable = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelProduit);
			this.groupBox1.Controls.Add(this.comboBoxProduit);
			this.groupBox1.Controls.Add(this.checkBoxHstosk);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.textBoxNomProduit);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.textBoxOrdonnance);
			this.groupBox1.Controls.Add(this.labelProtocole);
			this.groupBox1.Controls.Add(this.textBoxProtocole);
			this.groupBox1.Controls.Add(this.labelNumLot);
			this.groupBox1.Controls.Add(this.textBoxNumLotFabric);
			this.groupBox1.Controls.Add(this.btnRapatrierProduit);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.textBoxOrigine);
			this.groupBox1.Controls.Add(this.groupBoxViande);
			this.groupBox1.Controls.Add(this.groupBoxLait);
			this.groupBox1.Location = new System.Drawing.Point(8, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(829, 212);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Produit";
			// 
			// labelProduit
			// 
			this.labelProduit.AutoSize = true;
			this.labelProduit.Location = new System.Drawing.Point(6, 19);
			this.labelProduit.Name = "labelProduit";
			this.labelProduit.Size = new System.Drawing.Size(59, 19);
			this.labelProduit.TabIndex = 49;
			this.labelProduit.Text = "Produit :";
			this.labelProduit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxProduit
			// 
			this.comboBoxProduit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxProduit.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.comboBoxProduit.FormattingEnabled = true;
			this.comboBoxProduit.IntegralHeight = false;
			this.comboBoxProduit.ItemHeight = 19;
			this.comboBoxProduit.Location = new System.Drawing.Point(141, 16);
			this.comboBoxProduit.Name = "comboBoxProduit";
			this.comboBoxProduit.Size = new System.Drawing.Size(365, 25);
			this.comboBoxProduit.Sorted = true;
			this.comboBoxProduit.TabIndex = 50;
			this.comboBoxProduit.UseSelectable = true;
			this.comboBoxProduit.TextChanged += new System.EventHandler(this.comboBoxProduit_TextChanged);
			this.comboBoxProduit.Click += new System.EventHandler(this.comboBoxProduit_Click);
			this.comboBoxProduit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxProduit_KeyPress);
			// 
			// checkBoxHstosk
			// 
			this.checkBoxHstosk.AutoSize = true;
			this.checkBoxHstosk.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxHstosk.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.checkBoxHstosk.FontWeight = MetroFramework.MetroCheckBoxWeight.Regular;
			this.checkBoxHstosk.Location = new System.Drawing.Point(516, 50);
			this.checkBoxHstosk.Name = "checkBoxHstosk";
			this.checkBoxHstosk.Size = new System.Drawing.Size(85, 19);
			this.checkBoxHstosk.TabIndex = 51;
			this.checkBoxHstosk.Text = "Hors stock";
			this.checkBoxHstosk.UseSelectable = true;
			this.checkBoxHstosk.CheckedChanged += new System.EventHandler(this.checkBoxHstosk_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 50);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 19);
			this.label4.TabIndex = 52;
			this.label4.Text = "Nom du produit :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxNomProduit
			// 
			// 
			// 
			// 
			this.textBoxNomProduit.CustomButton.Image = null;
			this.textBoxNomProduit.CustomButton.Location = new System.Drawing.Point(344, 2);
			this.textBoxNomProduit.CustomButton.Name = "";
			this.textBoxNomProduit.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxNomProduit.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxNomProduit.CustomButton.TabIndex = 1;
			this.textBoxNomProduit.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxNomProduit.CustomButton.UseSelectable = true;
			this.textBoxNomProduit.CustomButton.Visible = false;
			this.textBoxNomProduit.Lines = new string[0];
			this.textBoxNomProduit.Location = new System.Drawing.Point(141, 49);
			this.textBoxNomProduit.MaxLength = 32767;
			this.textBoxNomProduit.Name = "textBoxNomProduit";
			this.textBoxNomProduit.PasswordChar = '\0';
			this.textBoxNomProduit.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxNomProduit.SelectedText = "";
			this.textBoxNomProduit.SelectionLength = 0;
			this.textBoxNomProduit.SelectionStart = 0;
			this.textBoxNomProduit.ShortcutsEnabled = true;
			this.textBoxNomProduit.Size = new System.Drawing.Size(362, 20);
			this.textBoxNomProduit.TabIndex = 53;
			this.textBoxNomProduit.UseSelectable = true;
			this.textBoxNomProduit.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxNomProduit.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(394, 111);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(89, 19);
			this.label6.TabIndex = 61;
			this.label6.Text = "Ordonnance :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxOrdonnance
			// 
			// 
			// 
			// 
			this.textBoxOrdonnance.CustomButton.Image = null;
			this.textBoxOrdonnance.CustomButton.Location = new System.Drawing.Point(178, 2);
			this.textBoxOrdonnance.CustomButton.Name = "";
			this.textBoxOrdonnance.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxOrdonnance.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxOrdonnance.CustomButton.TabIndex = 1;
			this.textBoxOrdonnance.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxOrdonnance.CustomButton.UseSelectable = true;
			this.textBoxOrdonnance.CustomButton.Visible = false;
			this.textBoxOrdonnance.Lines = new string[0];
			this.textBoxOrdonnance.Location = new System.Drawing.Point(539, 110);
			this.textBoxOrdonnance.MaxLength = 32767;
			this.textBoxOrdonnance.Name = "textBoxOrdonnance";
			this.textBoxOrdonnance.PasswordChar = '\0';
			this.textBoxOrdonnance.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxOrdonnance.SelectedText = "";
			this.textBoxOrdonnance.SelectionLength = 0;
			this.textBoxOrdonnance.SelectionStart = 0;
			this.textBoxOrdonnance.ShortcutsEnabled = true;
			this.textBoxOrdonnance.Size = new System.Drawing.Size(196, 20);
			this.textBoxOrdonnance.TabIndex = 62;
			this.textBoxOrdonnance.UseSelectable = true;
			this.textBoxOrdonnance.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxOrdonnance.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// labelProtocole
			// 
			this.labelProtocole.AutoSize = true;
			this.labelProtocole.Location = new System.Drawing.Point(6, 111);
			this.labelProtocole.Name = "labelProtocole";
			this.labelProtocole.Size = new System.Drawing.Size(73, 19);
			this.labelProtocole.TabIndex = 63;
			this.labelProtocole.Text = "Protocole :";
			this.labelProtocole.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxProtocole
			// 
			// 
			// 
			// 
			this.textBoxProtocole.CustomButton.Image = null;
			this.textBoxProtocole.CustomButton.Location = new System.Drawing.Point(183, 2);
			this.textBoxProtocole.CustomButton.Name = "";
			this.textBoxProtocole.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxProtocole.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxProtocole.CustomButton.TabIndex = 1;
			this.textBoxProtocole.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxProtocole.CustomButton.UseSelectable = true;
			this.textBoxProtocole.CustomButton.Visible = false;
			this.textBoxProtocole.Lines = new string[0];
			this.textBoxProtocole.Location = new System.Drawing.Point(141, 110);
			this.textBoxProtocole.MaxLength = 32767;
			this.textBoxProtocole.Name = "textBoxProtocole";
			this.textBoxProtocole.PasswordChar = '\0';
			this.textBoxProtocole.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxProtocole.SelectedText = "";
			this.textBoxProtocole.SelectionLength = 0;
			this.textBoxProtocole.SelectionStart = 0;
			this.textBoxProtocole.ShortcutsEnabled = true;
			this.textBoxProtocole.Size = new System.Drawing.Size(201, 20);
			this.textBoxProtocole.TabIndex = 64;
			this.textBoxProtocole.UseSelectable = true;
			this.textBoxProtocole.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxProtocole.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// labelNumLot
			// 
			this.labelNumLot.AutoSize = true;
			this.labelNumLot.Location = new System.Drawing.Point(6, 81);
			this.labelNumLot.Name = "labelNumLot";
			this.labelNumLot.Size = new System.Drawing.Size(135, 19);
			this.labelNumLot.TabIndex = 65;
			this.labelNumLot.Text = "N° lot de fabrication :";
			this.labelNumLot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxNumLotFabric
			// 
			// 
			// 
			// 
			this.textBoxNumLotFabric.CustomButton.Image = null;
			this.textBoxNumLotFabric.CustomButton.Location = new System.Drawing.Point(178, 2);
			this.textBoxNumLotFabric.CustomButton.Name = "";
			this.textBoxNumLotFabric.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxNumLotFabric.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxNumLotFabric.CustomButton.TabIndex = 1;
			this.textBoxNumLotFabric.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxNumLotFabric.CustomButton.UseSelectable = true;
			this.textBoxNumLotFabric.CustomButton.Visible = false;
			this.textBoxNumLotFabric.Lines = new string[0];
			this.textBoxNumLotFabric.Location = new System.Drawing.Point(141, 80);
			this.textBoxNumLotFabric.MaxLength = 32767;
			this.textBoxNumLotFabric.Name = "textBoxNumLotFabric";
			this.textBoxNumLotFabric.PasswordChar = '\0';
			this.textBoxNumLotFabric.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxNumLotFabric.SelectedText = "";
			this.textBoxNumLotFabric.SelectionLength = 0;
			this.textBoxNumLotFabric.SelectionStart = 0;
			this.textBoxNumLotFabric.ShortcutsEnabled = true;
			this.textBoxNumLotFabric.Size = new System.Drawing.Size(196, 20);
			this.textBoxNumLotFabric.TabIndex = 66;
			this.textBoxNumLotFabric.UseSelectable = true;
			this.textBoxNumLotFabric.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxNumLotFabric.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// btnRapatrierProduit
			// 
			this.btnRapatrierProduit.Image = null;
			this.btnRapatrierProduit.Location = new System.Drawing.Point(510, 18);
			this.btnRapatrierProduit.Name = "btnRapatrierProduit";
			this.btnRapatrierProduit.Size = new System.Drawing.Size(24, 21);
			this.btnRapatrierProduit.TabIndex = 71;
			this.btnRapatrierProduit.Text = "...";
			this.btnRapatrierProduit.UseSelectable = true;
			this.btnRapatrierProduit.UseVisualStyleBackColor = true;
			this.btnRapatrierProduit.Click += new System.EventHandler(this.btnRapatrierProduit_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(394, 81);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 19);
			this.label7.TabIndex = 67;
			this.label7.Text = "Origine :";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxOrigine
			// 
			// 
			// 
			// 
			this.textBoxOrigine.CustomButton.Image = null;
			this.textBoxOrigine.CustomButton.Location = new System.Drawing.Point(178, 2);
			this.textBoxOrigine.CustomButton.Name = "";
			this.textBoxOrigine.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxOrigine.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxOrigine.CustomButton.TabIndex = 1;
			this.textBoxOrigine.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxOrigine.CustomButton.UseSelectable = true;
			this.textBoxOrigine.CustomButton.Visible = false;
			this.textBoxOrigine.Lines = new string[0];
			this.textBoxOrigine.Location = new System.Drawing.Point(539, 80);
			this.textBoxOrigine.MaxLength = 32767;
			this.textBoxOrigine.Name = "textBoxOrigine";
			this.textBoxOrigine.PasswordChar = '\0';
			this.textBoxOrigine.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxOrigine.SelectedText = "";
			this.textBoxOrigine.SelectionLength = 0;
			this.textBoxOrigine.SelectionStart = 0;
			this.textBoxOrigine.ShortcutsEnabled = true;
			this.textBoxOrigine.Size = new System.Drawing.Size(196, 20);
			this.textBoxOrigine.TabIndex = 68;
			this.textBoxOrigine.UseSelectable = true;
			this.textBoxOrigine.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxOrigine.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// groupBoxViande
			// 
			this.groupBoxViande.Controls.Add(this.radioButtonNonConcerneViande);
			this.groupBoxViande.Controls.Add(this.radioButtonInterditViande);
			this.groupBoxViande.Controls.Add(this.radioButtonJourViande);
			this.groupBoxViande.Controls.Add(this.textBoxViande);
			this.groupBoxViande.Location = new System.Drawing.Point(7, 133);
			this.groupBoxViande.Name = "groupBoxViande";
			this.groupBoxViande.Size = new System.Drawing.Size(405, 73);
			this.groupBoxViande.TabIndex = 78;
			this.groupBoxViande.TabStop = false;
			this.groupBoxViande.Text = "Délais d\'attente viande";
			// 
			// radioButtonNonConcerneViande
			// 
			this.radioButtonNonConcerneViande.AutoSize = true;
			this.radioButtonNonConcerneViande.Location = new System.Drawing.Point(232, 44);
			this.radioButtonNonConcerneViande.Name = "radioButtonNonConcerneViande";
			this.radioButtonNonConcerneViande.Size = new System.Drawing.Size(98, 15);
			this.radioButtonNonConcerneViande.TabIndex = 75;
			this.radioButtonNonConcerneViande.TabStop = true;
			this.radioButtonNonConcerneViande.Text = "Non concerné";
			this.radioButtonNonConcerneViande.UseSelectable = true;
			// 
			// radioButtonInterditViande
			// 
			this.radioButtonInterditViande.AutoSize = true;
			this.radioButtonInterditViande.Location = new System.Drawing.Point(232, 20);
			this.radioButtonInterditViande.Name = "radioButtonInterditViande";
			this.radioButtonInterditViande.Size = new System.Drawing.Size(166, 15);
			this.radioButtonInterditViande.TabIndex = 74;
			this.radioButtonInterditViande.TabStop = true;
			this.radioButtonInterditViande.Text = "Interdit à la consommation";
			this.radioButtonInterditViande.UseSelectable = true;
			// 
			// radioButtonJourViande
			// 
			this.radioButtonJourViande.AutoSize = true;
			this.radioButtonJourViande.Location = new System.Drawing.Point(7, 20);
			this.radioButtonJourViande.Name = "radioButtonJourViande";
			this.radioButtonJourViande.Size = new System.Drawing.Size(113, 15);
			this.radioButtonJourViande.TabIndex = 0;
			this.radioButtonJourViande.TabStop = true;
			this.radioButtonJourViande.Text = "Nombre de jour :";
			this.radioButtonJourViande.UseSelectable = true;
			this.radioButtonJourViande.CheckedChanged += new System.EventHandler(this.radioButtonJourViande_CheckedChanged);
			// 
			// textBoxViande
			// 
			// 
			// 
			// 
			this.textBoxViande.CustomButton.Image = null;
			this.textBoxViande.CustomButton.Location = new System.Drawing.Point(53, 2);
			this.textBoxViande.CustomButton.Name = "";
			this.textBoxViande.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxViande.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxViande.CustomButton.TabIndex = 1;
			this.textBoxViande.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxViande.CustomButton.UseSelectable = true;
			this.textBoxViande.CustomButton.Visible = false;
			this.textBoxViande.Lines = new string[0];
			this.textBoxViande.Location = new System.Drawing.Point(133, 17);
			this.textBoxViande.MaxLength = 32767;
			this.textBoxViande.Name = "textBoxViande";
			this.textBoxViande.PasswordChar = '\0';
			this.textBoxViande.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxViande.SelectedText = "";
			this.textBoxViande.SelectionLength = 0;
			this.textBoxViande.SelectionStart = 0;
			this.textBoxViande.ShortcutsEnabled = true;
			this.textBoxViande.Size = new System.Drawing.Size(71, 20);
			this.textBoxViande.TabIndex = 73;
			this.textBoxViande.UseSelectable = true;
			this.textBoxViande.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxViande.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// groupBoxLait
			// 
			this.groupBoxLait.Controls.Add(this.radioButtonNonConcerneLait);
			this.groupBoxLait.Controls.Add(this.radioButtonInterditLait);
			this.groupBoxLait.Controls.Add(this.radioButtonJourLait);
			this.groupBoxLait.Controls.Add(this.textBoxLait);
			this.groupBoxLait.Location = new System.Drawing.Point(418, 133);
			this.groupBoxLait.Name = "groupBoxLait";
			this.groupBoxLait.Size = new System.Drawing.Size(405, 73);
			this.groupBoxLait.TabIndex = 79;
			this.groupBoxLait.TabStop = false;
			this.groupBoxLait.Text = "Délais d\'attente lait";
			// 
			// radioButtonNonConcerneLait
			// 
			this.radioButtonNonConcerneLait.AutoSize = true;
			this.radioButtonNonConcerneLait.Location = new System.Drawing.Point(230, 44);
			this.radioButtonNonConcerneLait.Name = "radioButtonNonConcerneLait";
			this.radioButtonNonConcerneLait.Size = new System.Drawing.Size(98, 15);
			this.radioButtonNonConcerneLait.TabIndex = 77;
			this.radioButtonNonConcerneLait.TabStop = true;
			this.radioButtonNonConcerneLait.Text = "Non concerné";
			this.radioButtonNonConcerneLait.UseSelectable = true;
			// 
			// radioButtonInterditLait
			// 
			this.radioButtonInterditLait.AutoSize = true;
			this.radioButtonInterditLait.Location = new System.Drawing.Point(230, 20);
			this.radioButtonInterditLait.Name = "radioButtonInterditLait";
			this.radioButtonInterditLait.Size = new System.Drawing.Size(166, 15);
			this.radioButtonInterditLait.TabIndex = 76;
			this.radioButtonInterditLait.TabStop = true;
			this.radioButtonInterditLait.Text = "Interdit à la consommation";
			this.radioButtonInterditLait.UseSelectable = true;
			// 
			// radioButtonJourLait
			// 
			this.radioButtonJourLait.AutoSize = true;
			this.radioButtonJourLait.Location = new System.Drawing.Point(9, 20);
			this.radioButtonJourLait.Name = "radioButtonJourLait";
			this.radioButtonJourLait.Size = new System.Drawing.Size(113, 15);
			this.radioButtonJourLait.TabIndex = 0;
			this.radioButtonJourLait.TabStop = true;
			this.radioButtonJourLait.Text = "Nombre de jour :";
			this.radioButtonJourLait.UseSelectable = true;
			this.radioButtonJourLait.CheckedChanged += new System.EventHandler(this.radioButtonJourLait_CheckedChanged);
			// 
			// textBoxLait
			// 
			// 
			// 
			// 
			this.textBoxLait.CustomButton.Image = null;
			this.textBoxLait.CustomButton.Location = new System.Drawing.Point(53, 2);
			this.textBoxLait.CustomButton.Name = "";
			this.textBoxLait.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxLait.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxLait.CustomButton.TabIndex = 1;
			this.textBoxLait.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxLait.CustomButton.UseSelectable = true;
			this.textBoxLait.CustomButton.Visible = false;
			this.textBoxLait.Lines = new string[0];
			this.textBoxLait.Location = new System.Drawing.Point(124, 17);
			this.textBoxLait.MaxLength = 32767;
			this.textBoxLait.Name = "textBoxLait";
			this.textBoxLait.PasswordChar = '\0';
			this.textBoxLait.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxLait.SelectedText = "";
			this.textBoxLait.SelectionLength = 0;
			this.textBoxLait.SelectionStart = 0;
			this.textBoxLait.ShortcutsEnabled = true;
			this.textBoxLait.Size = new System.Drawing.Size(71, 20);
			this.textBoxLait.TabIndex = 75;
			this.textBoxLait.UseSelectable = true;
			this.textBoxLait.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxLait.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// buttonAnnuler
			// 
			this.buttonAnnuler.Image = null;
			this.buttonAnnuler.Location = new System.Drawing.Point(784, 520);
			this.buttonAnnuler.Name = "buttonAnnuler";
			this.buttonAnnuler.Size = new System.Drawing.Size(75, 23);
			this.buttonAnnuler.TabIndex = 4;
			this.buttonAnnuler.Text = "Annuler";
			this.buttonAnnuler.UseSelectable = true;
			this.buttonAnnuler.UseVisualStyleBackColor = true;
			this.buttonAnnuler.Click += new System.EventHandler(this.OnAnnuler);
			// 
			// buttonEnregistrer
			// 
			this.buttonEnregistrer.Image = null;
			this.buttonEnregistrer.Location = new System.Drawing.Point(704, 520);
			this.buttonEnregistrer.Name = "buttonEnregistrer";
			this.buttonEnregistrer.Size = new System.Drawing.Size(75, 23);
			this.buttonEnregistrer.TabIndex = 3;
			this.buttonEnregistrer.Text = "Enregistrer";
			this.buttonEnregistrer.UseSelectable = true;
			this.buttonEnregistrer.UseVisualStyleBackColor = true;
			this.buttonEnregistrer.Click += new System.EventHandler(this.OnEnregistrer);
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
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.metroRadioButtonJeter);
			this.groupBox3.Controls.Add(this.metroRadioButtonGarder);
			this.groupBox3.Location = new System.Drawing.Point(19, 72);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(483, 36);
			this.groupBox3.TabIndex = 88;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Devenir du produit";
			// 
			// metroRadioButtonGarder
			// 
			this.metroRadioButtonGarder.AutoSize = true;
			this.metroRadioButtonGarder.Location = new System.Drawing.Point(127, 15);
			this.metroRadioButtonGarder.Name = "metroRadioButtonGarder";
			this.metroRadioButtonGarder.Size = new System.Drawing.Size(105, 15);
			this.metroRadioButtonGarder.TabIndex = 0;
			this.metroRadioButtonGarder.Text = "Garder en stock";
			this.metroRadioButtonGarder.UseSelectable = true;
			// 
			// metroRadioButtonJeter
			// 
			this.metroRadioButtonJeter.AutoSize = true;
			this.metroRadioButtonJeter.Location = new System.Drawing.Point(267, 14);
			this.metroRadioButtonJeter.Name = "metroRadioButtonJeter";
			this.metroRadioButtonJeter.Size = new System.Drawing.Size(133, 15);
			this.metroRadioButtonJeter.TabIndex = 1;
			this.metroRadioButtonJeter.Text = "Jeter après utilisation";
			this.metroRadioButtonJeter.UseSelectable = true;
			// 
			// metroTextButtonSupprimer
			// 
			this.metroTextButtonSupprimer.Image = null;
			this.metroTextButtonSupprimer.Location = new System.Drawing.Point(623, 520);
			this.metroTextButtonSupprimer.Name = "metroTextButtonSupprimer";
			this.metroTextButtonSupprimer.Size = new System.Drawing.Size(75, 23);
			this.metroTextButtonSupprimer.TabIndex = 5;
			this.metroTextButtonSupprimer.Text = "Supprimer";
			this.metroTextButtonSupprimer.UseSelectable = true;
			this.metroTextButtonSupprimer.UseVisualStyleBackColor = true;
			this.metroTextButtonSupprimer.Visible = false;
			this.metroTextButtonSupprimer.Click += new System.EventHandler(this.metroTextButtonSupprimer_Click);
			// 
			// TraitementForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
			this.ClientSize = new System.Drawing.Size(882, 553);
			this.Controls.Add(this.metroTextButtonSupprimer);
			this.Controls.Add(this.buttonAnnuler);
			this.Controls.Add(this.buttonEnregistrer);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(4, 0);
			this.Name = "TraitementForm";
			this.Resizable = false;
			this.Text = "Propriétés du traitement";
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxViande.ResumeLayout(false);
			this.groupBoxViande.PerformLayout();
			this.groupBoxLait.ResumeLayout(false);
			this.groupBoxLait.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTabControl tabControl1;
		private MetroFramework.Controls.MetroTabPage tabPage1;
		private sime.sanitaire.business.Traitement traitement;
		private MetroFramework.Controls.MetroTextBox.MetroTextButton buttonAnnuler;
		private MetroFramework.Controls.MetroTextBox.MetroTextButton buttonEnregistrer;
		private System.Windows.Forms.ErrorProvider errorProviderForm;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ImageList imageListForm;
		private SyveVik.draverex.DraverexComboBox comboBoxOperateur;
		private MetroFramework.Controls.MetroLabel label13;
		private MetroFramework.Controls.MetroTextBox textBoxNomProduit;
		private MetroFramework.Controls.MetroLabel label4;
		private SyveVik.draverex.DraverexComboBox comboBoxProduit;
		private MetroFramework.Controls.MetroCheckBox checkBoxHstosk;
		private SyveVik.draverex.DraverexComboBox comboBoxUnite;
		private MetroFramework.Controls.MetroTextBox.MetroTextButton btnErase;
		private System.Windows.Forms.DateTimePicker dateTimePickerHeure;
		private MetroFramework.Controls.MetroComboBox comboBoxMoment;
		private MetroFramework.Controls.MetroDateTime dateTimePickerDateTrait;
		private MetroFramework.Controls.MetroCheckBox checkBoxValideTrait;
		private MetroFramework.Controls.MetroTextBox textBoxQuantite;
		private MetroFramework.Controls.MetroLabel labelVoieAdm;
		private MetroFramework.Controls.MetroLabel label3;
		private SyveVik.draverex.DraverexComboBox comboBoxVoieAdm;
		private MetroFramework.Controls.MetroLabel labelLocalisation;
		private MetroFramework.Controls.MetroLabel label6;
		private MetroFramework.Controls.MetroTextBox textBoxOrdonnance;
		private MetroFramework.Controls.MetroLabel labelProtocole;
		private MetroFramework.Controls.MetroTextBox textBoxProtocole;
		private MetroFramework.Controls.MetroLabel labelNumLot;
		private MetroFramework.Controls.MetroTextBox textBoxNumLotFabric;
		private MetroFramework.Controls.MetroTextBox.MetroTextButton btnRapatrierProduit;
		private MetroFramework.Controls.MetroLabel label7;
		private MetroFramework.Controls.MetroTextBox textBoxOrigine;
		private System.Windows.Forms.GroupBox groupBox2;
		private MetroFramework.Controls.MetroLabel labelCalculee;
		private MetroFramework.Controls.MetroRadioButton radioButtonIndiv;
		private MetroFramework.Controls.MetroRadioButton radioButtonTotale;
		private MetroFramework.Controls.MetroLabel label5;
		private MetroFramework.Controls.MetroLabel labelProduit;
		private MetroFramework.Controls.MetroLabel label11;
		private SyveVik.draverex.DraverexComboBox comboBoxLocTrait;
		private System.Windows.Forms.GroupBox groupBoxViande;
		private System.Windows.Forms.GroupBox groupBoxLait;
		private MetroFramework.Controls.MetroRadioButton radioButtonJourViande;
		private MetroFramework.Controls.MetroTextBox textBoxViande;
		private MetroFramework.Controls.MetroRadioButton radioButtonJourLait;
		private MetroFramework.Controls.MetroTextBox textBoxLait;
		private MetroFramework.Controls.MetroRadioButton radioButtonNonConcerneViande;
		private MetroFramework.Controls.MetroRadioButton radioButtonInterditViande;
		private MetroFramework.Controls.MetroRadioButton radioButtonNonConcerneLait;
		private MetroFramework.Controls.MetroRadioButton radioButtonInterditLait;
		private System.Windows.Forms.GroupBox groupBox3;
		private MetroFramework.Controls.MetroRadioButton metroRadioButtonGarder;
		private MetroFramework.Controls.MetroRadioButton metroRadioButtonJeter;

		public virtual sime.sanitaire.business.Traitement Traitement
		{
			get { return traitement; }
			set { traitement = value; }
		}

		public MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButtonSupprimer;
		private sime.commun.business.Site siteEnCours;

		public sime.commun.business.Site SiteEnCours
		{
			get { return siteEnCours; }
			set { siteEnCours = value; }
		}
    }
}

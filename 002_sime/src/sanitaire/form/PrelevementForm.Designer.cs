namespace sime.sanitaire.form
{
    partial class PrelevementForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            MetroFramework.Controls.MetroLabel metroLabel2;
            MetroFramework.Controls.MetroLabel classePrelevLidLabel;
            MetroFramework.Controls.MetroLabel nbAnimauxLabel;
            MetroFramework.Controls.MetroLabel ageLabel;
            MetroFramework.Controls.MetroLabel typePrelevLidLabel;
            MetroFramework.Controls.MetroLabel typeRechercheLidLabel;
            MetroFramework.Controls.MetroLabel numINUAVLabel;
            MetroFramework.Controls.MetroLabel numDAPLabel;
            MetroFramework.Controls.MetroLabel numEchantillonLabel;
            MetroFramework.Controls.MetroLabel utilisateurLabel;
            MetroFramework.Controls.MetroLabel dateLabel;
            MetroFramework.Controls.MetroLabel metroLabel1;
            MetroFramework.Controls.MetroLabel eventRefLabel;
            MetroFramework.Controls.MetroLabel categAgeLabel;
            MetroFramework.Controls.MetroLabel metroLabelDocument;
            MetroFramework.Controls.MetroLabel refRapportLabel;
            MetroFramework.Controls.MetroLabel refInterneLaboLabel;
            MetroFramework.Controls.MetroLabel resultatLidLabel;
            MetroFramework.Controls.MetroLabel symptomeLabel;
            MetroFramework.Controls.MetroLabel localisationCode1Label;
            MetroFramework.Controls.MetroLabel localisationCode2Label;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrelevementForm));
            this.metroTabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.metroTabPageGeneral = new MetroFramework.Controls.MetroTabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnLoc2 = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnLoc1 = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.localisationCode2ComboBox = new MetroFramework.Controls.MetroComboBox();
            this.prelevementBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.localisationCode1ComboBox = new MetroFramework.Controls.MetroComboBox();
            this.localisationValeur2TextBox = new MetroFramework.Controls.MetroTextBox();
            this.localisationValeur1TextBox = new MetroFramework.Controls.MetroTextBox();
            this.groupBoxEvenement = new System.Windows.Forms.GroupBox();
            this.familleLabel = new MetroFramework.Controls.MetroLabel();
            this.familleComboBox = new MetroFramework.Controls.MetroComboBox();
            this.eventRefComboBox = new MetroFramework.Controls.MetroComboBox();
            this.groupBoxAnimal = new System.Windows.Forms.GroupBox();
            this.categAgeComboBox = new MetroFramework.Controls.MetroComboBox();
            this.nbAnimauxTextBox = new MetroFramework.Controls.MetroTextBox();
            this.ageTextBox = new MetroFramework.Controls.MetroTextBox();
            this.groupBoxPrelevement = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.symptomeTextBox = new MetroFramework.Controls.MetroTextBox();
            this.symptomeONNon = new MetroFramework.Controls.MetroRadioButton();
            this.symptomeONOui = new MetroFramework.Controls.MetroRadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.desinfectionONNon = new MetroFramework.Controls.MetroRadioButton();
            this.desinfectionONOui = new MetroFramework.Controls.MetroRadioButton();
            this.dateDateTimePicker = new MetroFramework.Controls.MetroDateTime();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.routineONNon = new MetroFramework.Controls.MetroRadioButton();
            this.routineONOui = new MetroFramework.Controls.MetroRadioButton();
            this.utilisateurComboBox = new MetroFramework.Controls.MetroComboBox();
            this.classePrelevLidComboBox = new MetroFramework.Controls.MetroComboBox();
            this.typeRechercheLidComboBox = new MetroFramework.Controls.MetroComboBox();
            this.numEchantillonTextBox = new MetroFramework.Controls.MetroTextBox();
            this.typePrelevLidComboBox = new MetroFramework.Controls.MetroComboBox();
            this.numDAPTextBox = new MetroFramework.Controls.MetroTextBox();
            this.numINUAVTextBox = new MetroFramework.Controls.MetroTextBox();
            this.groupBoxEnvoi = new System.Windows.Forms.GroupBox();
            this.metroTextButton1 = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.bonLivraisonComboBox = new MetroFramework.Controls.MetroComboBox();
            this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.groupBoxResultat = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnDeleteDoc = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnOuvrirPDF = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.metroTextButtonParcourir = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.metroTextBoxFichier = new MetroFramework.Controls.MetroTextBox();
            this.refInterneLaboTextBox = new MetroFramework.Controls.MetroTextBox();
            this.refRapportTextBox = new MetroFramework.Controls.MetroTextBox();
            this.resultatLidComboBox = new MetroFramework.Controls.MetroComboBox();
            this.metroTextButtonAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.metroTextButtonEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageListForm = new System.Windows.Forms.ImageList(this.components);
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.btnEchantillons = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnTableau = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            metroLabel2 = new MetroFramework.Controls.MetroLabel();
            classePrelevLidLabel = new MetroFramework.Controls.MetroLabel();
            nbAnimauxLabel = new MetroFramework.Controls.MetroLabel();
            ageLabel = new MetroFramework.Controls.MetroLabel();
            typePrelevLidLabel = new MetroFramework.Controls.MetroLabel();
            typeRechercheLidLabel = new MetroFramework.Controls.MetroLabel();
            numINUAVLabel = new MetroFramework.Controls.MetroLabel();
            numDAPLabel = new MetroFramework.Controls.MetroLabel();
            numEchantillonLabel = new MetroFramework.Controls.MetroLabel();
            utilisateurLabel = new MetroFramework.Controls.MetroLabel();
            dateLabel = new MetroFramework.Controls.MetroLabel();
            metroLabel1 = new MetroFramework.Controls.MetroLabel();
            eventRefLabel = new MetroFramework.Controls.MetroLabel();
            categAgeLabel = new MetroFramework.Controls.MetroLabel();
            metroLabelDocument = new MetroFramework.Controls.MetroLabel();
            refRapportLabel = new MetroFramework.Controls.MetroLabel();
            refInterneLaboLabel = new MetroFramework.Controls.MetroLabel();
            resultatLidLabel = new MetroFramework.Controls.MetroLabel();
            symptomeLabel = new MetroFramework.Controls.MetroLabel();
            localisationCode1Label = new MetroFramework.Controls.MetroLabel();
            localisationCode2Label = new MetroFramework.Controls.MetroLabel();
            this.metroTabControl1.SuspendLayout();
            this.metroTabPageGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prelevementBindingSource)).BeginInit();
            this.groupBoxEvenement.SuspendLayout();
            this.groupBoxAnimal.SuspendLayout();
            this.groupBoxPrelevement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxEnvoi.SuspendLayout();
            this.metroTabPage1.SuspendLayout();
            this.groupBoxResultat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.SuspendLayout();
            // 
            // metroLabel2
            // 
            metroLabel2.AutoSize = true;
            metroLabel2.BackColor = System.Drawing.Color.Transparent;
            metroLabel2.Location = new System.Drawing.Point(10, 25);
            metroLabel2.Name = "numBLLabel";
            metroLabel2.Size = new System.Drawing.Size(109, 19);
            metroLabel2.TabIndex = 4;
            metroLabel2.Text = "Bon de livraison :";
            // 
            // classePrelevLidLabel
            // 
            classePrelevLidLabel.AutoSize = true;
            classePrelevLidLabel.Location = new System.Drawing.Point(10, 27);
            classePrelevLidLabel.Name = "classePrelevLidLabel";
            classePrelevLidLabel.Size = new System.Drawing.Size(101, 19);
            classePrelevLidLabel.TabIndex = 6;
            classePrelevLidLabel.Text = "Type d\'analyse :";
            // 
            // nbAnimauxLabel
            // 
            nbAnimauxLabel.AutoSize = true;
            nbAnimauxLabel.Location = new System.Drawing.Point(10, 16);
            nbAnimauxLabel.Name = "nbAnimauxLabel";
            nbAnimauxLabel.Size = new System.Drawing.Size(130, 19);
            nbAnimauxLabel.TabIndex = 14;
            nbAnimauxLabel.Text = "Nombre d\'animaux :";
            // 
            // ageLabel
            // 
            ageLabel.AutoSize = true;
            ageLabel.Location = new System.Drawing.Point(278, 16);
            ageLabel.Name = "ageLabel";
            ageLabel.Size = new System.Drawing.Size(40, 19);
            ageLabel.TabIndex = 16;
            ageLabel.Text = "Age :";
            // 
            // typePrelevLidLabel
            // 
            typePrelevLidLabel.AutoSize = true;
            typePrelevLidLabel.Location = new System.Drawing.Point(10, 58);
            typePrelevLidLabel.Name = "typePrelevLidLabel";
            typePrelevLidLabel.Size = new System.Drawing.Size(140, 19);
            typePrelevLidLabel.TabIndex = 18;
            typePrelevLidLabel.Text = "Type de prélèvement :";
            // 
            // typeRechercheLidLabel
            // 
            typeRechercheLidLabel.AutoSize = true;
            typeRechercheLidLabel.Location = new System.Drawing.Point(10, 90);
            typeRechercheLidLabel.Name = "typeRechercheLidLabel";
            typeRechercheLidLabel.Size = new System.Drawing.Size(124, 19);
            typeRechercheLidLabel.TabIndex = 20;
            typeRechercheLidLabel.Text = "Type de recherche :";
            // 
            // numINUAVLabel
            // 
            numINUAVLabel.AutoSize = true;
            numINUAVLabel.Location = new System.Drawing.Point(461, 27);
            numINUAVLabel.Name = "numINUAVLabel";
            numINUAVLabel.Size = new System.Drawing.Size(108, 19);
            numINUAVLabel.TabIndex = 22;
            numINUAVLabel.Text = "Numéro INUAV :";
            // 
            // numDAPLabel
            // 
            numDAPLabel.AutoSize = true;
            numDAPLabel.Location = new System.Drawing.Point(461, 58);
            numDAPLabel.Name = "numDAPLabel";
            numDAPLabel.Size = new System.Drawing.Size(95, 19);
            numDAPLabel.TabIndex = 24;
            numDAPLabel.Text = "Numéro DAP :";
            // 
            // numEchantillonLabel
            // 
            numEchantillonLabel.AutoSize = true;
            numEchantillonLabel.Location = new System.Drawing.Point(461, 90);
            numEchantillonLabel.Name = "numEchantillonLabel";
            numEchantillonLabel.Size = new System.Drawing.Size(131, 19);
            numEchantillonLabel.TabIndex = 26;
            numEchantillonLabel.Text = "Numéro Echantillon :";
            // 
            // utilisateurLabel
            // 
            utilisateurLabel.AutoSize = true;
            utilisateurLabel.Location = new System.Drawing.Point(11, 122);
            utilisateurLabel.Name = "utilisateurLabel";
            utilisateurLabel.Size = new System.Drawing.Size(77, 19);
            utilisateurLabel.TabIndex = 27;
            utilisateurLabel.Text = "Opérateur :";
            // 
            // dateLabel
            // 
            dateLabel.AutoSize = true;
            dateLabel.Location = new System.Drawing.Point(461, 122);
            dateLabel.Name = "dateLabel";
            dateLabel.Size = new System.Drawing.Size(39, 19);
            dateLabel.TabIndex = 28;
            dateLabel.Text = "Date:";
            // 
            // metroLabel1
            // 
            metroLabel1.AutoSize = true;
            metroLabel1.Location = new System.Drawing.Point(389, 16);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new System.Drawing.Size(37, 19);
            metroLabel1.TabIndex = 29;
            metroLabel1.Text = "jours";
            // 
            // eventRefLabel
            // 
            eventRefLabel.AutoSize = true;
            eventRefLabel.Location = new System.Drawing.Point(10, 54);
            eventRefLabel.Name = "eventRefLabel";
            eventRefLabel.Size = new System.Drawing.Size(80, 19);
            eventRefLabel.TabIndex = 0;
            eventRefLabel.Text = "Evènement :";
            // 
            // categAgeLabel
            // 
            categAgeLabel.AutoSize = true;
            categAgeLabel.Location = new System.Drawing.Point(454, 16);
            categAgeLabel.Name = "categAgeLabel";
            categAgeLabel.Size = new System.Drawing.Size(111, 19);
            categAgeLabel.TabIndex = 29;
            categAgeLabel.Text = "Catégorie d\'age :";
            // 
            // metroLabelDocument
            // 
            metroLabelDocument.AutoSize = true;
            metroLabelDocument.Location = new System.Drawing.Point(11, 85);
            metroLabelDocument.Name = "metroLabelDocument";
            metroLabelDocument.Size = new System.Drawing.Size(54, 19);
            metroLabelDocument.TabIndex = 22;
            metroLabelDocument.Text = "Fichier :";
            // 
            // refRapportLabel
            // 
            refRapportLabel.AutoSize = true;
            refRapportLabel.Location = new System.Drawing.Point(11, 53);
            refRapportLabel.Name = "refRapportLabel";
            refRapportLabel.Size = new System.Drawing.Size(126, 19);
            refRapportLabel.TabIndex = 5;
            refRapportLabel.Text = "Référence Rapport :";
            // 
            // refInterneLaboLabel
            // 
            refInterneLaboLabel.AutoSize = true;
            refInterneLaboLabel.Location = new System.Drawing.Point(11, 22);
            refInterneLaboLabel.Name = "refInterneLaboLabel";
            refInterneLaboLabel.Size = new System.Drawing.Size(151, 19);
            refInterneLaboLabel.TabIndex = 1;
            refInterneLaboLabel.Text = "Référence interne Labo :";
            // 
            // resultatLidLabel
            // 
            resultatLidLabel.AutoSize = true;
            resultatLidLabel.Location = new System.Drawing.Point(460, 22);
            resultatLidLabel.Name = "resultatLidLabel";
            resultatLidLabel.Size = new System.Drawing.Size(61, 19);
            resultatLidLabel.TabIndex = 3;
            resultatLidLabel.Text = "Resultat :";
            // 
            // symptomeLabel
            // 
            symptomeLabel.AutoSize = true;
            symptomeLabel.Location = new System.Drawing.Point(161, 21);
            symptomeLabel.Name = "symptomeLabel";
            symptomeLabel.Size = new System.Drawing.Size(93, 19);
            symptomeLabel.TabIndex = 16;
            symptomeLabel.Text = "Symptome(s) :";
            // 
            // localisationCode1Label
            // 
            localisationCode1Label.AutoSize = true;
            localisationCode1Label.Location = new System.Drawing.Point(10, 25);
            localisationCode1Label.Name = "localisationCode1Label";
            localisationCode1Label.Size = new System.Drawing.Size(94, 19);
            localisationCode1Label.TabIndex = 0;
            localisationCode1Label.Text = "Localisation 1 :";
            // 
            // localisationCode2Label
            // 
            localisationCode2Label.AutoSize = true;
            localisationCode2Label.Location = new System.Drawing.Point(10, 62);
            localisationCode2Label.Name = "localisationCode2Label";
            localisationCode2Label.Size = new System.Drawing.Size(94, 19);
            localisationCode2Label.TabIndex = 2;
            localisationCode2Label.Text = "Localisation 2 :";
            // 
            // metroTabControl1
            // 
            this.metroTabControl1.Controls.Add(this.metroTabPageGeneral);
            this.metroTabControl1.Controls.Add(this.metroTabPage1);
            this.metroTabControl1.Location = new System.Drawing.Point(23, 63);
            this.metroTabControl1.Name = "metroTabControl1";
            this.metroTabControl1.SelectedIndex = 0;
            this.metroTabControl1.Size = new System.Drawing.Size(766, 643);
            this.metroTabControl1.TabIndex = 0;
            this.metroTabControl1.UseSelectable = true;
            // 
            // metroTabPageGeneral
            // 
            this.metroTabPageGeneral.AutoScroll = true;
            this.metroTabPageGeneral.Controls.Add(this.groupBox1);
            this.metroTabPageGeneral.Controls.Add(this.groupBoxEvenement);
            this.metroTabPageGeneral.Controls.Add(this.groupBoxAnimal);
            this.metroTabPageGeneral.Controls.Add(this.groupBoxPrelevement);
            this.metroTabPageGeneral.Controls.Add(this.groupBoxEnvoi);
            this.metroTabPageGeneral.HorizontalScrollbar = true;
            this.metroTabPageGeneral.HorizontalScrollbarBarColor = true;
            this.metroTabPageGeneral.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPageGeneral.HorizontalScrollbarSize = 10;
            this.metroTabPageGeneral.Location = new System.Drawing.Point(4, 38);
            this.metroTabPageGeneral.Name = "metroTabPageGeneral";
            this.metroTabPageGeneral.Size = new System.Drawing.Size(758, 601);
            this.metroTabPageGeneral.TabIndex = 0;
            this.metroTabPageGeneral.Text = "Général";
            this.metroTabPageGeneral.VerticalScrollbar = true;
            this.metroTabPageGeneral.VerticalScrollbarBarColor = true;
            this.metroTabPageGeneral.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPageGeneral.VerticalScrollbarSize = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnLoc2);
            this.groupBox1.Controls.Add(this.btnLoc1);
            this.groupBox1.Controls.Add(this.localisationCode2ComboBox);
            this.groupBox1.Controls.Add(this.localisationCode1ComboBox);
            this.groupBox1.Controls.Add(this.localisationValeur2TextBox);
            this.groupBox1.Controls.Add(this.localisationValeur1TextBox);
            this.groupBox1.Controls.Add(localisationCode2Label);
            this.groupBox1.Controls.Add(localisationCode1Label);
            this.groupBox1.Location = new System.Drawing.Point(7, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(743, 94);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Localisation";
            // 
            // btnLoc2
            // 
            this.btnLoc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoc2.Image = null;
            this.btnLoc2.Location = new System.Drawing.Point(696, 60);
            this.btnLoc2.Name = "btnLoc2";
            this.btnLoc2.Size = new System.Drawing.Size(23, 23);
            this.btnLoc2.TabIndex = 35;
            this.btnLoc2.Text = "...";
            this.btnLoc2.UseSelectable = true;
            this.btnLoc2.UseVisualStyleBackColor = true;
            this.btnLoc2.Click += new System.EventHandler(this.btnLoc2_Click);
            // 
            // btnLoc1
            // 
            this.btnLoc1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoc1.Image = null;
            this.btnLoc1.Location = new System.Drawing.Point(696, 22);
            this.btnLoc1.Name = "btnLoc1";
            this.btnLoc1.Size = new System.Drawing.Size(23, 23);
            this.btnLoc1.TabIndex = 33;
            this.btnLoc1.Text = "...";
            this.btnLoc1.UseSelectable = true;
            this.btnLoc1.UseVisualStyleBackColor = true;
            this.btnLoc1.Click += new System.EventHandler(this.btnLoc1_Click);
            // 
            // localisationCode2ComboBox
            // 
            this.localisationCode2ComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.prelevementBindingSource, "LocalisationCode2", true));
            this.localisationCode2ComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.localisationCode2ComboBox.FormattingEnabled = true;
            this.localisationCode2ComboBox.IntegralHeight = false;
            this.localisationCode2ComboBox.ItemHeight = 19;
            this.localisationCode2ComboBox.Location = new System.Drawing.Point(110, 59);
            this.localisationCode2ComboBox.Name = "localisationCode2ComboBox";
            this.localisationCode2ComboBox.Size = new System.Drawing.Size(139, 25);
            this.localisationCode2ComboBox.Sorted = true;
            this.localisationCode2ComboBox.TabIndex = 9;
            this.localisationCode2ComboBox.UseSelectable = true;
            this.localisationCode2ComboBox.SelectedValueChanged += new System.EventHandler(this.localisationCode2ComboBox_SelectedValueChanged);
            // 
            // prelevementBindingSource
            // 
            this.prelevementBindingSource.DataSource = typeof(sime.sanitaire.business.Prelevement);
            // 
            // localisationCode1ComboBox
            // 
            this.localisationCode1ComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.prelevementBindingSource, "LocalisationCode1", true));
            this.localisationCode1ComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.localisationCode1ComboBox.FormattingEnabled = true;
            this.localisationCode1ComboBox.IntegralHeight = false;
            this.localisationCode1ComboBox.ItemHeight = 19;
            this.localisationCode1ComboBox.Location = new System.Drawing.Point(110, 22);
            this.localisationCode1ComboBox.Name = "localisationCode1ComboBox";
            this.localisationCode1ComboBox.Size = new System.Drawing.Size(139, 25);
            this.localisationCode1ComboBox.Sorted = true;
            this.localisationCode1ComboBox.TabIndex = 8;
            this.localisationCode1ComboBox.UseSelectable = true;
            this.localisationCode1ComboBox.SelectedValueChanged += new System.EventHandler(this.localisationCode1ComboBox_SelectedValueChanged);
            // 
            // localisationValeur2TextBox
            // 
            // 
            // 
            // 
            this.localisationValeur2TextBox.CustomButton.Image = null;
            this.localisationValeur2TextBox.CustomButton.Location = new System.Drawing.Point(417, 2);
            this.localisationValeur2TextBox.CustomButton.Name = "";
            this.localisationValeur2TextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.localisationValeur2TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.localisationValeur2TextBox.CustomButton.TabIndex = 1;
            this.localisationValeur2TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.localisationValeur2TextBox.CustomButton.UseSelectable = true;
            this.localisationValeur2TextBox.CustomButton.Visible = false;
            this.localisationValeur2TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.prelevementBindingSource, "LocalisationValeur2", true));
            this.localisationValeur2TextBox.Lines = new string[0];
            this.localisationValeur2TextBox.Location = new System.Drawing.Point(255, 61);
            this.localisationValeur2TextBox.MaxLength = 32767;
            this.localisationValeur2TextBox.Name = "localisationValeur2TextBox";
            this.localisationValeur2TextBox.PasswordChar = '\0';
            this.localisationValeur2TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.localisationValeur2TextBox.SelectedText = "";
            this.localisationValeur2TextBox.SelectionLength = 0;
            this.localisationValeur2TextBox.SelectionStart = 0;
            this.localisationValeur2TextBox.ShortcutsEnabled = true;
            this.localisationValeur2TextBox.Size = new System.Drawing.Size(435, 20);
            this.localisationValeur2TextBox.TabIndex = 7;
            this.localisationValeur2TextBox.UseSelectable = true;
            this.localisationValeur2TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.localisationValeur2TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // localisationValeur1TextBox
            // 
            // 
            // 
            // 
            this.localisationValeur1TextBox.CustomButton.Image = null;
            this.localisationValeur1TextBox.CustomButton.Location = new System.Drawing.Point(417, 2);
            this.localisationValeur1TextBox.CustomButton.Name = "";
            this.localisationValeur1TextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.localisationValeur1TextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.localisationValeur1TextBox.CustomButton.TabIndex = 1;
            this.localisationValeur1TextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.localisationValeur1TextBox.CustomButton.UseSelectable = true;
            this.localisationValeur1TextBox.CustomButton.Visible = false;
            this.localisationValeur1TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.prelevementBindingSource, "LocalisationValeur1", true));
            this.localisationValeur1TextBox.Lines = new string[0];
            this.localisationValeur1TextBox.Location = new System.Drawing.Point(255, 24);
            this.localisationValeur1TextBox.MaxLength = 32767;
            this.localisationValeur1TextBox.Name = "localisationValeur1TextBox";
            this.localisationValeur1TextBox.PasswordChar = '\0';
            this.localisationValeur1TextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.localisationValeur1TextBox.SelectedText = "";
            this.localisationValeur1TextBox.SelectionLength = 0;
            this.localisationValeur1TextBox.SelectionStart = 0;
            this.localisationValeur1TextBox.ShortcutsEnabled = true;
            this.localisationValeur1TextBox.Size = new System.Drawing.Size(435, 20);
            this.localisationValeur1TextBox.TabIndex = 5;
            this.localisationValeur1TextBox.UseSelectable = true;
            this.localisationValeur1TextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.localisationValeur1TextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // groupBoxEvenement
            // 
            this.groupBoxEvenement.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxEvenement.Controls.Add(this.familleLabel);
            this.groupBoxEvenement.Controls.Add(this.familleComboBox);
            this.groupBoxEvenement.Controls.Add(eventRefLabel);
            this.groupBoxEvenement.Controls.Add(this.eventRefComboBox);
            this.groupBoxEvenement.Location = new System.Drawing.Point(7, 161);
            this.groupBoxEvenement.Name = "groupBoxEvenement";
            this.groupBoxEvenement.Size = new System.Drawing.Size(740, 86);
            this.groupBoxEvenement.TabIndex = 33;
            this.groupBoxEvenement.TabStop = false;
            this.groupBoxEvenement.Text = "Evènement";
            // 
            // familleLabel
            // 
            this.familleLabel.AutoSize = true;
            this.familleLabel.Location = new System.Drawing.Point(10, 23);
            this.familleLabel.Name = "familleLabel";
            this.familleLabel.Size = new System.Drawing.Size(137, 19);
            this.familleLabel.TabIndex = 3;
            this.familleLabel.Text = "Famille d\'évènement :";
            // 
            // familleComboBox
            // 
            this.familleComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.familleComboBox.FormattingEnabled = true;
            this.familleComboBox.IntegralHeight = false;
            this.familleComboBox.ItemHeight = 19;
            this.familleComboBox.Location = new System.Drawing.Point(194, 20);
            this.familleComboBox.Name = "familleComboBox";
            this.familleComboBox.Size = new System.Drawing.Size(378, 25);
            this.familleComboBox.Sorted = true;
            this.familleComboBox.TabIndex = 2;
            this.familleComboBox.UseSelectable = true;
            this.familleComboBox.TextChanged += new System.EventHandler(this.familleComboBox_TextChanged);
            // 
            // eventRefComboBox
            // 
            this.eventRefComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.prelevementBindingSource, "EventRef", true));
            this.eventRefComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.eventRefComboBox.FormattingEnabled = true;
            this.eventRefComboBox.IntegralHeight = false;
            this.eventRefComboBox.ItemHeight = 19;
            this.eventRefComboBox.Location = new System.Drawing.Point(194, 51);
            this.eventRefComboBox.Name = "eventRefComboBox";
            this.eventRefComboBox.Size = new System.Drawing.Size(378, 25);
            this.eventRefComboBox.Sorted = true;
            this.eventRefComboBox.TabIndex = 1;
            this.eventRefComboBox.UseSelectable = true;
            // 
            // groupBoxAnimal
            // 
            this.groupBoxAnimal.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxAnimal.Controls.Add(categAgeLabel);
            this.groupBoxAnimal.Controls.Add(this.categAgeComboBox);
            this.groupBoxAnimal.Controls.Add(metroLabel1);
            this.groupBoxAnimal.Controls.Add(nbAnimauxLabel);
            this.groupBoxAnimal.Controls.Add(this.nbAnimauxTextBox);
            this.groupBoxAnimal.Controls.Add(ageLabel);
            this.groupBoxAnimal.Controls.Add(this.ageTextBox);
            this.groupBoxAnimal.Location = new System.Drawing.Point(7, 104);
            this.groupBoxAnimal.Name = "groupBoxAnimal";
            this.groupBoxAnimal.Size = new System.Drawing.Size(740, 51);
            this.groupBoxAnimal.TabIndex = 32;
            this.groupBoxAnimal.TabStop = false;
            this.groupBoxAnimal.Text = "Animaux";
            // 
            // categAgeComboBox
            // 
            this.categAgeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.prelevementBindingSource, "CategAge", true));
            this.categAgeComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.categAgeComboBox.FormattingEnabled = true;
            this.categAgeComboBox.IntegralHeight = false;
            this.categAgeComboBox.ItemHeight = 19;
            this.categAgeComboBox.Location = new System.Drawing.Point(569, 13);
            this.categAgeComboBox.Name = "categAgeComboBox";
            this.categAgeComboBox.Size = new System.Drawing.Size(161, 25);
            this.categAgeComboBox.TabIndex = 30;
            this.categAgeComboBox.UseSelectable = true;
            // 
            // nbAnimauxTextBox
            // 
            // 
            // 
            // 
            this.nbAnimauxTextBox.CustomButton.Image = null;
            this.nbAnimauxTextBox.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.nbAnimauxTextBox.CustomButton.Name = "";
            this.nbAnimauxTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.nbAnimauxTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.nbAnimauxTextBox.CustomButton.TabIndex = 1;
            this.nbAnimauxTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.nbAnimauxTextBox.CustomButton.UseSelectable = true;
            this.nbAnimauxTextBox.CustomButton.Visible = false;
            this.nbAnimauxTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.prelevementBindingSource, "NbAnimaux", true));
            this.nbAnimauxTextBox.Lines = new string[0];
            this.nbAnimauxTextBox.Location = new System.Drawing.Point(149, 15);
            this.nbAnimauxTextBox.MaxLength = 32767;
            this.nbAnimauxTextBox.Name = "nbAnimauxTextBox";
            this.nbAnimauxTextBox.PasswordChar = '\0';
            this.nbAnimauxTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.nbAnimauxTextBox.SelectedText = "";
            this.nbAnimauxTextBox.SelectionLength = 0;
            this.nbAnimauxTextBox.SelectionStart = 0;
            this.nbAnimauxTextBox.ShortcutsEnabled = true;
            this.nbAnimauxTextBox.Size = new System.Drawing.Size(100, 20);
            this.nbAnimauxTextBox.TabIndex = 1;
            this.nbAnimauxTextBox.UseSelectable = true;
            this.nbAnimauxTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.nbAnimauxTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // ageTextBox
            // 
            // 
            // 
            // 
            this.ageTextBox.CustomButton.Image = null;
            this.ageTextBox.CustomButton.Location = new System.Drawing.Point(45, 2);
            this.ageTextBox.CustomButton.Name = "";
            this.ageTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.ageTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.ageTextBox.CustomButton.TabIndex = 1;
            this.ageTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.ageTextBox.CustomButton.UseSelectable = true;
            this.ageTextBox.CustomButton.Visible = false;
            this.ageTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.prelevementBindingSource, "Age", true));
            this.ageTextBox.Lines = new string[0];
            this.ageTextBox.Location = new System.Drawing.Point(320, 15);
            this.ageTextBox.MaxLength = 32767;
            this.ageTextBox.Name = "ageTextBox";
            this.ageTextBox.PasswordChar = '\0';
            this.ageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ageTextBox.SelectedText = "";
            this.ageTextBox.SelectionLength = 0;
            this.ageTextBox.SelectionStart = 0;
            this.ageTextBox.ShortcutsEnabled = true;
            this.ageTextBox.Size = new System.Drawing.Size(63, 20);
            this.ageTextBox.TabIndex = 6;
            this.ageTextBox.UseSelectable = true;
            this.ageTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.ageTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // groupBoxPrelevement
            // 
            this.groupBoxPrelevement.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxPrelevement.Controls.Add(this.pictureBox3);
            this.groupBoxPrelevement.Controls.Add(this.pictureBox2);
            this.groupBoxPrelevement.Controls.Add(this.pictureBox1);
            this.groupBoxPrelevement.Controls.Add(this.groupBox5);
            this.groupBoxPrelevement.Controls.Add(dateLabel);
            this.groupBoxPrelevement.Controls.Add(this.groupBox4);
            this.groupBoxPrelevement.Controls.Add(this.dateDateTimePicker);
            this.groupBoxPrelevement.Controls.Add(this.groupBox3);
            this.groupBoxPrelevement.Controls.Add(utilisateurLabel);
            this.groupBoxPrelevement.Controls.Add(this.utilisateurComboBox);
            this.groupBoxPrelevement.Controls.Add(this.classePrelevLidComboBox);
            this.groupBoxPrelevement.Controls.Add(classePrelevLidLabel);
            this.groupBoxPrelevement.Controls.Add(numEchantillonLabel);
            this.groupBoxPrelevement.Controls.Add(this.typeRechercheLidComboBox);
            this.groupBoxPrelevement.Controls.Add(this.numEchantillonTextBox);
            this.groupBoxPrelevement.Controls.Add(numDAPLabel);
            this.groupBoxPrelevement.Controls.Add(this.typePrelevLidComboBox);
            this.groupBoxPrelevement.Controls.Add(this.numDAPTextBox);
            this.groupBoxPrelevement.Controls.Add(typePrelevLidLabel);
            this.groupBoxPrelevement.Controls.Add(numINUAVLabel);
            this.groupBoxPrelevement.Controls.Add(typeRechercheLidLabel);
            this.groupBoxPrelevement.Controls.Add(this.numINUAVTextBox);
            this.groupBoxPrelevement.Location = new System.Drawing.Point(7, 253);
            this.groupBoxPrelevement.Name = "groupBoxPrelevement";
            this.groupBoxPrelevement.Size = new System.Drawing.Size(740, 275);
            this.groupBoxPrelevement.TabIndex = 30;
            this.groupBoxPrelevement.TabStop = false;
            this.groupBoxPrelevement.Text = "Prélèvement";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(702, 91);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(21, 16);
            this.pictureBox3.TabIndex = 30;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(702, 59);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(21, 16);
            this.pictureBox2.TabIndex = 30;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(702, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 16);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(symptomeLabel);
            this.groupBox5.Controls.Add(this.symptomeTextBox);
            this.groupBox5.Controls.Add(this.symptomeONNon);
            this.groupBox5.Controls.Add(this.symptomeONOui);
            this.groupBox5.Location = new System.Drawing.Point(16, 213);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(714, 55);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Contrôle après symptomes";
            // 
            // symptomeTextBox
            // 
            // 
            // 
            // 
            this.symptomeTextBox.CustomButton.Image = null;
            this.symptomeTextBox.CustomButton.Location = new System.Drawing.Point(429, 2);
            this.symptomeTextBox.CustomButton.Name = "";
            this.symptomeTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.symptomeTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.symptomeTextBox.CustomButton.TabIndex = 1;
            this.symptomeTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.symptomeTextBox.CustomButton.UseSelectable = true;
            this.symptomeTextBox.CustomButton.Visible = false;
            this.symptomeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.prelevementBindingSource, "Symptome", true));
            this.symptomeTextBox.Enabled = false;
            this.symptomeTextBox.Lines = new string[0];
            this.symptomeTextBox.Location = new System.Drawing.Point(260, 20);
            this.symptomeTextBox.MaxLength = 32767;
            this.symptomeTextBox.Name = "symptomeTextBox";
            this.symptomeTextBox.PasswordChar = '\0';
            this.symptomeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.symptomeTextBox.SelectedText = "";
            this.symptomeTextBox.SelectionLength = 0;
            this.symptomeTextBox.SelectionStart = 0;
            this.symptomeTextBox.ShortcutsEnabled = true;
            this.symptomeTextBox.Size = new System.Drawing.Size(447, 20);
            this.symptomeTextBox.TabIndex = 17;
            this.symptomeTextBox.UseSelectable = true;
            this.symptomeTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.symptomeTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // symptomeONNon
            // 
            this.symptomeONNon.AutoSize = true;
            this.symptomeONNon.Location = new System.Drawing.Point(97, 23);
            this.symptomeONNon.Name = "symptomeONNon";
            this.symptomeONNon.Size = new System.Drawing.Size(46, 15);
            this.symptomeONNon.TabIndex = 16;
            this.symptomeONNon.TabStop = true;
            this.symptomeONNon.Text = "Non";
            this.symptomeONNon.UseSelectable = true;
            // 
            // symptomeONOui
            // 
            this.symptomeONOui.Location = new System.Drawing.Point(30, 18);
            this.symptomeONOui.Name = "symptomeONOui";
            this.symptomeONOui.Size = new System.Drawing.Size(60, 24);
            this.symptomeONOui.TabIndex = 15;
            this.symptomeONOui.TabStop = true;
            this.symptomeONOui.Text = "Oui";
            this.symptomeONOui.UseSelectable = true;
            this.symptomeONOui.CheckedChanged += new System.EventHandler(this.symptomeONOui_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.desinfectionONNon);
            this.groupBox4.Controls.Add(this.desinfectionONOui);
            this.groupBox4.Location = new System.Drawing.Point(249, 159);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(220, 48);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Contrôle après désinfection";
            // 
            // desinfectionONNon
            // 
            this.desinfectionONNon.AutoSize = true;
            this.desinfectionONNon.Location = new System.Drawing.Point(97, 23);
            this.desinfectionONNon.Name = "desinfectionONNon";
            this.desinfectionONNon.Size = new System.Drawing.Size(46, 15);
            this.desinfectionONNon.TabIndex = 14;
            this.desinfectionONNon.TabStop = true;
            this.desinfectionONNon.Text = "Non";
            this.desinfectionONNon.UseSelectable = true;
            // 
            // desinfectionONOui
            // 
            this.desinfectionONOui.Location = new System.Drawing.Point(31, 18);
            this.desinfectionONOui.Name = "desinfectionONOui";
            this.desinfectionONOui.Size = new System.Drawing.Size(59, 24);
            this.desinfectionONOui.TabIndex = 13;
            this.desinfectionONOui.TabStop = true;
            this.desinfectionONOui.Text = "Oui";
            this.desinfectionONOui.UseSelectable = true;
            // 
            // dateDateTimePicker
            // 
            this.dateDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.prelevementBindingSource, "Date", true));
            this.dateDateTimePicker.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDateTimePicker.Location = new System.Drawing.Point(595, 119);
            this.dateDateTimePicker.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateDateTimePicker.Name = "dateDateTimePicker";
            this.dateDateTimePicker.Size = new System.Drawing.Size(100, 25);
            this.dateDateTimePicker.TabIndex = 10;
            this.dateDateTimePicker.Value = new System.DateTime(2016, 12, 1, 0, 0, 0, 0);
            this.dateDateTimePicker.ValueChanged += new System.EventHandler(this.dateDateTimePicker_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.routineONNon);
            this.groupBox3.Controls.Add(this.routineONOui);
            this.groupBox3.Location = new System.Drawing.Point(16, 159);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(220, 48);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Contrôle de routine";
            // 
            // routineONNon
            // 
            this.routineONNon.AutoSize = true;
            this.routineONNon.Location = new System.Drawing.Point(92, 23);
            this.routineONNon.Name = "routineONNon";
            this.routineONNon.Size = new System.Drawing.Size(46, 15);
            this.routineONNon.TabIndex = 12;
            this.routineONNon.TabStop = true;
            this.routineONNon.Text = "Non";
            this.routineONNon.UseSelectable = true;
            // 
            // routineONOui
            // 
            this.routineONOui.Location = new System.Drawing.Point(30, 18);
            this.routineONOui.Name = "routineONOui";
            this.routineONOui.Size = new System.Drawing.Size(59, 24);
            this.routineONOui.TabIndex = 11;
            this.routineONOui.TabStop = true;
            this.routineONOui.Text = "Oui";
            this.routineONOui.UseSelectable = true;
            // 
            // utilisateurComboBox
            // 
            this.utilisateurComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.prelevementBindingSource, "Utilisateur", true));
            this.utilisateurComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.utilisateurComboBox.FormattingEnabled = true;
            this.utilisateurComboBox.IntegralHeight = false;
            this.utilisateurComboBox.ItemHeight = 19;
            this.utilisateurComboBox.Location = new System.Drawing.Point(166, 119);
            this.utilisateurComboBox.Name = "utilisateurComboBox";
            this.utilisateurComboBox.Size = new System.Drawing.Size(271, 25);
            this.utilisateurComboBox.Sorted = true;
            this.utilisateurComboBox.TabIndex = 5;
            this.utilisateurComboBox.UseSelectable = true;
            // 
            // classePrelevLidComboBox
            // 
            this.classePrelevLidComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.prelevementBindingSource, "ClassePrelev", true));
            this.classePrelevLidComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.classePrelevLidComboBox.FormattingEnabled = true;
            this.classePrelevLidComboBox.IntegralHeight = false;
            this.classePrelevLidComboBox.ItemHeight = 19;
            this.classePrelevLidComboBox.Location = new System.Drawing.Point(166, 24);
            this.classePrelevLidComboBox.Name = "classePrelevLidComboBox";
            this.classePrelevLidComboBox.Size = new System.Drawing.Size(271, 25);
            this.classePrelevLidComboBox.Sorted = true;
            this.classePrelevLidComboBox.TabIndex = 2;
            this.classePrelevLidComboBox.UseSelectable = true;
            // 
            // typeRechercheLidComboBox
            // 
            this.typeRechercheLidComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.prelevementBindingSource, "TypeRecherche", true));
            this.typeRechercheLidComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.typeRechercheLidComboBox.FormattingEnabled = true;
            this.typeRechercheLidComboBox.IntegralHeight = false;
            this.typeRechercheLidComboBox.ItemHeight = 19;
            this.typeRechercheLidComboBox.Location = new System.Drawing.Point(166, 87);
            this.typeRechercheLidComboBox.Name = "typeRechercheLidComboBox";
            this.typeRechercheLidComboBox.Size = new System.Drawing.Size(271, 25);
            this.typeRechercheLidComboBox.Sorted = true;
            this.typeRechercheLidComboBox.TabIndex = 4;
            this.typeRechercheLidComboBox.UseSelectable = true;
            // 
            // numEchantillonTextBox
            // 
            // 
            // 
            // 
            this.numEchantillonTextBox.CustomButton.Image = null;
            this.numEchantillonTextBox.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.numEchantillonTextBox.CustomButton.Name = "";
            this.numEchantillonTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.numEchantillonTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.numEchantillonTextBox.CustomButton.TabIndex = 1;
            this.numEchantillonTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.numEchantillonTextBox.CustomButton.UseSelectable = true;
            this.numEchantillonTextBox.CustomButton.Visible = false;
            this.numEchantillonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.prelevementBindingSource, "NumEchantillon", true));
            this.numEchantillonTextBox.Lines = new string[0];
            this.numEchantillonTextBox.Location = new System.Drawing.Point(595, 89);
            this.numEchantillonTextBox.MaxLength = 32767;
            this.numEchantillonTextBox.Name = "numEchantillonTextBox";
            this.numEchantillonTextBox.PasswordChar = '\0';
            this.numEchantillonTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.numEchantillonTextBox.SelectedText = "";
            this.numEchantillonTextBox.SelectionLength = 0;
            this.numEchantillonTextBox.SelectionStart = 0;
            this.numEchantillonTextBox.ShortcutsEnabled = true;
            this.numEchantillonTextBox.Size = new System.Drawing.Size(100, 20);
            this.numEchantillonTextBox.TabIndex = 9;
            this.numEchantillonTextBox.UseSelectable = true;
            this.numEchantillonTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.numEchantillonTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // typePrelevLidComboBox
            // 
            this.typePrelevLidComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.prelevementBindingSource, "TypePrelev", true));
            this.typePrelevLidComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.typePrelevLidComboBox.FormattingEnabled = true;
            this.typePrelevLidComboBox.IntegralHeight = false;
            this.typePrelevLidComboBox.ItemHeight = 19;
            this.typePrelevLidComboBox.Location = new System.Drawing.Point(166, 55);
            this.typePrelevLidComboBox.Name = "typePrelevLidComboBox";
            this.typePrelevLidComboBox.Size = new System.Drawing.Size(271, 25);
            this.typePrelevLidComboBox.Sorted = true;
            this.typePrelevLidComboBox.TabIndex = 3;
            this.typePrelevLidComboBox.UseSelectable = true;
            // 
            // numDAPTextBox
            // 
            // 
            // 
            // 
            this.numDAPTextBox.CustomButton.Image = null;
            this.numDAPTextBox.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.numDAPTextBox.CustomButton.Name = "";
            this.numDAPTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.numDAPTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.numDAPTextBox.CustomButton.TabIndex = 1;
            this.numDAPTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.numDAPTextBox.CustomButton.UseSelectable = true;
            this.numDAPTextBox.CustomButton.Visible = false;
            this.numDAPTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.prelevementBindingSource, "NumDAP", true));
            this.numDAPTextBox.Lines = new string[0];
            this.numDAPTextBox.Location = new System.Drawing.Point(595, 57);
            this.numDAPTextBox.MaxLength = 32767;
            this.numDAPTextBox.Name = "numDAPTextBox";
            this.numDAPTextBox.PasswordChar = '\0';
            this.numDAPTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.numDAPTextBox.SelectedText = "";
            this.numDAPTextBox.SelectionLength = 0;
            this.numDAPTextBox.SelectionStart = 0;
            this.numDAPTextBox.ShortcutsEnabled = true;
            this.numDAPTextBox.Size = new System.Drawing.Size(100, 20);
            this.numDAPTextBox.TabIndex = 8;
            this.numDAPTextBox.UseSelectable = true;
            this.numDAPTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.numDAPTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // numINUAVTextBox
            // 
            // 
            // 
            // 
            this.numINUAVTextBox.CustomButton.Image = null;
            this.numINUAVTextBox.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.numINUAVTextBox.CustomButton.Name = "";
            this.numINUAVTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.numINUAVTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.numINUAVTextBox.CustomButton.TabIndex = 1;
            this.numINUAVTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.numINUAVTextBox.CustomButton.UseSelectable = true;
            this.numINUAVTextBox.CustomButton.Visible = false;
            this.numINUAVTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.prelevementBindingSource, "NumINUAV", true));
            this.numINUAVTextBox.Lines = new string[0];
            this.numINUAVTextBox.Location = new System.Drawing.Point(595, 26);
            this.numINUAVTextBox.MaxLength = 32767;
            this.numINUAVTextBox.Name = "numINUAVTextBox";
            this.numINUAVTextBox.PasswordChar = '\0';
            this.numINUAVTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.numINUAVTextBox.SelectedText = "";
            this.numINUAVTextBox.SelectionLength = 0;
            this.numINUAVTextBox.SelectionStart = 0;
            this.numINUAVTextBox.ShortcutsEnabled = true;
            this.numINUAVTextBox.Size = new System.Drawing.Size(100, 20);
            this.numINUAVTextBox.TabIndex = 7;
            this.numINUAVTextBox.UseSelectable = true;
            this.numINUAVTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.numINUAVTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // groupBoxEnvoi
            // 
            this.groupBoxEnvoi.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxEnvoi.Controls.Add(this.metroTextButton1);
            this.groupBoxEnvoi.Controls.Add(this.bonLivraisonComboBox);
            this.groupBoxEnvoi.Controls.Add(metroLabel2);
            this.groupBoxEnvoi.Location = new System.Drawing.Point(7, 534);
            this.groupBoxEnvoi.Name = "groupBoxEnvoi";
            this.groupBoxEnvoi.Size = new System.Drawing.Size(740, 60);
            this.groupBoxEnvoi.TabIndex = 28;
            this.groupBoxEnvoi.TabStop = false;
            this.groupBoxEnvoi.Text = "Envoi";
            // 
            // metroTextButton1
            // 
            this.metroTextButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroTextButton1.Image = null;
            this.metroTextButton1.Location = new System.Drawing.Point(549, 23);
            this.metroTextButton1.Name = "metroTextButton1";
            this.metroTextButton1.Size = new System.Drawing.Size(23, 23);
            this.metroTextButton1.TabIndex = 32;
            this.metroTextButton1.Text = "+";
            this.metroTextButton1.UseSelectable = true;
            this.metroTextButton1.UseVisualStyleBackColor = true;
            this.metroTextButton1.Click += new System.EventHandler(this.metroTextButton1_Click_1);
            // 
            // bonLivraisonComboBox
            // 
            this.bonLivraisonComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.prelevementBindingSource, "BonLivraison", true));
            this.bonLivraisonComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.bonLivraisonComboBox.FormattingEnabled = true;
            this.bonLivraisonComboBox.IntegralHeight = false;
            this.bonLivraisonComboBox.ItemHeight = 19;
            this.bonLivraisonComboBox.Location = new System.Drawing.Point(194, 22);
            this.bonLivraisonComboBox.Name = "bonLivraisonComboBox";
            this.bonLivraisonComboBox.Size = new System.Drawing.Size(347, 25);
            this.bonLivraisonComboBox.Sorted = true;
            this.bonLivraisonComboBox.TabIndex = 18;
            this.bonLivraisonComboBox.UseSelectable = true;
            // 
            // metroTabPage1
            // 
            this.metroTabPage1.Controls.Add(this.groupBoxResultat);
            this.metroTabPage1.HorizontalScrollbarBarColor = true;
            this.metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.HorizontalScrollbarSize = 10;
            this.metroTabPage1.Location = new System.Drawing.Point(4, 38);
            this.metroTabPage1.Name = "metroTabPage1";
            this.metroTabPage1.Size = new System.Drawing.Size(758, 601);
            this.metroTabPage1.TabIndex = 1;
            this.metroTabPage1.Text = "Résultat";
            this.metroTabPage1.VerticalScrollbarBarColor = true;
            this.metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.VerticalScrollbarSize = 10;
            // 
            // groupBoxResultat
            // 
            this.groupBoxResultat.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxResultat.Controls.Add(this.pictureBox4);
            this.groupBoxResultat.Controls.Add(this.btnDeleteDoc);
            this.groupBoxResultat.Controls.Add(this.btnOuvrirPDF);
            this.groupBoxResultat.Controls.Add(this.metroTextButtonParcourir);
            this.groupBoxResultat.Controls.Add(this.metroTextBoxFichier);
            this.groupBoxResultat.Controls.Add(metroLabelDocument);
            this.groupBoxResultat.Controls.Add(refRapportLabel);
            this.groupBoxResultat.Controls.Add(this.refInterneLaboTextBox);
            this.groupBoxResultat.Controls.Add(this.refRapportTextBox);
            this.groupBoxResultat.Controls.Add(refInterneLaboLabel);
            this.groupBoxResultat.Controls.Add(resultatLidLabel);
            this.groupBoxResultat.Controls.Add(this.resultatLidComboBox);
            this.groupBoxResultat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxResultat.Location = new System.Drawing.Point(7, 17);
            this.groupBoxResultat.Name = "groupBoxResultat";
            this.groupBoxResultat.Size = new System.Drawing.Size(740, 122);
            this.groupBoxResultat.TabIndex = 32;
            this.groupBoxResultat.TabStop = false;
            this.groupBoxResultat.Text = "Résultat";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(673, 23);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(21, 16);
            this.pictureBox4.TabIndex = 31;
            this.pictureBox4.TabStop = false;
            // 
            // btnDeleteDoc
            // 
            this.btnDeleteDoc.Image = global::sime.Properties.Resources.corbeille;
            this.btnDeleteDoc.Location = new System.Drawing.Point(627, 83);
            this.btnDeleteDoc.Name = "btnDeleteDoc";
            this.btnDeleteDoc.Size = new System.Drawing.Size(23, 23);
            this.btnDeleteDoc.TabIndex = 24;
            this.btnDeleteDoc.UseSelectable = true;
            this.btnDeleteDoc.UseVisualStyleBackColor = true;
            this.btnDeleteDoc.Click += new System.EventHandler(this.btnDeleteDoc_Click_1);
            // 
            // btnOuvrirPDF
            // 
            this.btnOuvrirPDF.Image = null;
            this.btnOuvrirPDF.Location = new System.Drawing.Point(656, 83);
            this.btnOuvrirPDF.Name = "btnOuvrirPDF";
            this.btnOuvrirPDF.Size = new System.Drawing.Size(75, 23);
            this.btnOuvrirPDF.TabIndex = 3;
            this.btnOuvrirPDF.Text = "Ouvrir";
            this.btnOuvrirPDF.UseSelectable = true;
            this.btnOuvrirPDF.UseVisualStyleBackColor = true;
            this.btnOuvrirPDF.Click += new System.EventHandler(this.btnOuvrirPDF_Click);
            // 
            // metroTextButtonParcourir
            // 
            this.metroTextButtonParcourir.Image = null;
            this.metroTextButtonParcourir.Location = new System.Drawing.Point(546, 83);
            this.metroTextButtonParcourir.Name = "metroTextButtonParcourir";
            this.metroTextButtonParcourir.Size = new System.Drawing.Size(75, 23);
            this.metroTextButtonParcourir.TabIndex = 3;
            this.metroTextButtonParcourir.Text = "Parcourir...";
            this.metroTextButtonParcourir.UseSelectable = true;
            this.metroTextButtonParcourir.UseVisualStyleBackColor = true;
            this.metroTextButtonParcourir.Click += new System.EventHandler(this.metroTextButtonParcourir_Click);
            // 
            // metroTextBoxFichier
            // 
            // 
            // 
            // 
            this.metroTextBoxFichier.CustomButton.Image = null;
            this.metroTextBoxFichier.CustomButton.Location = new System.Drawing.Point(329, 2);
            this.metroTextBoxFichier.CustomButton.Name = "";
            this.metroTextBoxFichier.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.metroTextBoxFichier.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTextBoxFichier.CustomButton.TabIndex = 1;
            this.metroTextBoxFichier.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTextBoxFichier.CustomButton.UseSelectable = true;
            this.metroTextBoxFichier.CustomButton.Visible = false;
            this.metroTextBoxFichier.Enabled = false;
            this.metroTextBoxFichier.Lines = new string[0];
            this.metroTextBoxFichier.Location = new System.Drawing.Point(194, 84);
            this.metroTextBoxFichier.MaxLength = 32767;
            this.metroTextBoxFichier.Name = "metroTextBoxFichier";
            this.metroTextBoxFichier.PasswordChar = '\0';
            this.metroTextBoxFichier.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTextBoxFichier.SelectedText = "";
            this.metroTextBoxFichier.SelectionLength = 0;
            this.metroTextBoxFichier.SelectionStart = 0;
            this.metroTextBoxFichier.ShortcutsEnabled = true;
            this.metroTextBoxFichier.Size = new System.Drawing.Size(347, 20);
            this.metroTextBoxFichier.TabIndex = 23;
            this.metroTextBoxFichier.UseSelectable = true;
            this.metroTextBoxFichier.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.metroTextBoxFichier.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // refInterneLaboTextBox
            // 
            // 
            // 
            // 
            this.refInterneLaboTextBox.CustomButton.Image = null;
            this.refInterneLaboTextBox.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.refInterneLaboTextBox.CustomButton.Name = "";
            this.refInterneLaboTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.refInterneLaboTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.refInterneLaboTextBox.CustomButton.TabIndex = 1;
            this.refInterneLaboTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.refInterneLaboTextBox.CustomButton.UseSelectable = true;
            this.refInterneLaboTextBox.CustomButton.Visible = false;
            this.refInterneLaboTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.prelevementBindingSource, "RefInterneLabo", true));
            this.refInterneLaboTextBox.Lines = new string[0];
            this.refInterneLaboTextBox.Location = new System.Drawing.Point(194, 21);
            this.refInterneLaboTextBox.MaxLength = 32767;
            this.refInterneLaboTextBox.Name = "refInterneLaboTextBox";
            this.refInterneLaboTextBox.PasswordChar = '\0';
            this.refInterneLaboTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.refInterneLaboTextBox.SelectedText = "";
            this.refInterneLaboTextBox.SelectionLength = 0;
            this.refInterneLaboTextBox.SelectionStart = 0;
            this.refInterneLaboTextBox.ShortcutsEnabled = true;
            this.refInterneLaboTextBox.Size = new System.Drawing.Size(100, 20);
            this.refInterneLaboTextBox.TabIndex = 19;
            this.refInterneLaboTextBox.UseSelectable = true;
            this.refInterneLaboTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.refInterneLaboTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // refRapportTextBox
            // 
            // 
            // 
            // 
            this.refRapportTextBox.CustomButton.Image = null;
            this.refRapportTextBox.CustomButton.Location = new System.Drawing.Point(473, 2);
            this.refRapportTextBox.CustomButton.Name = "";
            this.refRapportTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.refRapportTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.refRapportTextBox.CustomButton.TabIndex = 1;
            this.refRapportTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.refRapportTextBox.CustomButton.UseSelectable = true;
            this.refRapportTextBox.CustomButton.Visible = false;
            this.refRapportTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.prelevementBindingSource, "RefRapport", true));
            this.refRapportTextBox.Lines = new string[0];
            this.refRapportTextBox.Location = new System.Drawing.Point(194, 52);
            this.refRapportTextBox.MaxLength = 32767;
            this.refRapportTextBox.Name = "refRapportTextBox";
            this.refRapportTextBox.PasswordChar = '\0';
            this.refRapportTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.refRapportTextBox.SelectedText = "";
            this.refRapportTextBox.SelectionLength = 0;
            this.refRapportTextBox.SelectionStart = 0;
            this.refRapportTextBox.ShortcutsEnabled = true;
            this.refRapportTextBox.Size = new System.Drawing.Size(491, 20);
            this.refRapportTextBox.TabIndex = 21;
            this.refRapportTextBox.UseSelectable = true;
            this.refRapportTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.refRapportTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // resultatLidComboBox
            // 
            this.resultatLidComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.prelevementBindingSource, "Resultat", true));
            this.resultatLidComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.resultatLidComboBox.FormattingEnabled = true;
            this.resultatLidComboBox.IntegralHeight = false;
            this.resultatLidComboBox.ItemHeight = 19;
            this.resultatLidComboBox.Location = new System.Drawing.Point(546, 19);
            this.resultatLidComboBox.Name = "resultatLidComboBox";
            this.resultatLidComboBox.Size = new System.Drawing.Size(121, 25);
            this.resultatLidComboBox.Sorted = true;
            this.resultatLidComboBox.TabIndex = 20;
            this.resultatLidComboBox.UseSelectable = true;
            // 
            // metroTextButtonAnnuler
            // 
            this.metroTextButtonAnnuler.Image = null;
            this.metroTextButtonAnnuler.Location = new System.Drawing.Point(702, 714);
            this.metroTextButtonAnnuler.Name = "metroTextButtonAnnuler";
            this.metroTextButtonAnnuler.Size = new System.Drawing.Size(75, 23);
            this.metroTextButtonAnnuler.TabIndex = 1;
            this.metroTextButtonAnnuler.Text = "Annuler";
            this.metroTextButtonAnnuler.UseSelectable = true;
            this.metroTextButtonAnnuler.UseVisualStyleBackColor = true;
            this.metroTextButtonAnnuler.Click += new System.EventHandler(this.metroTextButtonAnnuler_Click);
            // 
            // metroTextButtonEnregistrer
            // 
            this.metroTextButtonEnregistrer.Image = null;
            this.metroTextButtonEnregistrer.Location = new System.Drawing.Point(621, 714);
            this.metroTextButtonEnregistrer.Name = "metroTextButtonEnregistrer";
            this.metroTextButtonEnregistrer.Size = new System.Drawing.Size(75, 23);
            this.metroTextButtonEnregistrer.TabIndex = 2;
            this.metroTextButtonEnregistrer.Text = "Enregistrer";
            this.metroTextButtonEnregistrer.UseSelectable = true;
            this.metroTextButtonEnregistrer.UseVisualStyleBackColor = true;
            this.metroTextButtonEnregistrer.Click += new System.EventHandler(this.metroTextButtonEnregistrer_Click);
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
            // toolTipInfo
            // 
            this.toolTipInfo.AutoPopDelay = 5000;
            this.toolTipInfo.InitialDelay = 100;
            this.toolTipInfo.IsBalloon = true;
            this.toolTipInfo.ReshowDelay = 100;
            this.toolTipInfo.ShowAlways = true;
            this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipInfo.ToolTipTitle = "Information";
            // 
            // btnEchantillons
            // 
            this.btnEchantillons.Image = null;
            this.btnEchantillons.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEchantillons.Location = new System.Drawing.Point(380, 714);
            this.btnEchantillons.Name = "btnEchantillons";
            this.btnEchantillons.Size = new System.Drawing.Size(97, 23);
            this.btnEchantillons.TabIndex = 4;
            this.btnEchantillons.Text = "Echantillons";
            this.btnEchantillons.UseSelectable = true;
            this.btnEchantillons.UseVisualStyleBackColor = true;
            this.btnEchantillons.Click += new System.EventHandler(this.btnEchantillons_Click);
            // 
            // btnTableau
            // 
            this.btnTableau.Image = ((System.Drawing.Image)(resources.GetObject("btnTableau.Image")));
            this.btnTableau.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTableau.Location = new System.Drawing.Point(483, 714);
            this.btnTableau.Name = "btnTableau";
            this.btnTableau.Size = new System.Drawing.Size(132, 23);
            this.btnTableau.TabIndex = 3;
            this.btnTableau.Text = "Saisie par animal      ";
            this.btnTableau.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTableau.UseSelectable = true;
            this.btnTableau.UseVisualStyleBackColor = true;
            this.btnTableau.Click += new System.EventHandler(this.btnTableau_Click);
            // 
            // PrelevementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(790, 746);
            this.Controls.Add(this.btnEchantillons);
            this.Controls.Add(this.btnTableau);
            this.Controls.Add(this.metroTextButtonEnregistrer);
            this.Controls.Add(this.metroTextButtonAnnuler);
            this.Controls.Add(this.metroTabControl1);
            this.Name = "PrelevementForm";
            this.Resizable = false;
            this.Text = "Prélèvement";
            this.metroTabControl1.ResumeLayout(false);
            this.metroTabPageGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prelevementBindingSource)).EndInit();
            this.groupBoxEvenement.ResumeLayout(false);
            this.groupBoxEvenement.PerformLayout();
            this.groupBoxAnimal.ResumeLayout(false);
            this.groupBoxAnimal.PerformLayout();
            this.groupBoxPrelevement.ResumeLayout(false);
            this.groupBoxPrelevement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxEnvoi.ResumeLayout(false);
            this.groupBoxEnvoi.PerformLayout();
            this.metroTabPage1.ResumeLayout(false);
            this.groupBoxResultat.ResumeLayout(false);
            this.groupBoxResultat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private MetroFramework.Controls.MetroTabControl metroTabControl1;
        private MetroFramework.Controls.MetroTabPage metroTabPageGeneral;
        private MetroFramework.Controls.MetroTextBox numEchantillonTextBox;
        private MetroFramework.Controls.MetroTextBox numDAPTextBox;
        private MetroFramework.Controls.MetroTextBox numINUAVTextBox;
        private MetroFramework.Controls.MetroComboBox typeRechercheLidComboBox;
        private MetroFramework.Controls.MetroComboBox typePrelevLidComboBox;
        private MetroFramework.Controls.MetroTextBox ageTextBox;
        private MetroFramework.Controls.MetroTextBox nbAnimauxTextBox;
        private MetroFramework.Controls.MetroRadioButton symptomeONOui;
        private MetroFramework.Controls.MetroRadioButton desinfectionONOui;
        private MetroFramework.Controls.MetroRadioButton routineONOui;
        private MetroFramework.Controls.MetroComboBox classePrelevLidComboBox;
        private System.Windows.Forms.GroupBox groupBoxEnvoi;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBoxPrelevement;
        private MetroFramework.Controls.MetroRadioButton routineONNon;
        private MetroFramework.Controls.MetroRadioButton desinfectionONNon;
        private MetroFramework.Controls.MetroRadioButton symptomeONNon;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButtonAnnuler;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButtonEnregistrer;
        public System.Windows.Forms.BindingSource prelevementBindingSource;
        private MetroFramework.Controls.MetroComboBox utilisateurComboBox;
        private MetroFramework.Controls.MetroDateTime dateDateTimePicker;
        private System.Windows.Forms.ErrorProvider errorProviderForm;
        private System.Windows.Forms.ImageList imageListForm;
        private System.Windows.Forms.ToolTip toolTipInfo;
        private System.Windows.Forms.GroupBox groupBoxAnimal;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnTableau;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBoxEvenement;
        private MetroFramework.Controls.MetroLabel familleLabel;
        private MetroFramework.Controls.MetroComboBox familleComboBox;
        private MetroFramework.Controls.MetroComboBox eventRefComboBox;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButton1;
        private MetroFramework.Controls.MetroComboBox bonLivraisonComboBox;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnEchantillons;
        private MetroFramework.Controls.MetroComboBox categAgeComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroTabPage metroTabPage1;
        private System.Windows.Forms.GroupBox groupBoxResultat;
        private System.Windows.Forms.PictureBox pictureBox4;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnDeleteDoc;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnOuvrirPDF;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButtonParcourir;
        private MetroFramework.Controls.MetroTextBox metroTextBoxFichier;
        private MetroFramework.Controls.MetroTextBox refInterneLaboTextBox;
        private MetroFramework.Controls.MetroTextBox refRapportTextBox;
        private MetroFramework.Controls.MetroComboBox resultatLidComboBox;
        private MetroFramework.Controls.MetroTextBox symptomeTextBox;
        private MetroFramework.Controls.MetroTextBox localisationValeur2TextBox;
        private MetroFramework.Controls.MetroTextBox localisationValeur1TextBox;
        private MetroFramework.Controls.MetroComboBox localisationCode2ComboBox;
        private MetroFramework.Controls.MetroComboBox localisationCode1ComboBox;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnLoc1;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnLoc2;
    }
}

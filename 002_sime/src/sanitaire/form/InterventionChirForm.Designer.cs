namespace sime.sanitaire.form
{
    partial class InterventionChirForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetroFramework.Controls.MetroLabel eventRefLabel;
            MetroFramework.Controls.MetroLabel numAnimalLabel;
            MetroFramework.Controls.MetroLabel dateNaissAnimalLabel;
            MetroFramework.Controls.MetroLabel ageAnimalLabel;
            MetroFramework.Controls.MetroLabel especeLabel;
            MetroFramework.Controls.MetroLabel poidsAnimalLabel;
            MetroFramework.Controls.MetroLabel sexeAnimalLabel;
            MetroFramework.Controls.MetroLabel dateLabel;
            MetroFramework.Controls.MetroLabel dateOperationLabel;
            MetroFramework.Controls.MetroLabel dateSortieLabel;
            MetroFramework.Controls.MetroLabel destinationSortieLabel;
            MetroFramework.Controls.MetroLabel chirurgienLabel;
            MetroFramework.Controls.MetroLabel saisisseurLabel;
            MetroFramework.Controls.MetroLabel chercheurLabel;
            MetroFramework.Controls.MetroLabel numProtocoleLabel;
            MetroFramework.Controls.MetroLabel observationLabel;
            MetroFramework.Controls.MetroLabel siteCreaLabel;
            MetroFramework.Controls.MetroLabel metroLabel1;
            MetroFramework.Controls.MetroLabel metroLabel2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterventionChirForm));
            this.tabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.tabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.uniteComboBox = new MetroFramework.Controls.MetroComboBox();
            this.observationTextBox = new MetroFramework.Controls.MetroTextBox();
            this.numProtocoleTextBox = new MetroFramework.Controls.MetroTextBox();
            this.chercheurComboBox = new MetroFramework.Controls.MetroComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.sexeAnimalComboBox = new MetroFramework.Controls.MetroComboBox();
            this.btnRecupererAnimal = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.elevagesAssociesComboBox = new MetroFramework.Controls.MetroComboBox();
            this.poidsAnimalTextBox = new MetroFramework.Controls.MetroTextBox();
            this.especeComboBox = new MetroFramework.Controls.MetroComboBox();
            this.ageAnimalTextBox = new MetroFramework.Controls.MetroTextBox();
            this.dateNaissAnimalDateTimePicker = new MetroFramework.Controls.MetroDateTime();
            this.numAnimalTextBox = new MetroFramework.Controls.MetroTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.saisisseurComboBox = new MetroFramework.Controls.MetroComboBox();
            this.chirurgienComboBox = new MetroFramework.Controls.MetroComboBox();
            this.dateSortieDateTimePicker = new MetroFramework.Controls.MetroDateTime();
            this.destinationSortieComboBox = new MetroFramework.Controls.MetroComboBox();
            this.dateOperationDateTimePicker = new MetroFramework.Controls.MetroDateTime();
            this.dateDateTimePicker = new MetroFramework.Controls.MetroDateTime();
            this.eventRefComboBox = new MetroFramework.Controls.MetroComboBox();
            this.btnAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageListForm = new System.Windows.Forms.ImageList(this.components);
            eventRefLabel = new MetroFramework.Controls.MetroLabel();
            numAnimalLabel = new MetroFramework.Controls.MetroLabel();
            dateNaissAnimalLabel = new MetroFramework.Controls.MetroLabel();
            ageAnimalLabel = new MetroFramework.Controls.MetroLabel();
            especeLabel = new MetroFramework.Controls.MetroLabel();
            poidsAnimalLabel = new MetroFramework.Controls.MetroLabel();
            sexeAnimalLabel = new MetroFramework.Controls.MetroLabel();
            dateLabel = new MetroFramework.Controls.MetroLabel();
            dateOperationLabel = new MetroFramework.Controls.MetroLabel();
            dateSortieLabel = new MetroFramework.Controls.MetroLabel();
            destinationSortieLabel = new MetroFramework.Controls.MetroLabel();
            chirurgienLabel = new MetroFramework.Controls.MetroLabel();
            saisisseurLabel = new MetroFramework.Controls.MetroLabel();
            chercheurLabel = new MetroFramework.Controls.MetroLabel();
            numProtocoleLabel = new MetroFramework.Controls.MetroLabel();
            observationLabel = new MetroFramework.Controls.MetroLabel();
            siteCreaLabel = new MetroFramework.Controls.MetroLabel();
            metroLabel1 = new MetroFramework.Controls.MetroLabel();
            metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.SuspendLayout();
            // 
            // eventRefLabel
            // 
            eventRefLabel.AutoSize = true;
            eventRefLabel.Location = new System.Drawing.Point(29, 33);
            eventRefLabel.Name = "eventRefLabel";
            eventRefLabel.Size = new System.Drawing.Size(127, 19);
            eventRefLabel.TabIndex = 6;
            eventRefLabel.Text = "Type d'intervention :";
            // 
            // numAnimalLabel
            // 
            numAnimalLabel.AutoSize = true;
            numAnimalLabel.Location = new System.Drawing.Point(24, 60);
            numAnimalLabel.Name = "numAnimalLabel";
            numAnimalLabel.Size = new System.Drawing.Size(65, 19);
            numAnimalLabel.TabIndex = 0;
            numAnimalLabel.Text = "Numéro :";
            // 
            // dateNaissAnimalLabel
            // 
            dateNaissAnimalLabel.AutoSize = true;
            dateNaissAnimalLabel.Location = new System.Drawing.Point(668, 22);
            dateNaissAnimalLabel.Name = "dateNaissAnimalLabel";
            dateNaissAnimalLabel.Size = new System.Drawing.Size(120, 19);
            dateNaissAnimalLabel.TabIndex = 2;
            dateNaissAnimalLabel.Text = "Date de naissance :";
            // 
            // ageAnimalLabel
            // 
            ageAnimalLabel.AutoSize = true;
            ageAnimalLabel.Location = new System.Drawing.Point(668, 60);
            ageAnimalLabel.Name = "ageAnimalLabel";
            ageAnimalLabel.Size = new System.Drawing.Size(124, 19);
            ageAnimalLabel.TabIndex = 4;
            ageAnimalLabel.Text = "Age (d. opération) :";
            // 
            // especeLabel
            // 
            especeLabel.AutoSize = true;
            especeLabel.Location = new System.Drawing.Point(459, 22);
            especeLabel.Name = "especeLabel";
            especeLabel.Size = new System.Drawing.Size(52, 19);
            especeLabel.TabIndex = 6;
            especeLabel.Text = "Espece:";
            // 
            // poidsAnimalLabel
            // 
            poidsAnimalLabel.AutoSize = true;
            poidsAnimalLabel.Location = new System.Drawing.Point(459, 60);
            poidsAnimalLabel.Name = "poidsAnimalLabel";
            poidsAnimalLabel.Size = new System.Drawing.Size(48, 19);
            poidsAnimalLabel.TabIndex = 8;
            poidsAnimalLabel.Text = "Poids :";
            // 
            // sexeAnimalLabel
            // 
            sexeAnimalLabel.AutoSize = true;
            sexeAnimalLabel.Location = new System.Drawing.Point(303, 60);
            sexeAnimalLabel.Name = "sexeAnimalLabel";
            sexeAnimalLabel.Size = new System.Drawing.Size(43, 19);
            sexeAnimalLabel.TabIndex = 10;
            sexeAnimalLabel.Text = "Sexe :";
            // 
            // dateLabel
            // 
            dateLabel.AutoSize = true;
            dateLabel.Location = new System.Drawing.Point(515, 33);
            dateLabel.Name = "dateLabel";
            dateLabel.Size = new System.Drawing.Size(95, 19);
            dateLabel.TabIndex = 7;
            dateLabel.Text = "Date d'entrée :";
            // 
            // dateOperationLabel
            // 
            dateOperationLabel.AutoSize = true;
            dateOperationLabel.Location = new System.Drawing.Point(515, 67);
            dateOperationLabel.Name = "dateOperationLabel";
            dateOperationLabel.Size = new System.Drawing.Size(115, 19);
            dateOperationLabel.TabIndex = 8;
            dateOperationLabel.Text = "Date d'opération :";
            // 
            // dateSortieLabel
            // 
            dateSortieLabel.AutoSize = true;
            dateSortieLabel.Location = new System.Drawing.Point(515, 99);
            dateSortieLabel.Name = "dateSortieLabel";
            dateSortieLabel.Size = new System.Drawing.Size(98, 19);
            dateSortieLabel.TabIndex = 9;
            dateSortieLabel.Text = "Date de sortie :";
            // 
            // destinationSortieLabel
            // 
            destinationSortieLabel.AutoSize = true;
            destinationSortieLabel.Location = new System.Drawing.Point(515, 131);
            destinationSortieLabel.Name = "destinationSortieLabel";
            destinationSortieLabel.Size = new System.Drawing.Size(80, 19);
            destinationSortieLabel.TabIndex = 10;
            destinationSortieLabel.Text = "Destination :";
            // 
            // chirurgienLabel
            // 
            chirurgienLabel.AutoSize = true;
            chirurgienLabel.Location = new System.Drawing.Point(29, 67);
            chirurgienLabel.Name = "chirurgienLabel";
            chirurgienLabel.Size = new System.Drawing.Size(77, 19);
            chirurgienLabel.TabIndex = 11;
            chirurgienLabel.Text = "Chirurgien :";
            // 
            // saisisseurLabel
            // 
            saisisseurLabel.AutoSize = true;
            saisisseurLabel.Location = new System.Drawing.Point(29, 99);
            saisisseurLabel.Name = "saisisseurLabel";
            saisisseurLabel.Size = new System.Drawing.Size(72, 19);
            saisisseurLabel.TabIndex = 12;
            saisisseurLabel.Text = "Saisie par :";
            // 
            // chercheurLabel
            // 
            chercheurLabel.AutoSize = true;
            chercheurLabel.Location = new System.Drawing.Point(313, 29);
            chercheurLabel.Name = "chercheurLabel";
            chercheurLabel.Size = new System.Drawing.Size(76, 19);
            chercheurLabel.TabIndex = 4;
            chercheurLabel.Text = "Chercheur :";
            // 
            // numProtocoleLabel
            // 
            numProtocoleLabel.AutoSize = true;
            numProtocoleLabel.Location = new System.Drawing.Point(29, 29);
            numProtocoleLabel.Name = "numProtocoleLabel";
            numProtocoleLabel.Size = new System.Drawing.Size(126, 19);
            numProtocoleLabel.TabIndex = 0;
            numProtocoleLabel.Text = "Numéro Protocole :";
            // 
            // observationLabel
            // 
            observationLabel.AutoSize = true;
            observationLabel.Location = new System.Drawing.Point(29, 63);
            observationLabel.Name = "observationLabel";
            observationLabel.Size = new System.Drawing.Size(87, 19);
            observationLabel.TabIndex = 5;
            observationLabel.Text = "Observation :";
            // 
            // siteCreaLabel
            // 
            siteCreaLabel.AutoSize = true;
            siteCreaLabel.Location = new System.Drawing.Point(29, 22);
            siteCreaLabel.Name = "siteCreaLabel";
            siteCreaLabel.Size = new System.Drawing.Size(61, 19);
            siteCreaLabel.TabIndex = 12;
            siteCreaLabel.Text = "Elevage :";
            // 
            // metroLabel1
            // 
            metroLabel1.AutoSize = true;
            metroLabel1.Location = new System.Drawing.Point(601, 60);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new System.Drawing.Size(24, 19);
            metroLabel1.TabIndex = 9;
            metroLabel1.Text = "Kg";
            // 
            // metroLabel2
            // 
            metroLabel2.AutoSize = true;
            metroLabel2.Location = new System.Drawing.Point(868, 60);
            metroLabel2.Name = "metroLabel2";
            metroLabel2.Size = new System.Drawing.Size(37, 19);
            metroLabel2.TabIndex = 29;
            metroLabel2.Text = "jours";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(20, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(945, 473);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.HorizontalScrollbar = true;
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(937, 431);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Général";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbar = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.uniteComboBox);
            this.groupBox3.Controls.Add(observationLabel);
            this.groupBox3.Controls.Add(this.observationTextBox);
            this.groupBox3.Controls.Add(chercheurLabel);
            this.groupBox3.Controls.Add(numProtocoleLabel);
            this.groupBox3.Controls.Add(this.numProtocoleTextBox);
            this.groupBox3.Controls.Add(this.chercheurComboBox);
            this.groupBox3.Location = new System.Drawing.Point(0, 280);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(916, 144);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Protocole";
            // 
            // uniteComboBox
            // 
            this.uniteComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.uniteComboBox.FormattingEnabled = true;
            this.uniteComboBox.IntegralHeight = false;
            this.uniteComboBox.ItemHeight = 19;
            this.uniteComboBox.Location = new System.Drawing.Point(395, 26);
            this.uniteComboBox.Name = "uniteComboBox";
            this.uniteComboBox.Size = new System.Drawing.Size(179, 25);
            this.uniteComboBox.Sorted = true;
            this.uniteComboBox.TabIndex = 6;
            this.uniteComboBox.UseSelectable = true;
            this.uniteComboBox.TextChanged += new System.EventHandler(this.uniteComboBox_TextChanged);
            // 
            // observationTextBox
            // 
            this.observationTextBox.CustomButton.Image = null;
            this.observationTextBox.CustomButton.Location = new System.Drawing.Point(661, 2);
            this.observationTextBox.CustomButton.Name = "";
            this.observationTextBox.CustomButton.Size = new System.Drawing.Size(61, 61);
            this.observationTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.observationTextBox.CustomButton.TabIndex = 1;
            this.observationTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.observationTextBox.CustomButton.UseSelectable = true;
            this.observationTextBox.CustomButton.Visible = false;
            this.observationTextBox.Lines = new string[0];
            this.observationTextBox.Location = new System.Drawing.Point(169, 63);
            this.observationTextBox.MaxLength = 32767;
            this.observationTextBox.Multiline = true;
            this.observationTextBox.Name = "observationTextBox";
            this.observationTextBox.PasswordChar = '\0';
            this.observationTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.observationTextBox.SelectedText = "";
            this.observationTextBox.SelectionLength = 0;
            this.observationTextBox.SelectionStart = 0;
            this.observationTextBox.ShortcutsEnabled = true;
            this.observationTextBox.Size = new System.Drawing.Size(725, 66);
            this.observationTextBox.TabIndex = 6;
            this.observationTextBox.UseSelectable = true;
            this.observationTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.observationTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // numProtocoleTextBox
            // 
            this.numProtocoleTextBox.CustomButton.Image = null;
            this.numProtocoleTextBox.CustomButton.Location = new System.Drawing.Point(102, 2);
            this.numProtocoleTextBox.CustomButton.Name = "";
            this.numProtocoleTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.numProtocoleTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.numProtocoleTextBox.CustomButton.TabIndex = 1;
            this.numProtocoleTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.numProtocoleTextBox.CustomButton.UseSelectable = true;
            this.numProtocoleTextBox.CustomButton.Visible = false;
            this.numProtocoleTextBox.Lines = new string[0];
            this.numProtocoleTextBox.Location = new System.Drawing.Point(169, 28);
            this.numProtocoleTextBox.MaxLength = 32767;
            this.numProtocoleTextBox.Name = "numProtocoleTextBox";
            this.numProtocoleTextBox.PasswordChar = '\0';
            this.numProtocoleTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.numProtocoleTextBox.SelectedText = "";
            this.numProtocoleTextBox.SelectionLength = 0;
            this.numProtocoleTextBox.SelectionStart = 0;
            this.numProtocoleTextBox.ShortcutsEnabled = true;
            this.numProtocoleTextBox.Size = new System.Drawing.Size(120, 20);
            this.numProtocoleTextBox.TabIndex = 1;
            this.numProtocoleTextBox.UseSelectable = true;
            this.numProtocoleTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.numProtocoleTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // chercheurComboBox
            // 
            this.chercheurComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.chercheurComboBox.FormattingEnabled = true;
            this.chercheurComboBox.IntegralHeight = false;
            this.chercheurComboBox.ItemHeight = 19;
            this.chercheurComboBox.Location = new System.Drawing.Point(580, 26);
            this.chercheurComboBox.Name = "chercheurComboBox";
            this.chercheurComboBox.Size = new System.Drawing.Size(314, 25);
            this.chercheurComboBox.Sorted = true;
            this.chercheurComboBox.TabIndex = 5;
            this.chercheurComboBox.UseSelectable = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(metroLabel2);
            this.groupBox2.Controls.Add(metroLabel1);
            this.groupBox2.Controls.Add(this.sexeAnimalComboBox);
            this.groupBox2.Controls.Add(this.btnRecupererAnimal);
            this.groupBox2.Controls.Add(siteCreaLabel);
            this.groupBox2.Controls.Add(this.elevagesAssociesComboBox);
            this.groupBox2.Controls.Add(sexeAnimalLabel);
            this.groupBox2.Controls.Add(poidsAnimalLabel);
            this.groupBox2.Controls.Add(this.poidsAnimalTextBox);
            this.groupBox2.Controls.Add(especeLabel);
            this.groupBox2.Controls.Add(this.especeComboBox);
            this.groupBox2.Controls.Add(ageAnimalLabel);
            this.groupBox2.Controls.Add(this.ageAnimalTextBox);
            this.groupBox2.Controls.Add(dateNaissAnimalLabel);
            this.groupBox2.Controls.Add(this.dateNaissAnimalDateTimePicker);
            this.groupBox2.Controls.Add(numAnimalLabel);
            this.groupBox2.Controls.Add(this.numAnimalTextBox);
            this.groupBox2.Location = new System.Drawing.Point(2, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(914, 100);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Animal";
            // 
            // sexeAnimalComboBox
            // 
            this.sexeAnimalComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.sexeAnimalComboBox.FormattingEnabled = true;
            this.sexeAnimalComboBox.IntegralHeight = false;
            this.sexeAnimalComboBox.ItemHeight = 19;
            this.sexeAnimalComboBox.Location = new System.Drawing.Point(349, 57);
            this.sexeAnimalComboBox.Name = "sexeAnimalComboBox";
            this.sexeAnimalComboBox.Size = new System.Drawing.Size(101, 25);
            this.sexeAnimalComboBox.Sorted = true;
            this.sexeAnimalComboBox.TabIndex = 28;
            this.sexeAnimalComboBox.UseSelectable = true;
            // 
            // btnRecupererAnimal
            // 
            this.btnRecupererAnimal.Image = null;
            this.btnRecupererAnimal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRecupererAnimal.Location = new System.Drawing.Point(270, 59);
            this.btnRecupererAnimal.Name = "btnRecupererAnimal";
            this.btnRecupererAnimal.Size = new System.Drawing.Size(24, 21);
            this.btnRecupererAnimal.TabIndex = 27;
            this.btnRecupererAnimal.Text = "...";
            this.btnRecupererAnimal.UseSelectable = true;
            this.btnRecupererAnimal.UseVisualStyleBackColor = true;
            this.btnRecupererAnimal.Click += new System.EventHandler(this.btnRecupererAnimal_Click);
            // 
            // elevagesAssociesComboBox
            // 
            this.elevagesAssociesComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.elevagesAssociesComboBox.FormattingEnabled = true;
            this.elevagesAssociesComboBox.IntegralHeight = false;
            this.elevagesAssociesComboBox.ItemHeight = 19;
            this.elevagesAssociesComboBox.Location = new System.Drawing.Point(96, 19);
            this.elevagesAssociesComboBox.Name = "elevagesAssociesComboBox";
            this.elevagesAssociesComboBox.Size = new System.Drawing.Size(293, 25);
            this.elevagesAssociesComboBox.Sorted = true;
            this.elevagesAssociesComboBox.TabIndex = 13;
            this.elevagesAssociesComboBox.UseSelectable = true;
            this.elevagesAssociesComboBox.TextChanged += new System.EventHandler(this.elevagesAssociesComboBox_TextChanged);
            // 
            // poidsAnimalTextBox
            // 
            this.poidsAnimalTextBox.CustomButton.Image = null;
            this.poidsAnimalTextBox.CustomButton.Location = new System.Drawing.Point(53, 2);
            this.poidsAnimalTextBox.CustomButton.Name = "";
            this.poidsAnimalTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.poidsAnimalTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.poidsAnimalTextBox.CustomButton.TabIndex = 1;
            this.poidsAnimalTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.poidsAnimalTextBox.CustomButton.UseSelectable = true;
            this.poidsAnimalTextBox.CustomButton.Visible = false;
            this.poidsAnimalTextBox.Lines = new string[0];
            this.poidsAnimalTextBox.Location = new System.Drawing.Point(528, 59);
            this.poidsAnimalTextBox.MaxLength = 32767;
            this.poidsAnimalTextBox.Name = "poidsAnimalTextBox";
            this.poidsAnimalTextBox.PasswordChar = '\0';
            this.poidsAnimalTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.poidsAnimalTextBox.SelectedText = "";
            this.poidsAnimalTextBox.SelectionLength = 0;
            this.poidsAnimalTextBox.SelectionStart = 0;
            this.poidsAnimalTextBox.ShortcutsEnabled = true;
            this.poidsAnimalTextBox.Size = new System.Drawing.Size(71, 20);
            this.poidsAnimalTextBox.TabIndex = 9;
            this.poidsAnimalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.poidsAnimalTextBox.UseSelectable = true;
            this.poidsAnimalTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.poidsAnimalTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // especeComboBox
            // 
            this.especeComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.especeComboBox.FormattingEnabled = true;
            this.especeComboBox.IntegralHeight = false;
            this.especeComboBox.ItemHeight = 19;
            this.especeComboBox.Location = new System.Drawing.Point(528, 19);
            this.especeComboBox.Name = "especeComboBox";
            this.especeComboBox.Size = new System.Drawing.Size(121, 25);
            this.especeComboBox.Sorted = true;
            this.especeComboBox.TabIndex = 7;
            this.especeComboBox.UseSelectable = true;
            // 
            // ageAnimalTextBox
            // 
            this.ageAnimalTextBox.CustomButton.Image = null;
            this.ageAnimalTextBox.CustomButton.Location = new System.Drawing.Point(53, 2);
            this.ageAnimalTextBox.CustomButton.Name = "";
            this.ageAnimalTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.ageAnimalTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.ageAnimalTextBox.CustomButton.TabIndex = 1;
            this.ageAnimalTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.ageAnimalTextBox.CustomButton.UseSelectable = true;
            this.ageAnimalTextBox.CustomButton.Visible = false;
            this.ageAnimalTextBox.Lines = new string[0];
            this.ageAnimalTextBox.Location = new System.Drawing.Point(794, 59);
            this.ageAnimalTextBox.MaxLength = 32767;
            this.ageAnimalTextBox.Name = "ageAnimalTextBox";
            this.ageAnimalTextBox.PasswordChar = '\0';
            this.ageAnimalTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ageAnimalTextBox.SelectedText = "";
            this.ageAnimalTextBox.SelectionLength = 0;
            this.ageAnimalTextBox.SelectionStart = 0;
            this.ageAnimalTextBox.ShortcutsEnabled = true;
            this.ageAnimalTextBox.Size = new System.Drawing.Size(71, 20);
            this.ageAnimalTextBox.TabIndex = 5;
            this.ageAnimalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ageAnimalTextBox.UseSelectable = true;
            this.ageAnimalTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.ageAnimalTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // dateNaissAnimalDateTimePicker
            // 
            this.dateNaissAnimalDateTimePicker.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateNaissAnimalDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateNaissAnimalDateTimePicker.Location = new System.Drawing.Point(794, 19);
            this.dateNaissAnimalDateTimePicker.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateNaissAnimalDateTimePicker.Name = "dateNaissAnimalDateTimePicker";
            this.dateNaissAnimalDateTimePicker.Size = new System.Drawing.Size(100, 25);
            this.dateNaissAnimalDateTimePicker.TabIndex = 3;
            // 
            // numAnimalTextBox
            // 
            this.numAnimalTextBox.CustomButton.Image = null;
            this.numAnimalTextBox.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.numAnimalTextBox.CustomButton.Name = "";
            this.numAnimalTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.numAnimalTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.numAnimalTextBox.CustomButton.TabIndex = 1;
            this.numAnimalTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.numAnimalTextBox.CustomButton.UseSelectable = true;
            this.numAnimalTextBox.CustomButton.Visible = false;
            this.numAnimalTextBox.Lines = new string[0];
            this.numAnimalTextBox.Location = new System.Drawing.Point(96, 59);
            this.numAnimalTextBox.MaxLength = 32767;
            this.numAnimalTextBox.Name = "numAnimalTextBox";
            this.numAnimalTextBox.PasswordChar = '\0';
            this.numAnimalTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.numAnimalTextBox.SelectedText = "";
            this.numAnimalTextBox.SelectionLength = 0;
            this.numAnimalTextBox.SelectionStart = 0;
            this.numAnimalTextBox.ShortcutsEnabled = true;
            this.numAnimalTextBox.Size = new System.Drawing.Size(168, 20);
            this.numAnimalTextBox.TabIndex = 1;
            this.numAnimalTextBox.UseSelectable = true;
            this.numAnimalTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.numAnimalTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.numAnimalTextBox.Leave += new System.EventHandler(this.numAnimalTextBox_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(saisisseurLabel);
            this.groupBox1.Controls.Add(this.saisisseurComboBox);
            this.groupBox1.Controls.Add(chirurgienLabel);
            this.groupBox1.Controls.Add(this.chirurgienComboBox);
            this.groupBox1.Controls.Add(destinationSortieLabel);
            this.groupBox1.Controls.Add(dateSortieLabel);
            this.groupBox1.Controls.Add(this.dateSortieDateTimePicker);
            this.groupBox1.Controls.Add(this.destinationSortieComboBox);
            this.groupBox1.Controls.Add(dateOperationLabel);
            this.groupBox1.Controls.Add(this.dateOperationDateTimePicker);
            this.groupBox1.Controls.Add(dateLabel);
            this.groupBox1.Controls.Add(this.dateDateTimePicker);
            this.groupBox1.Controls.Add(eventRefLabel);
            this.groupBox1.Controls.Add(this.eventRefComboBox);
            this.groupBox1.Location = new System.Drawing.Point(2, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(914, 165);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Intervention";
            // 
            // saisisseurComboBox
            // 
            this.saisisseurComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.saisisseurComboBox.FormattingEnabled = true;
            this.saisisseurComboBox.IntegralHeight = false;
            this.saisisseurComboBox.ItemHeight = 19;
            this.saisisseurComboBox.Location = new System.Drawing.Point(169, 96);
            this.saisisseurComboBox.Name = "saisisseurComboBox";
            this.saisisseurComboBox.Size = new System.Drawing.Size(268, 25);
            this.saisisseurComboBox.Sorted = true;
            this.saisisseurComboBox.TabIndex = 13;
            this.saisisseurComboBox.UseSelectable = true;
            // 
            // chirurgienComboBox
            // 
            this.chirurgienComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.chirurgienComboBox.FormattingEnabled = true;
            this.chirurgienComboBox.IntegralHeight = false;
            this.chirurgienComboBox.ItemHeight = 19;
            this.chirurgienComboBox.Location = new System.Drawing.Point(169, 64);
            this.chirurgienComboBox.Name = "chirurgienComboBox";
            this.chirurgienComboBox.Size = new System.Drawing.Size(268, 25);
            this.chirurgienComboBox.Sorted = true;
            this.chirurgienComboBox.TabIndex = 12;
            this.chirurgienComboBox.UseSelectable = true;
            // 
            // dateSortieDateTimePicker
            // 
            this.dateSortieDateTimePicker.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateSortieDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateSortieDateTimePicker.Location = new System.Drawing.Point(657, 96);
            this.dateSortieDateTimePicker.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateSortieDateTimePicker.Name = "dateSortieDateTimePicker";
            this.dateSortieDateTimePicker.Size = new System.Drawing.Size(100, 25);
            this.dateSortieDateTimePicker.TabIndex = 10;
            // 
            // destinationSortieComboBox
            // 
            this.destinationSortieComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.destinationSortieComboBox.FormattingEnabled = true;
            this.destinationSortieComboBox.IntegralHeight = false;
            this.destinationSortieComboBox.ItemHeight = 19;
            this.destinationSortieComboBox.Location = new System.Drawing.Point(657, 128);
            this.destinationSortieComboBox.Name = "destinationSortieComboBox";
            this.destinationSortieComboBox.Size = new System.Drawing.Size(166, 25);
            this.destinationSortieComboBox.Sorted = true;
            this.destinationSortieComboBox.TabIndex = 11;
            this.destinationSortieComboBox.UseSelectable = true;
            // 
            // dateOperationDateTimePicker
            // 
            this.dateOperationDateTimePicker.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateOperationDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateOperationDateTimePicker.Location = new System.Drawing.Point(657, 64);
            this.dateOperationDateTimePicker.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateOperationDateTimePicker.Name = "dateOperationDateTimePicker";
            this.dateOperationDateTimePicker.Size = new System.Drawing.Size(100, 25);
            this.dateOperationDateTimePicker.TabIndex = 9;
            this.dateOperationDateTimePicker.ValueChanged += new System.EventHandler(this.dateOperationDateTimePicker_ValueChanged);
            // 
            // dateDateTimePicker
            // 
            this.dateDateTimePicker.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDateTimePicker.Location = new System.Drawing.Point(657, 30);
            this.dateDateTimePicker.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateDateTimePicker.Name = "dateDateTimePicker";
            this.dateDateTimePicker.Size = new System.Drawing.Size(100, 25);
            this.dateDateTimePicker.TabIndex = 8;
            // 
            // eventRefComboBox
            // 
            this.eventRefComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.eventRefComboBox.FormattingEnabled = true;
            this.eventRefComboBox.IntegralHeight = false;
            this.eventRefComboBox.ItemHeight = 19;
            this.eventRefComboBox.Location = new System.Drawing.Point(169, 30);
            this.eventRefComboBox.Name = "eventRefComboBox";
            this.eventRefComboBox.Size = new System.Drawing.Size(268, 25);
            this.eventRefComboBox.Sorted = true;
            this.eventRefComboBox.TabIndex = 7;
            this.eventRefComboBox.UseSelectable = true;
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Image = null;
            this.btnAnnuler.Location = new System.Drawing.Point(865, 539);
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
            this.btnEnregistrer.Location = new System.Drawing.Point(784, 539);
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
            // InterventionChirForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(985, 585);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnAnnuler);
            this.Name = "InterventionChirForm";
            this.Resizable = false;
            this.Text = "Intervention Chirurgicale";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTabControl tabControl1;
        private MetroFramework.Controls.MetroTabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAnnuler;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnEnregistrer;
        private System.Windows.Forms.ErrorProvider errorProviderForm;
        private System.Windows.Forms.ImageList imageListForm;
        private MetroFramework.Controls.MetroComboBox eventRefComboBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private MetroFramework.Controls.MetroTextBox poidsAnimalTextBox;
        private MetroFramework.Controls.MetroComboBox especeComboBox;
        private MetroFramework.Controls.MetroTextBox ageAnimalTextBox;
        private MetroFramework.Controls.MetroDateTime dateNaissAnimalDateTimePicker;
        private MetroFramework.Controls.MetroTextBox numAnimalTextBox;
        private MetroFramework.Controls.MetroComboBox saisisseurComboBox;
        private MetroFramework.Controls.MetroComboBox chirurgienComboBox;
        private MetroFramework.Controls.MetroComboBox destinationSortieComboBox;
        private MetroFramework.Controls.MetroDateTime dateSortieDateTimePicker;
        private MetroFramework.Controls.MetroDateTime dateOperationDateTimePicker;
        private MetroFramework.Controls.MetroDateTime dateDateTimePicker;
        private System.Windows.Forms.GroupBox groupBox3;
        private MetroFramework.Controls.MetroComboBox chercheurComboBox;
        private MetroFramework.Controls.MetroTextBox observationTextBox;
        private MetroFramework.Controls.MetroTextBox numProtocoleTextBox;
        private MetroFramework.Controls.MetroComboBox elevagesAssociesComboBox;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnRecupererAnimal;
        private MetroFramework.Controls.MetroComboBox sexeAnimalComboBox;
        private MetroFramework.Controls.MetroComboBox uniteComboBox;
    }
}

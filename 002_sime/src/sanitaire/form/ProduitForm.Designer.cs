namespace sime.sanitaire.form
{
    partial class ProduitForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProduitForm));
            this.tabProduit = new MetroFramework.Controls.MetroTabControl();
            this.tabGeneral = new MetroFramework.Controls.MetroTabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxRespProt = new MetroFramework.Controls.MetroTextBox();
            this.textBoxRespOrd = new MetroFramework.Controls.MetroTextBox();
            this.labelRespProt = new MetroFramework.Controls.MetroLabel();
            this.label1RespOrd = new MetroFramework.Controls.MetroLabel();
            this.textBoxProtocole = new MetroFramework.Controls.MetroTextBox();
            this.textBoxOrdonnance = new MetroFramework.Controls.MetroTextBox();
            this.labelProtocole = new MetroFramework.Controls.MetroLabel();
            this.labelOrdonnance = new MetroFramework.Controls.MetroLabel();
            this.groupBoxViande = new System.Windows.Forms.GroupBox();
            this.radioButtonJourViande = new MetroFramework.Controls.MetroRadioButton();
            this.radioButtonNonConcerneViande = new MetroFramework.Controls.MetroRadioButton();
            this.radioButtonInterditViande = new MetroFramework.Controls.MetroRadioButton();
            this.textBoxViande = new MetroFramework.Controls.MetroTextBox();
            this.label6 = new MetroFramework.Controls.MetroLabel();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxRefInterne = new MetroFramework.Controls.MetroTextBox();
            this.labelRefInterne = new MetroFramework.Controls.MetroLabel();
            this.labelVoieAdm = new MetroFramework.Controls.MetroLabel();
            this.labelFamille = new MetroFramework.Controls.MetroLabel();
            this.comboBoxFamille = new SyveVik.draverex.DraverexComboBox();
            this.textBoxNumFabric = new MetroFramework.Controls.MetroTextBox();
            this.labelNumFabric = new MetroFramework.Controls.MetroLabel();
            this.listProduitRef = new SyveVik.draverex.DraverexComboBox();
            this.textBoxNom = new MetroFramework.Controls.MetroTextBox();
            this.textBoxIdSpe = new MetroFramework.Controls.MetroTextBox();
            this.label7 = new MetroFramework.Controls.MetroLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new MetroFramework.Controls.MetroLabel();
            this.dateTimePickerSortie = new MetroFramework.Controls.MetroDateTime();
            this.label9 = new MetroFramework.Controls.MetroLabel();
            this.comboBoxSortie = new SyveVik.draverex.DraverexComboBox();
            this.label8 = new MetroFramework.Controls.MetroLabel();
            this.dateTimePickerOuverture = new MetroFramework.Controls.MetroDateTime();
            this.dateTimePickerUtilisation = new MetroFramework.Controls.MetroDateTime();
            this.cb_unite = new SyveVik.draverex.DraverexComboBox();
            this.label5 = new MetroFramework.Controls.MetroLabel();
            this.textBoxQuantite = new MetroFramework.Controls.MetroTextBox();
            this.label3 = new MetroFramework.Controls.MetroLabel();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.label4 = new MetroFramework.Controls.MetroLabel();
            this.textBoxNbJour = new MetroFramework.Controls.MetroTextBox();
            this.groupBoxLait = new System.Windows.Forms.GroupBox();
            this.radioButtonNonConcerneLait = new MetroFramework.Controls.MetroRadioButton();
            this.radioButtonInterditLait = new MetroFramework.Controls.MetroRadioButton();
            this.radioButtonJourLait = new MetroFramework.Controls.MetroRadioButton();
            this.textBoxLait = new MetroFramework.Controls.MetroTextBox();
            this.buttonEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.buttonAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageListForm = new System.Windows.Forms.ImageList(this.components);
            this.comboBoxVoieAdm = new SyveVik.draverex.DraverexComboBox();
            this.tabProduit.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBoxViande.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxLait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.SuspendLayout();
            // 
            // tabProduit
            // 
            this.tabProduit.Controls.Add(this.tabGeneral);
            this.tabProduit.Location = new System.Drawing.Point(14, 63);
            this.tabProduit.Name = "tabProduit";
            this.tabProduit.SelectedIndex = 0;
            this.tabProduit.Size = new System.Drawing.Size(726, 596);
            this.tabProduit.TabIndex = 0;
            this.tabProduit.UseSelectable = true;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.groupBox4);
            this.tabGeneral.Controls.Add(this.groupBoxViande);
            this.tabGeneral.Controls.Add(this.label6);
            this.tabGeneral.Controls.Add(this.label1);
            this.tabGeneral.Controls.Add(this.groupBox1);
            this.tabGeneral.Controls.Add(this.groupBox2);
            this.tabGeneral.Controls.Add(this.groupBoxLait);
            this.tabGeneral.HorizontalScrollbarBarColor = true;
            this.tabGeneral.HorizontalScrollbarHighlightOnWheel = false;
            this.tabGeneral.HorizontalScrollbarSize = 10;
            this.tabGeneral.Location = new System.Drawing.Point(4, 38);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(718, 554);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "Général";
            this.tabGeneral.UseVisualStyleBackColor = true;
            this.tabGeneral.VerticalScrollbarBarColor = true;
            this.tabGeneral.VerticalScrollbarHighlightOnWheel = false;
            this.tabGeneral.VerticalScrollbarSize = 10;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxRespProt);
            this.groupBox4.Controls.Add(this.textBoxRespOrd);
            this.groupBox4.Controls.Add(this.labelRespProt);
            this.groupBox4.Controls.Add(this.label1RespOrd);
            this.groupBox4.Controls.Add(this.textBoxProtocole);
            this.groupBox4.Controls.Add(this.textBoxOrdonnance);
            this.groupBox4.Controls.Add(this.labelProtocole);
            this.groupBox4.Controls.Add(this.labelOrdonnance);
            this.groupBox4.Location = new System.Drawing.Point(7, 343);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(705, 77);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Références";
            // 
            // textBoxRespProt
            // 
            // 
            // 
            // 
            this.textBoxRespProt.CustomButton.Image = null;
            this.textBoxRespProt.CustomButton.Location = new System.Drawing.Point(246, 2);
            this.textBoxRespProt.CustomButton.Name = "";
            this.textBoxRespProt.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxRespProt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxRespProt.CustomButton.TabIndex = 1;
            this.textBoxRespProt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxRespProt.CustomButton.UseSelectable = true;
            this.textBoxRespProt.CustomButton.Visible = false;
            this.textBoxRespProt.Lines = new string[0];
            this.textBoxRespProt.Location = new System.Drawing.Point(418, 49);
            this.textBoxRespProt.MaxLength = 32767;
            this.textBoxRespProt.Name = "textBoxRespProt";
            this.textBoxRespProt.PasswordChar = '\0';
            this.textBoxRespProt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxRespProt.SelectedText = "";
            this.textBoxRespProt.SelectionLength = 0;
            this.textBoxRespProt.SelectionStart = 0;
            this.textBoxRespProt.ShortcutsEnabled = true;
            this.textBoxRespProt.Size = new System.Drawing.Size(264, 20);
            this.textBoxRespProt.TabIndex = 7;
            this.textBoxRespProt.UseSelectable = true;
            this.textBoxRespProt.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxRespProt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // textBoxRespOrd
            // 
            // 
            // 
            // 
            this.textBoxRespOrd.CustomButton.Image = null;
            this.textBoxRespOrd.CustomButton.Location = new System.Drawing.Point(246, 2);
            this.textBoxRespOrd.CustomButton.Name = "";
            this.textBoxRespOrd.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxRespOrd.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxRespOrd.CustomButton.TabIndex = 1;
            this.textBoxRespOrd.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxRespOrd.CustomButton.UseSelectable = true;
            this.textBoxRespOrd.CustomButton.Visible = false;
            this.textBoxRespOrd.Lines = new string[0];
            this.textBoxRespOrd.Location = new System.Drawing.Point(418, 19);
            this.textBoxRespOrd.MaxLength = 32767;
            this.textBoxRespOrd.Name = "textBoxRespOrd";
            this.textBoxRespOrd.PasswordChar = '\0';
            this.textBoxRespOrd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxRespOrd.SelectedText = "";
            this.textBoxRespOrd.SelectionLength = 0;
            this.textBoxRespOrd.SelectionStart = 0;
            this.textBoxRespOrd.ShortcutsEnabled = true;
            this.textBoxRespOrd.Size = new System.Drawing.Size(264, 20);
            this.textBoxRespOrd.TabIndex = 6;
            this.textBoxRespOrd.UseSelectable = true;
            this.textBoxRespOrd.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxRespOrd.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // labelRespProt
            // 
            this.labelRespProt.AutoSize = true;
            this.labelRespProt.Location = new System.Drawing.Point(331, 50);
            this.labelRespProt.Name = "labelRespProt";
            this.labelRespProt.Size = new System.Drawing.Size(89, 19);
            this.labelRespProt.TabIndex = 5;
            this.labelRespProt.Text = "Responsable :";
            this.labelRespProt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1RespOrd
            // 
            this.label1RespOrd.AutoSize = true;
            this.label1RespOrd.Location = new System.Drawing.Point(331, 20);
            this.label1RespOrd.Name = "label1RespOrd";
            this.label1RespOrd.Size = new System.Drawing.Size(68, 19);
            this.label1RespOrd.TabIndex = 4;
            this.label1RespOrd.Text = "Créé par :";
            this.label1RespOrd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxProtocole
            // 
            // 
            // 
            // 
            this.textBoxProtocole.CustomButton.Image = null;
            this.textBoxProtocole.CustomButton.Location = new System.Drawing.Point(134, 2);
            this.textBoxProtocole.CustomButton.Name = "";
            this.textBoxProtocole.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxProtocole.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxProtocole.CustomButton.TabIndex = 1;
            this.textBoxProtocole.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxProtocole.CustomButton.UseSelectable = true;
            this.textBoxProtocole.CustomButton.Visible = false;
            this.textBoxProtocole.Lines = new string[0];
            this.textBoxProtocole.Location = new System.Drawing.Point(159, 49);
            this.textBoxProtocole.MaxLength = 32767;
            this.textBoxProtocole.Name = "textBoxProtocole";
            this.textBoxProtocole.PasswordChar = '\0';
            this.textBoxProtocole.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxProtocole.SelectedText = "";
            this.textBoxProtocole.SelectionLength = 0;
            this.textBoxProtocole.SelectionStart = 0;
            this.textBoxProtocole.ShortcutsEnabled = true;
            this.textBoxProtocole.Size = new System.Drawing.Size(152, 20);
            this.textBoxProtocole.TabIndex = 3;
            this.textBoxProtocole.UseSelectable = true;
            this.textBoxProtocole.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxProtocole.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // textBoxOrdonnance
            // 
            // 
            // 
            // 
            this.textBoxOrdonnance.CustomButton.Image = null;
            this.textBoxOrdonnance.CustomButton.Location = new System.Drawing.Point(134, 2);
            this.textBoxOrdonnance.CustomButton.Name = "";
            this.textBoxOrdonnance.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxOrdonnance.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxOrdonnance.CustomButton.TabIndex = 1;
            this.textBoxOrdonnance.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxOrdonnance.CustomButton.UseSelectable = true;
            this.textBoxOrdonnance.CustomButton.Visible = false;
            this.textBoxOrdonnance.Lines = new string[0];
            this.textBoxOrdonnance.Location = new System.Drawing.Point(159, 19);
            this.textBoxOrdonnance.MaxLength = 32767;
            this.textBoxOrdonnance.Name = "textBoxOrdonnance";
            this.textBoxOrdonnance.PasswordChar = '\0';
            this.textBoxOrdonnance.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxOrdonnance.SelectedText = "";
            this.textBoxOrdonnance.SelectionLength = 0;
            this.textBoxOrdonnance.SelectionStart = 0;
            this.textBoxOrdonnance.ShortcutsEnabled = true;
            this.textBoxOrdonnance.Size = new System.Drawing.Size(152, 20);
            this.textBoxOrdonnance.TabIndex = 2;
            this.textBoxOrdonnance.UseSelectable = true;
            this.textBoxOrdonnance.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxOrdonnance.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // labelProtocole
            // 
            this.labelProtocole.AutoSize = true;
            this.labelProtocole.Location = new System.Drawing.Point(9, 50);
            this.labelProtocole.Name = "labelProtocole";
            this.labelProtocole.Size = new System.Drawing.Size(73, 19);
            this.labelProtocole.TabIndex = 1;
            this.labelProtocole.Text = "Protocole :";
            this.labelProtocole.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrdonnance
            // 
            this.labelOrdonnance.AutoSize = true;
            this.labelOrdonnance.Location = new System.Drawing.Point(9, 20);
            this.labelOrdonnance.Name = "labelOrdonnance";
            this.labelOrdonnance.Size = new System.Drawing.Size(89, 19);
            this.labelOrdonnance.TabIndex = 0;
            this.labelOrdonnance.Text = "Ordonnance :";
            this.labelOrdonnance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxViande
            // 
            this.groupBoxViande.Controls.Add(this.radioButtonJourViande);
            this.groupBoxViande.Controls.Add(this.radioButtonNonConcerneViande);
            this.groupBoxViande.Controls.Add(this.radioButtonInterditViande);
            this.groupBoxViande.Controls.Add(this.textBoxViande);
            this.groupBoxViande.Location = new System.Drawing.Point(6, 426);
            this.groupBoxViande.Name = "groupBoxViande";
            this.groupBoxViande.Size = new System.Drawing.Size(706, 58);
            this.groupBoxViande.TabIndex = 22;
            this.groupBoxViande.TabStop = false;
            this.groupBoxViande.Text = "Délais d\'attente viande";
            // 
            // radioButtonJourViande
            // 
            this.radioButtonJourViande.AutoSize = true;
            this.radioButtonJourViande.Location = new System.Drawing.Point(27, 28);
            this.radioButtonJourViande.Name = "radioButtonJourViande";
            this.radioButtonJourViande.Size = new System.Drawing.Size(113, 15);
            this.radioButtonJourViande.TabIndex = 8;
            this.radioButtonJourViande.TabStop = true;
            this.radioButtonJourViande.Text = "Nombre de jour :";
            this.radioButtonJourViande.UseSelectable = true;
            this.radioButtonJourViande.CheckedChanged += new System.EventHandler(this.radioButtonJourViande_CheckedChanged);
            // 
            // radioButtonNonConcerneViande
            // 
            this.radioButtonNonConcerneViande.AutoSize = true;
            this.radioButtonNonConcerneViande.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonNonConcerneViande.Location = new System.Drawing.Point(455, 28);
            this.radioButtonNonConcerneViande.Name = "radioButtonNonConcerneViande";
            this.radioButtonNonConcerneViande.Size = new System.Drawing.Size(98, 15);
            this.radioButtonNonConcerneViande.TabIndex = 7;
            this.radioButtonNonConcerneViande.TabStop = true;
            this.radioButtonNonConcerneViande.Text = "Non concerné";
            this.radioButtonNonConcerneViande.UseSelectable = true;
            // 
            // radioButtonInterditViande
            // 
            this.radioButtonInterditViande.AutoSize = true;
            this.radioButtonInterditViande.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonInterditViande.Location = new System.Drawing.Point(277, 28);
            this.radioButtonInterditViande.Name = "radioButtonInterditViande";
            this.radioButtonInterditViande.Size = new System.Drawing.Size(166, 15);
            this.radioButtonInterditViande.TabIndex = 6;
            this.radioButtonInterditViande.TabStop = true;
            this.radioButtonInterditViande.Text = "Interdit à la consommation";
            this.radioButtonInterditViande.UseSelectable = true;
            // 
            // textBoxViande
            // 
            // 
            // 
            // 
            this.textBoxViande.CustomButton.Image = null;
            this.textBoxViande.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.textBoxViande.CustomButton.Name = "";
            this.textBoxViande.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxViande.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxViande.CustomButton.TabIndex = 1;
            this.textBoxViande.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxViande.CustomButton.UseSelectable = true;
            this.textBoxViande.CustomButton.Visible = false;
            this.textBoxViande.Lines = new string[0];
            this.textBoxViande.Location = new System.Drawing.Point(144, 25);
            this.textBoxViande.MaxLength = 32767;
            this.textBoxViande.Name = "textBoxViande";
            this.textBoxViande.PasswordChar = '\0';
            this.textBoxViande.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxViande.SelectedText = "";
            this.textBoxViande.SelectionLength = 0;
            this.textBoxViande.SelectionStart = 0;
            this.textBoxViande.ShortcutsEnabled = true;
            this.textBoxViande.Size = new System.Drawing.Size(100, 20);
            this.textBoxViande.TabIndex = 1;
            this.textBoxViande.UseSelectable = true;
            this.textBoxViande.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxViande.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 19);
            this.label6.TabIndex = 14;
            this.label6.Text = "Produit de référence :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nom du produit :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxRefInterne);
            this.groupBox1.Controls.Add(this.labelRefInterne);
            this.groupBox1.Controls.Add(this.labelVoieAdm);
            this.groupBox1.Controls.Add(this.comboBoxVoieAdm);
            this.groupBox1.Controls.Add(this.labelFamille);
            this.groupBox1.Controls.Add(this.comboBoxFamille);
            this.groupBox1.Controls.Add(this.textBoxNumFabric);
            this.groupBox1.Controls.Add(this.labelNumFabric);
            this.groupBox1.Controls.Add(this.listProduitRef);
            this.groupBox1.Controls.Add(this.textBoxNom);
            this.groupBox1.Controls.Add(this.textBoxIdSpe);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(3, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(709, 206);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Produit";
            // 
            // textBoxRefInterne
            // 
            // 
            // 
            // 
            this.textBoxRefInterne.CustomButton.Image = null;
            this.textBoxRefInterne.CustomButton.Location = new System.Drawing.Point(380, 2);
            this.textBoxRefInterne.CustomButton.Name = "";
            this.textBoxRefInterne.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxRefInterne.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxRefInterne.CustomButton.TabIndex = 1;
            this.textBoxRefInterne.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxRefInterne.CustomButton.UseSelectable = true;
            this.textBoxRefInterne.CustomButton.Visible = false;
            this.textBoxRefInterne.Lines = new string[0];
            this.textBoxRefInterne.Location = new System.Drawing.Point(158, 69);
            this.textBoxRefInterne.MaxLength = 32767;
            this.textBoxRefInterne.Name = "textBoxRefInterne";
            this.textBoxRefInterne.PasswordChar = '\0';
            this.textBoxRefInterne.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxRefInterne.SelectedText = "";
            this.textBoxRefInterne.SelectionLength = 0;
            this.textBoxRefInterne.SelectionStart = 0;
            this.textBoxRefInterne.ShortcutsEnabled = true;
            this.textBoxRefInterne.Size = new System.Drawing.Size(398, 20);
            this.textBoxRefInterne.TabIndex = 5;
            this.textBoxRefInterne.UseSelectable = true;
            this.textBoxRefInterne.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxRefInterne.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // labelRefInterne
            // 
            this.labelRefInterne.AutoSize = true;
            this.labelRefInterne.Location = new System.Drawing.Point(6, 70);
            this.labelRefInterne.Name = "labelRefInterne";
            this.labelRefInterne.Size = new System.Drawing.Size(82, 19);
            this.labelRefInterne.TabIndex = 4;
            this.labelRefInterne.Text = "Réf. interne :";
            this.labelRefInterne.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVoieAdm
            // 
            this.labelVoieAdm.AutoSize = true;
            this.labelVoieAdm.Location = new System.Drawing.Point(6, 123);
            this.labelVoieAdm.Name = "labelVoieAdm";
            this.labelVoieAdm.Size = new System.Drawing.Size(140, 19);
            this.labelVoieAdm.TabIndex = 18;
            this.labelVoieAdm.Text = "Voie d\'administration :";
            this.labelVoieAdm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFamille
            // 
            this.labelFamille.AutoSize = true;
            this.labelFamille.Location = new System.Drawing.Point(6, 96);
            this.labelFamille.Name = "labelFamille";
            this.labelFamille.Size = new System.Drawing.Size(58, 19);
            this.labelFamille.TabIndex = 16;
            this.labelFamille.Text = "Famille :";
            this.labelFamille.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxFamille
            // 
            this.comboBoxFamille.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxFamille.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.comboBoxFamille.FormattingEnabled = true;
            this.comboBoxFamille.IntegralHeight = false;
            this.comboBoxFamille.ItemHeight = 19;
            this.comboBoxFamille.Location = new System.Drawing.Point(158, 93);
            this.comboBoxFamille.Name = "comboBoxFamille";
            this.comboBoxFamille.Size = new System.Drawing.Size(363, 25);
            this.comboBoxFamille.Sorted = true;
            this.comboBoxFamille.TabIndex = 17;
            this.comboBoxFamille.UseSelectable = true;
            this.comboBoxFamille.Click += new System.EventHandler(this.OnClickComboFamilleProd);
            // 
            // textBoxNumFabric
            // 
            // 
            // 
            // 
            this.textBoxNumFabric.CustomButton.Image = null;
            this.textBoxNumFabric.CustomButton.Location = new System.Drawing.Point(184, 2);
            this.textBoxNumFabric.CustomButton.Name = "";
            this.textBoxNumFabric.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxNumFabric.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxNumFabric.CustomButton.TabIndex = 1;
            this.textBoxNumFabric.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxNumFabric.CustomButton.UseSelectable = true;
            this.textBoxNumFabric.CustomButton.Visible = false;
            this.textBoxNumFabric.Lines = new string[0];
            this.textBoxNumFabric.Location = new System.Drawing.Point(158, 175);
            this.textBoxNumFabric.MaxLength = 32767;
            this.textBoxNumFabric.Name = "textBoxNumFabric";
            this.textBoxNumFabric.PasswordChar = '\0';
            this.textBoxNumFabric.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxNumFabric.SelectedText = "";
            this.textBoxNumFabric.SelectionLength = 0;
            this.textBoxNumFabric.SelectionStart = 0;
            this.textBoxNumFabric.ShortcutsEnabled = true;
            this.textBoxNumFabric.Size = new System.Drawing.Size(202, 20);
            this.textBoxNumFabric.TabIndex = 3;
            this.textBoxNumFabric.UseSelectable = true;
            this.textBoxNumFabric.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxNumFabric.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // labelNumFabric
            // 
            this.labelNumFabric.AutoSize = true;
            this.labelNumFabric.Location = new System.Drawing.Point(6, 176);
            this.labelNumFabric.Name = "labelNumFabric";
            this.labelNumFabric.Size = new System.Drawing.Size(116, 19);
            this.labelNumFabric.TabIndex = 2;
            this.labelNumFabric.Text = "N° lot fabrication :";
            this.labelNumFabric.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // listProduitRef
            // 
            this.listProduitRef.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.listProduitRef.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.listProduitRef.FormattingEnabled = true;
            this.listProduitRef.IntegralHeight = false;
            this.listProduitRef.ItemHeight = 19;
            this.listProduitRef.Location = new System.Drawing.Point(158, 16);
            this.listProduitRef.Name = "listProduitRef";
            this.listProduitRef.Size = new System.Drawing.Size(398, 25);
            this.listProduitRef.Sorted = true;
            this.listProduitRef.TabIndex = 0;
            this.listProduitRef.UseSelectable = true;
            this.listProduitRef.SelectedIndexChanged += new System.EventHandler(this.listRefProduit_SelectedIndexChanged);
            this.listProduitRef.TextChanged += new System.EventHandler(this.listRefProduit_TextChanged);
            this.listProduitRef.Click += new System.EventHandler(this.Ue_click);
            // 
            // textBoxNom
            // 
            // 
            // 
            // 
            this.textBoxNom.CustomButton.Image = null;
            this.textBoxNom.CustomButton.Location = new System.Drawing.Point(380, 2);
            this.textBoxNom.CustomButton.Name = "";
            this.textBoxNom.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxNom.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxNom.CustomButton.TabIndex = 1;
            this.textBoxNom.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxNom.CustomButton.UseSelectable = true;
            this.textBoxNom.CustomButton.Visible = false;
            this.textBoxNom.Lines = new string[0];
            this.textBoxNom.Location = new System.Drawing.Point(158, 45);
            this.textBoxNom.MaxLength = 32767;
            this.textBoxNom.Name = "textBoxNom";
            this.textBoxNom.PasswordChar = '\0';
            this.textBoxNom.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxNom.SelectedText = "";
            this.textBoxNom.SelectionLength = 0;
            this.textBoxNom.SelectionStart = 0;
            this.textBoxNom.ShortcutsEnabled = true;
            this.textBoxNom.Size = new System.Drawing.Size(398, 20);
            this.textBoxNom.TabIndex = 15;
            this.textBoxNom.UseSelectable = true;
            this.textBoxNom.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxNom.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // textBoxIdSpe
            // 
            // 
            // 
            // 
            this.textBoxIdSpe.CustomButton.Image = null;
            this.textBoxIdSpe.CustomButton.Location = new System.Drawing.Point(380, 2);
            this.textBoxIdSpe.CustomButton.Name = "";
            this.textBoxIdSpe.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxIdSpe.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxIdSpe.CustomButton.TabIndex = 1;
            this.textBoxIdSpe.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxIdSpe.CustomButton.UseSelectable = true;
            this.textBoxIdSpe.CustomButton.Visible = false;
            this.textBoxIdSpe.Lines = new string[0];
            this.textBoxIdSpe.Location = new System.Drawing.Point(158, 149);
            this.textBoxIdSpe.MaxLength = 32767;
            this.textBoxIdSpe.Name = "textBoxIdSpe";
            this.textBoxIdSpe.PasswordChar = '\0';
            this.textBoxIdSpe.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxIdSpe.SelectedText = "";
            this.textBoxIdSpe.SelectionLength = 0;
            this.textBoxIdSpe.SelectionStart = 0;
            this.textBoxIdSpe.ShortcutsEnabled = true;
            this.textBoxIdSpe.Size = new System.Drawing.Size(398, 20);
            this.textBoxIdSpe.TabIndex = 1;
            this.textBoxIdSpe.UseSelectable = true;
            this.textBoxIdSpe.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxIdSpe.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 150);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 19);
            this.label7.TabIndex = 0;
            this.label7.Text = "Identification spécifique :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.dateTimePickerSortie);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.comboBoxSortie);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.dateTimePickerOuverture);
            this.groupBox2.Controls.Add(this.dateTimePickerUtilisation);
            this.groupBox2.Controls.Add(this.cb_unite);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.textBoxQuantite);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBoxNbJour);
            this.groupBox2.Location = new System.Drawing.Point(6, 218);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(706, 118);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Stock";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(484, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 19);
            this.label10.TabIndex = 20;
            this.label10.Text = "Etat :";
            // 
            // dateTimePickerSortie
            // 
            this.dateTimePickerSortie.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateTimePickerSortie.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSortie.Location = new System.Drawing.Point(581, 46);
            this.dateTimePickerSortie.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateTimePickerSortie.Name = "dateTimePickerSortie";
            this.dateTimePickerSortie.Size = new System.Drawing.Size(117, 25);
            this.dateTimePickerSortie.TabIndex = 19;
            this.dateTimePickerSortie.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerSortie.CloseUp += new System.EventHandler(this.dateTimePickerSortie_CloseUp);
            this.dateTimePickerSortie.Enter += new System.EventHandler(this.dateTimePickerSortie_Enter);
            this.dateTimePickerSortie.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerSortie_KeyUp);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(484, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 19);
            this.label9.TabIndex = 18;
            this.label9.Text = "Date de sortie :";
            // 
            // comboBoxSortie
            // 
            this.comboBoxSortie.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxSortie.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.comboBoxSortie.FormattingEnabled = true;
            this.comboBoxSortie.IntegralHeight = false;
            this.comboBoxSortie.ItemHeight = 19;
            this.comboBoxSortie.Location = new System.Drawing.Point(581, 16);
            this.comboBoxSortie.Name = "comboBoxSortie";
            this.comboBoxSortie.Size = new System.Drawing.Size(117, 25);
            this.comboBoxSortie.Sorted = true;
            this.comboBoxSortie.TabIndex = 17;
            this.comboBoxSortie.UseSelectable = true;
            this.comboBoxSortie.TextChanged += new System.EventHandler(this.comboBoxSortie_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(477, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 19);
            this.label8.TabIndex = 16;
            this.label8.Text = "jour(s)";
            // 
            // dateTimePickerOuverture
            // 
            this.dateTimePickerOuverture.CustomFormat = "";
            this.dateTimePickerOuverture.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateTimePickerOuverture.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerOuverture.Location = new System.Drawing.Point(376, 46);
            this.dateTimePickerOuverture.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateTimePickerOuverture.Name = "dateTimePickerOuverture";
            this.dateTimePickerOuverture.Size = new System.Drawing.Size(104, 25);
            this.dateTimePickerOuverture.TabIndex = 15;
            this.dateTimePickerOuverture.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerOuverture.CloseUp += new System.EventHandler(this.OnCloseUpDateOuverture);
            this.dateTimePickerOuverture.Enter += new System.EventHandler(this.dateTimePickerOuverture_Enter);
            this.dateTimePickerOuverture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerOuverture_KeyUp);
            // 
            // dateTimePickerUtilisation
            // 
            this.dateTimePickerUtilisation.CustomFormat = "";
            this.dateTimePickerUtilisation.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateTimePickerUtilisation.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerUtilisation.Location = new System.Drawing.Point(155, 46);
            this.dateTimePickerUtilisation.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateTimePickerUtilisation.Name = "dateTimePickerUtilisation";
            this.dateTimePickerUtilisation.Size = new System.Drawing.Size(104, 25);
            this.dateTimePickerUtilisation.TabIndex = 14;
            this.dateTimePickerUtilisation.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerUtilisation.CloseUp += new System.EventHandler(this.OnCloseUpDateLimite);
            this.dateTimePickerUtilisation.Enter += new System.EventHandler(this.dateTimePickerUtilisation_Enter);
            this.dateTimePickerUtilisation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerUtilisation_KeyUp);
            // 
            // cb_unite
            // 
            this.cb_unite.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cb_unite.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cb_unite.FormattingEnabled = true;
            this.cb_unite.IntegralHeight = false;
            this.cb_unite.ItemHeight = 19;
            this.cb_unite.Location = new System.Drawing.Point(261, 16);
            this.cb_unite.Name = "cb_unite";
            this.cb_unite.Size = new System.Drawing.Size(107, 25);
            this.cb_unite.Sorted = true;
            this.cb_unite.TabIndex = 13;
            this.cb_unite.UseSelectable = true;
            this.cb_unite.Click += new System.EventHandler(this.Ue_ClickUnite);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 19);
            this.label5.TabIndex = 11;
            this.label5.Text = "Quantité :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.textBoxQuantite.Location = new System.Drawing.Point(155, 18);
            this.textBoxQuantite.MaxLength = 32767;
            this.textBoxQuantite.Name = "textBoxQuantite";
            this.textBoxQuantite.PasswordChar = '\0';
            this.textBoxQuantite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxQuantite.SelectedText = "";
            this.textBoxQuantite.SelectionLength = 0;
            this.textBoxQuantite.SelectionStart = 0;
            this.textBoxQuantite.ShortcutsEnabled = true;
            this.textBoxQuantite.Size = new System.Drawing.Size(100, 20);
            this.textBoxQuantite.TabIndex = 12;
            this.textBoxQuantite.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxQuantite.UseSelectable = true;
            this.textBoxQuantite.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxQuantite.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(262, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "Date d\'ouverture :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "Date limite d\'utilisation :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(138, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(233, 19);
            this.label4.TabIndex = 5;
            this.label4.Text = "Délai de péremption après ouverture :";
            // 
            // textBoxNbJour
            // 
            // 
            // 
            // 
            this.textBoxNbJour.CustomButton.Image = null;
            this.textBoxNbJour.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.textBoxNbJour.CustomButton.Name = "";
            this.textBoxNbJour.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxNbJour.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxNbJour.CustomButton.TabIndex = 1;
            this.textBoxNbJour.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxNbJour.CustomButton.UseSelectable = true;
            this.textBoxNbJour.CustomButton.Visible = false;
            this.textBoxNbJour.Lines = new string[0];
            this.textBoxNbJour.Location = new System.Drawing.Point(376, 81);
            this.textBoxNbJour.MaxLength = 32767;
            this.textBoxNbJour.Name = "textBoxNbJour";
            this.textBoxNbJour.PasswordChar = '\0';
            this.textBoxNbJour.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxNbJour.SelectedText = "";
            this.textBoxNbJour.SelectionLength = 0;
            this.textBoxNbJour.SelectionStart = 0;
            this.textBoxNbJour.ShortcutsEnabled = true;
            this.textBoxNbJour.Size = new System.Drawing.Size(100, 20);
            this.textBoxNbJour.TabIndex = 8;
            this.textBoxNbJour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNbJour.UseSelectable = true;
            this.textBoxNbJour.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxNbJour.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // groupBoxLait
            // 
            this.groupBoxLait.Controls.Add(this.radioButtonNonConcerneLait);
            this.groupBoxLait.Controls.Add(this.radioButtonInterditLait);
            this.groupBoxLait.Controls.Add(this.radioButtonJourLait);
            this.groupBoxLait.Controls.Add(this.textBoxLait);
            this.groupBoxLait.Location = new System.Drawing.Point(6, 491);
            this.groupBoxLait.Name = "groupBoxLait";
            this.groupBoxLait.Size = new System.Drawing.Size(706, 58);
            this.groupBoxLait.TabIndex = 24;
            this.groupBoxLait.TabStop = false;
            this.groupBoxLait.Text = "Délais d\'attente lait";
            // 
            // radioButtonNonConcerneLait
            // 
            this.radioButtonNonConcerneLait.AutoSize = true;
            this.radioButtonNonConcerneLait.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonNonConcerneLait.Location = new System.Drawing.Point(455, 23);
            this.radioButtonNonConcerneLait.Name = "radioButtonNonConcerneLait";
            this.radioButtonNonConcerneLait.Size = new System.Drawing.Size(98, 15);
            this.radioButtonNonConcerneLait.TabIndex = 9;
            this.radioButtonNonConcerneLait.TabStop = true;
            this.radioButtonNonConcerneLait.Text = "Non concerné";
            this.radioButtonNonConcerneLait.UseSelectable = true;
            // 
            // radioButtonInterditLait
            // 
            this.radioButtonInterditLait.AutoSize = true;
            this.radioButtonInterditLait.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonInterditLait.Location = new System.Drawing.Point(277, 23);
            this.radioButtonInterditLait.Name = "radioButtonInterditLait";
            this.radioButtonInterditLait.Size = new System.Drawing.Size(166, 15);
            this.radioButtonInterditLait.TabIndex = 8;
            this.radioButtonInterditLait.TabStop = true;
            this.radioButtonInterditLait.Text = "Interdit à la consommation";
            this.radioButtonInterditLait.UseSelectable = true;
            // 
            // radioButtonJourLait
            // 
            this.radioButtonJourLait.AutoSize = true;
            this.radioButtonJourLait.Location = new System.Drawing.Point(27, 23);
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
            this.textBoxLait.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.textBoxLait.CustomButton.Name = "";
            this.textBoxLait.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxLait.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxLait.CustomButton.TabIndex = 1;
            this.textBoxLait.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxLait.CustomButton.UseSelectable = true;
            this.textBoxLait.CustomButton.Visible = false;
            this.textBoxLait.Lines = new string[0];
            this.textBoxLait.Location = new System.Drawing.Point(144, 20);
            this.textBoxLait.MaxLength = 32767;
            this.textBoxLait.Name = "textBoxLait";
            this.textBoxLait.PasswordChar = '\0';
            this.textBoxLait.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxLait.SelectedText = "";
            this.textBoxLait.SelectionLength = 0;
            this.textBoxLait.SelectionStart = 0;
            this.textBoxLait.ShortcutsEnabled = true;
            this.textBoxLait.Size = new System.Drawing.Size(100, 20);
            this.textBoxLait.TabIndex = 3;
            this.textBoxLait.UseSelectable = true;
            this.textBoxLait.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxLait.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // buttonEnregistrer
            // 
            this.buttonEnregistrer.Image = null;
            this.buttonEnregistrer.Location = new System.Drawing.Point(566, 661);
            this.buttonEnregistrer.Name = "buttonEnregistrer";
            this.buttonEnregistrer.Size = new System.Drawing.Size(75, 23);
            this.buttonEnregistrer.TabIndex = 1;
            this.buttonEnregistrer.Text = "Enregistrer";
            this.buttonEnregistrer.UseSelectable = true;
            this.buttonEnregistrer.UseVisualStyleBackColor = true;
            this.buttonEnregistrer.Click += new System.EventHandler(this.OnEnregistrer);
            // 
            // buttonAnnuler
            // 
            this.buttonAnnuler.Image = null;
            this.buttonAnnuler.Location = new System.Drawing.Point(647, 661);
            this.buttonAnnuler.Name = "buttonAnnuler";
            this.buttonAnnuler.Size = new System.Drawing.Size(75, 23);
            this.buttonAnnuler.TabIndex = 2;
            this.buttonAnnuler.Text = "Annuler";
            this.buttonAnnuler.UseSelectable = true;
            this.buttonAnnuler.UseVisualStyleBackColor = true;
            this.buttonAnnuler.Click += new System.EventHandler(this.OnAnnuler);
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
            // comboBoxVoieAdm
            // 
            this.comboBoxVoieAdm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxVoieAdm.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.comboBoxVoieAdm.FormattingEnabled = true;
            this.comboBoxVoieAdm.IntegralHeight = false;
            this.comboBoxVoieAdm.ItemHeight = 19;
            this.comboBoxVoieAdm.Location = new System.Drawing.Point(158, 120);
            this.comboBoxVoieAdm.Name = "comboBoxVoieAdm";
            this.comboBoxVoieAdm.Size = new System.Drawing.Size(363, 25);
            this.comboBoxVoieAdm.Sorted = true;
            this.comboBoxVoieAdm.TabIndex = 19;
            this.comboBoxVoieAdm.UseSelectable = true;
            this.comboBoxVoieAdm.Click += new System.EventHandler(this.OnClickComboVoieAdm);
            // 
            // ProduitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(747, 697);
            this.Controls.Add(this.buttonAnnuler);
            this.Controls.Add(this.buttonEnregistrer);
            this.Controls.Add(this.tabProduit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProduitForm";
            this.Resizable = false;
            this.Text = "Propriétés Produit";
            this.tabProduit.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBoxViande.ResumeLayout(false);
            this.groupBoxViande.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxLait.ResumeLayout(false);
            this.groupBoxLait.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private MetroFramework.Controls.MetroLabel label1;
        public MetroFramework.Controls.MetroTabControl tabProduit;
        public MetroFramework.Controls.MetroTabPage tabGeneral;
        public SyveVik.draverex.DraverexComboBox listProduitRef;
        public MetroFramework.Controls.MetroTextBox textBoxNbJour;
        private MetroFramework.Controls.MetroLabel label4;
        private MetroFramework.Controls.MetroLabel label3;
        private MetroFramework.Controls.MetroLabel label2;
        private MetroFramework.Controls.MetroLabel label5;
        public MetroFramework.Controls.MetroTextBox textBoxQuantite;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton buttonEnregistrer;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton buttonAnnuler;
        private SyveVik.draverex.DraverexComboBox cb_unite;
        private MetroFramework.Controls.MetroLabel labelFamille;
        private MetroFramework.Controls.MetroTextBox textBoxNom;
        private MetroFramework.Controls.MetroLabel label6;
        private SyveVik.draverex.DraverexComboBox comboBoxVoieAdm;
        private MetroFramework.Controls.MetroLabel labelVoieAdm;
        private SyveVik.draverex.DraverexComboBox comboBoxFamille;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBoxViande;
        private MetroFramework.Controls.MetroTextBox textBoxLait;
        private MetroFramework.Controls.MetroTextBox textBoxViande;
        private MetroFramework.Controls.MetroTextBox textBoxIdSpe;
        private MetroFramework.Controls.MetroLabel label7;
        private MetroFramework.Controls.MetroTextBox textBoxNumFabric;
        private MetroFramework.Controls.MetroLabel labelNumFabric;
        private System.Windows.Forms.GroupBox groupBox4;
        private MetroFramework.Controls.MetroLabel labelProtocole;
        private MetroFramework.Controls.MetroLabel labelOrdonnance;
        private MetroFramework.Controls.MetroTextBox textBoxOrdonnance;
        private MetroFramework.Controls.MetroTextBox textBoxProtocole;
        private MetroFramework.Controls.MetroDateTime dateTimePickerUtilisation;
        private MetroFramework.Controls.MetroDateTime dateTimePickerOuverture;
        private MetroFramework.Controls.MetroTextBox textBoxRefInterne;
        private MetroFramework.Controls.MetroLabel labelRefInterne;
        private System.Windows.Forms.ToolTip toolTipInfo;
        private System.Windows.Forms.ErrorProvider errorProviderForm;
        private MetroFramework.Controls.MetroLabel label8;
        private System.Windows.Forms.ImageList imageListForm;
        private MetroFramework.Controls.MetroLabel label1RespOrd;
        private MetroFramework.Controls.MetroLabel labelRespProt;
        private MetroFramework.Controls.MetroTextBox textBoxRespOrd;
        private MetroFramework.Controls.MetroTextBox textBoxRespProt;
        private MetroFramework.Controls.MetroRadioButton radioButtonNonConcerneViande;
        private MetroFramework.Controls.MetroRadioButton radioButtonInterditViande;
        private MetroFramework.Controls.MetroRadioButton radioButtonInterditLait;
        private MetroFramework.Controls.MetroRadioButton radioButtonNonConcerneLait;
        private System.Windows.Forms.GroupBox groupBoxLait;
        private MetroFramework.Controls.MetroRadioButton radioButtonJourViande;
        private MetroFramework.Controls.MetroRadioButton radioButtonJourLait;
        private MetroFramework.Controls.MetroDateTime dateTimePickerSortie;
        private MetroFramework.Controls.MetroLabel label9;
        private SyveVik.draverex.DraverexComboBox comboBoxSortie;
        private MetroFramework.Controls.MetroLabel label10;
    }
}

namespace sime.sanitaire.form
{
    partial class ProduitRefForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetroFramework.Controls.MetroLabel nomLabel;
            MetroFramework.Controls.MetroLabel quantiteLabel;
            MetroFramework.Controls.MetroLabel voieAdmLabel;
            MetroFramework.Controls.MetroLabel familleProdLabel;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProduitRefForm));
            this.tabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.tabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.groupBoxLait = new System.Windows.Forms.GroupBox();
            this.delaisLaitTextBox = new MetroFramework.Controls.MetroTextBox();
            this.radioButtonLaitNC = new MetroFramework.Controls.MetroRadioButton();
            this.radioButtonLaitInterdit = new MetroFramework.Controls.MetroRadioButton();
            this.codeLaitRadioButton = new MetroFramework.Controls.MetroRadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.delaisViandeTextBox = new MetroFramework.Controls.MetroTextBox();
            this.radioButtonViandeInterdit = new MetroFramework.Controls.MetroRadioButton();
            this.radioButtonViandeNC = new MetroFramework.Controls.MetroRadioButton();
            this.codeViandeRadioButton = new MetroFramework.Controls.MetroRadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroTextBoxDelais = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.familleProdComboBox = new SyveVik.draverex.DraverexComboBox();
            this.voieAdmComboBox = new SyveVik.draverex.DraverexComboBox();
            this.uniteProdComboBox = new SyveVik.draverex.DraverexComboBox();
            this.quantiteTextBox = new MetroFramework.Controls.MetroTextBox();
            this.nomTextBox = new MetroFramework.Controls.MetroTextBox();
            this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.metroTextButtonSupprimer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.metroTextButtonAjouter = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.metroGridSubstances = new MetroFramework.Controls.MetroGrid();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.metroTextBoxAnsesNum = new MetroFramework.Controls.MetroTextBox();
            this.metroTextButtonAnses = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.metroTextBoxAMM = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroTextBoxNomAnses = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.imageListForm = new System.Windows.Forms.ImageList(this.components);
            this.produitRefBindingSource = new System.Windows.Forms.BindingSource(this.components);
            nomLabel = new MetroFramework.Controls.MetroLabel();
            quantiteLabel = new MetroFramework.Controls.MetroLabel();
            voieAdmLabel = new MetroFramework.Controls.MetroLabel();
            familleProdLabel = new MetroFramework.Controls.MetroLabel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxLait.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.metroTabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridSubstances)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.produitRefBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // nomLabel
            // 
            nomLabel.AutoSize = true;
            nomLabel.Location = new System.Drawing.Point(14, 35);
            nomLabel.Name = "nomLabel";
            nomLabel.Size = new System.Drawing.Size(46, 19);
            nomLabel.TabIndex = 0;
            nomLabel.Text = "Nom :";
            nomLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // quantiteLabel
            // 
            quantiteLabel.AutoSize = true;
            quantiteLabel.Location = new System.Drawing.Point(14, 63);
            quantiteLabel.Name = "quantiteLabel";
            quantiteLabel.Size = new System.Drawing.Size(66, 19);
            quantiteLabel.TabIndex = 2;
            quantiteLabel.Text = "Quantité :";
            quantiteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // voieAdmLabel
            // 
            voieAdmLabel.AutoSize = true;
            voieAdmLabel.Location = new System.Drawing.Point(14, 92);
            voieAdmLabel.Name = "voieAdmLabel";
            voieAdmLabel.Size = new System.Drawing.Size(140, 19);
            voieAdmLabel.TabIndex = 5;
            voieAdmLabel.Text = "Voie d'administration :";
            voieAdmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // familleProdLabel
            // 
            familleProdLabel.AutoSize = true;
            familleProdLabel.Location = new System.Drawing.Point(14, 121);
            familleProdLabel.Name = "familleProdLabel";
            familleProdLabel.Size = new System.Drawing.Size(58, 19);
            familleProdLabel.TabIndex = 7;
            familleProdLabel.Text = "Famille :";
            familleProdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.metroTabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(20, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(762, 404);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBoxLait);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(754, 362);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Général";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // groupBoxLait
            // 
            this.groupBoxLait.Controls.Add(this.delaisLaitTextBox);
            this.groupBoxLait.Controls.Add(this.radioButtonLaitNC);
            this.groupBoxLait.Controls.Add(this.radioButtonLaitInterdit);
            this.groupBoxLait.Controls.Add(this.codeLaitRadioButton);
            this.groupBoxLait.Location = new System.Drawing.Point(8, 279);
            this.groupBoxLait.Name = "groupBoxLait";
            this.groupBoxLait.Size = new System.Drawing.Size(740, 80);
            this.groupBoxLait.TabIndex = 2;
            this.groupBoxLait.TabStop = false;
            this.groupBoxLait.Text = "Délais d'attente lait";
            // 
            // delaisLaitTextBox
            // 
            this.delaisLaitTextBox.CustomButton.Image = null;
            this.delaisLaitTextBox.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.delaisLaitTextBox.CustomButton.Name = "";
            this.delaisLaitTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.delaisLaitTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.delaisLaitTextBox.CustomButton.TabIndex = 1;
            this.delaisLaitTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.delaisLaitTextBox.CustomButton.UseSelectable = true;
            this.delaisLaitTextBox.CustomButton.Visible = false;
            this.delaisLaitTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.produitRefBindingSource, "DelaisLait", true));
            this.delaisLaitTextBox.Lines = new string[0];
            this.delaisLaitTextBox.Location = new System.Drawing.Point(143, 32);
            this.delaisLaitTextBox.MaxLength = 32767;
            this.delaisLaitTextBox.Name = "delaisLaitTextBox";
            this.delaisLaitTextBox.PasswordChar = '\0';
            this.delaisLaitTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.delaisLaitTextBox.SelectedText = "";
            this.delaisLaitTextBox.SelectionLength = 0;
            this.delaisLaitTextBox.SelectionStart = 0;
            this.delaisLaitTextBox.ShortcutsEnabled = true;
            this.delaisLaitTextBox.Size = new System.Drawing.Size(100, 20);
            this.delaisLaitTextBox.TabIndex = 4;
            this.delaisLaitTextBox.UseSelectable = true;
            this.delaisLaitTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.delaisLaitTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // radioButtonLaitNC
            // 
            this.radioButtonLaitNC.AutoSize = true;
            this.radioButtonLaitNC.Location = new System.Drawing.Point(464, 34);
            this.radioButtonLaitNC.Name = "radioButtonLaitNC";
            this.radioButtonLaitNC.Size = new System.Drawing.Size(96, 15);
            this.radioButtonLaitNC.TabIndex = 3;
            this.radioButtonLaitNC.TabStop = true;
            this.radioButtonLaitNC.Text = "non concerné";
            this.radioButtonLaitNC.UseSelectable = true;
            // 
            // radioButtonLaitInterdit
            // 
            this.radioButtonLaitInterdit.AutoSize = true;
            this.radioButtonLaitInterdit.Location = new System.Drawing.Point(267, 34);
            this.radioButtonLaitInterdit.Name = "radioButtonLaitInterdit";
            this.radioButtonLaitInterdit.Size = new System.Drawing.Size(166, 15);
            this.radioButtonLaitInterdit.TabIndex = 2;
            this.radioButtonLaitInterdit.TabStop = true;
            this.radioButtonLaitInterdit.Text = "Interdit à la consommation";
            this.radioButtonLaitInterdit.UseSelectable = true;
            // 
            // codeLaitRadioButton
            // 
            this.codeLaitRadioButton.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.produitRefBindingSource, "CodeLait", true));
            this.codeLaitRadioButton.Location = new System.Drawing.Point(20, 30);
            this.codeLaitRadioButton.Name = "codeLaitRadioButton";
            this.codeLaitRadioButton.Size = new System.Drawing.Size(117, 24);
            this.codeLaitRadioButton.TabIndex = 1;
            this.codeLaitRadioButton.TabStop = true;
            this.codeLaitRadioButton.Text = "Nombre de jour :";
            this.codeLaitRadioButton.UseSelectable = true;
            this.codeLaitRadioButton.CheckedChanged += new System.EventHandler(this.codeLaitRadioButton_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.delaisViandeTextBox);
            this.groupBox2.Controls.Add(this.radioButtonViandeInterdit);
            this.groupBox2.Controls.Add(this.radioButtonViandeNC);
            this.groupBox2.Controls.Add(this.codeViandeRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(8, 194);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(740, 79);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Délais d'attente viande";
            // 
            // delaisViandeTextBox
            // 
            this.delaisViandeTextBox.CustomButton.Image = null;
            this.delaisViandeTextBox.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.delaisViandeTextBox.CustomButton.Name = "";
            this.delaisViandeTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.delaisViandeTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.delaisViandeTextBox.CustomButton.TabIndex = 1;
            this.delaisViandeTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.delaisViandeTextBox.CustomButton.UseSelectable = true;
            this.delaisViandeTextBox.CustomButton.Visible = false;
            this.delaisViandeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.produitRefBindingSource, "DelaisViande", true));
            this.delaisViandeTextBox.Lines = new string[0];
            this.delaisViandeTextBox.Location = new System.Drawing.Point(143, 31);
            this.delaisViandeTextBox.MaxLength = 32767;
            this.delaisViandeTextBox.Name = "delaisViandeTextBox";
            this.delaisViandeTextBox.PasswordChar = '\0';
            this.delaisViandeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.delaisViandeTextBox.SelectedText = "";
            this.delaisViandeTextBox.SelectionLength = 0;
            this.delaisViandeTextBox.SelectionStart = 0;
            this.delaisViandeTextBox.ShortcutsEnabled = true;
            this.delaisViandeTextBox.Size = new System.Drawing.Size(100, 20);
            this.delaisViandeTextBox.TabIndex = 5;
            this.delaisViandeTextBox.UseSelectable = true;
            this.delaisViandeTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.delaisViandeTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // radioButtonViandeInterdit
            // 
            this.radioButtonViandeInterdit.AutoSize = true;
            this.radioButtonViandeInterdit.Location = new System.Drawing.Point(267, 33);
            this.radioButtonViandeInterdit.Name = "radioButtonViandeInterdit";
            this.radioButtonViandeInterdit.Size = new System.Drawing.Size(166, 15);
            this.radioButtonViandeInterdit.TabIndex = 3;
            this.radioButtonViandeInterdit.TabStop = true;
            this.radioButtonViandeInterdit.Text = "Interdit à la consommation";
            this.radioButtonViandeInterdit.UseSelectable = true;
            // 
            // radioButtonViandeNC
            // 
            this.radioButtonViandeNC.AutoSize = true;
            this.radioButtonViandeNC.Location = new System.Drawing.Point(464, 33);
            this.radioButtonViandeNC.Name = "radioButtonViandeNC";
            this.radioButtonViandeNC.Size = new System.Drawing.Size(96, 15);
            this.radioButtonViandeNC.TabIndex = 2;
            this.radioButtonViandeNC.TabStop = true;
            this.radioButtonViandeNC.Text = "non concerné";
            this.radioButtonViandeNC.UseSelectable = true;
            // 
            // codeViandeRadioButton
            // 
            this.codeViandeRadioButton.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.produitRefBindingSource, "CodeViande", true));
            this.codeViandeRadioButton.Location = new System.Drawing.Point(20, 29);
            this.codeViandeRadioButton.Name = "codeViandeRadioButton";
            this.codeViandeRadioButton.Size = new System.Drawing.Size(117, 24);
            this.codeViandeRadioButton.TabIndex = 1;
            this.codeViandeRadioButton.TabStop = true;
            this.codeViandeRadioButton.Text = "Nombre de jour :";
            this.codeViandeRadioButton.UseSelectable = true;
            this.codeViandeRadioButton.CheckedChanged += new System.EventHandler(this.codeViandeRadioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.metroLabel4);
            this.groupBox1.Controls.Add(this.metroTextBoxDelais);
            this.groupBox1.Controls.Add(this.metroLabel3);
            this.groupBox1.Controls.Add(familleProdLabel);
            this.groupBox1.Controls.Add(this.familleProdComboBox);
            this.groupBox1.Controls.Add(voieAdmLabel);
            this.groupBox1.Controls.Add(this.voieAdmComboBox);
            this.groupBox1.Controls.Add(this.uniteProdComboBox);
            this.groupBox1.Controls.Add(quantiteLabel);
            this.groupBox1.Controls.Add(this.quantiteTextBox);
            this.groupBox1.Controls.Add(nomLabel);
            this.groupBox1.Controls.Add(this.nomTextBox);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(740, 182);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Désignation";
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(451, 150);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(45, 19);
            this.metroLabel4.TabIndex = 11;
            this.metroLabel4.Text = "jour(s)";
            // 
            // metroTextBoxDelais
            // 
            this.metroTextBoxDelais.CustomButton.Image = null;
            this.metroTextBoxDelais.CustomButton.Location = new System.Drawing.Point(168, 1);
            this.metroTextBoxDelais.CustomButton.Name = "";
            this.metroTextBoxDelais.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.metroTextBoxDelais.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTextBoxDelais.CustomButton.TabIndex = 1;
            this.metroTextBoxDelais.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTextBoxDelais.CustomButton.UseSelectable = true;
            this.metroTextBoxDelais.CustomButton.Visible = false;
            this.metroTextBoxDelais.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.produitRefBindingSource, "DelaisPeremption", true));
            this.metroTextBoxDelais.Lines = new string[0];
            this.metroTextBoxDelais.Location = new System.Drawing.Point(254, 148);
            this.metroTextBoxDelais.MaxLength = 32767;
            this.metroTextBoxDelais.Name = "metroTextBoxDelais";
            this.metroTextBoxDelais.PasswordChar = '\0';
            this.metroTextBoxDelais.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTextBoxDelais.SelectedText = "";
            this.metroTextBoxDelais.SelectionLength = 0;
            this.metroTextBoxDelais.SelectionStart = 0;
            this.metroTextBoxDelais.ShortcutsEnabled = true;
            this.metroTextBoxDelais.Size = new System.Drawing.Size(190, 23);
            this.metroTextBoxDelais.TabIndex = 10;
            this.metroTextBoxDelais.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.metroTextBoxDelais.UseSelectable = true;
            this.metroTextBoxDelais.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.metroTextBoxDelais.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(14, 150);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(233, 19);
            this.metroLabel3.TabIndex = 9;
            this.metroLabel3.Text = "Délai de péremption après ouverture :";
            // 
            // familleProdComboBox
            // 
            this.familleProdComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.produitRefBindingSource, "FamilleProd", true));
            this.familleProdComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.familleProdComboBox.FormattingEnabled = true;
            this.familleProdComboBox.IntegralHeight = false;
            this.familleProdComboBox.ItemHeight = 19;
            this.familleProdComboBox.Location = new System.Drawing.Point(160, 118);
            this.familleProdComboBox.Name = "familleProdComboBox";
            this.familleProdComboBox.Size = new System.Drawing.Size(284, 25);
            this.familleProdComboBox.Sorted = true;
            this.familleProdComboBox.TabIndex = 8;
            this.familleProdComboBox.UseSelectable = true;
            // 
            // voieAdmComboBox
            // 
            this.voieAdmComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.produitRefBindingSource, "VoieAdm", true));
            this.voieAdmComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.voieAdmComboBox.FormattingEnabled = true;
            this.voieAdmComboBox.IntegralHeight = false;
            this.voieAdmComboBox.ItemHeight = 19;
            this.voieAdmComboBox.Location = new System.Drawing.Point(160, 89);
            this.voieAdmComboBox.Name = "voieAdmComboBox";
            this.voieAdmComboBox.Size = new System.Drawing.Size(284, 25);
            this.voieAdmComboBox.Sorted = true;
            this.voieAdmComboBox.TabIndex = 6;
            this.voieAdmComboBox.UseSelectable = true;
            // 
            // uniteProdComboBox
            // 
            this.uniteProdComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.produitRefBindingSource, "UniteProd", true));
            this.uniteProdComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.uniteProdComboBox.FormattingEnabled = true;
            this.uniteProdComboBox.IntegralHeight = false;
            this.uniteProdComboBox.ItemHeight = 19;
            this.uniteProdComboBox.Location = new System.Drawing.Point(268, 60);
            this.uniteProdComboBox.Name = "uniteProdComboBox";
            this.uniteProdComboBox.Size = new System.Drawing.Size(121, 25);
            this.uniteProdComboBox.Sorted = true;
            this.uniteProdComboBox.TabIndex = 5;
            this.uniteProdComboBox.UseSelectable = true;
            // 
            // quantiteTextBox
            // 
            this.quantiteTextBox.CustomButton.Image = null;
            this.quantiteTextBox.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.quantiteTextBox.CustomButton.Name = "";
            this.quantiteTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.quantiteTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.quantiteTextBox.CustomButton.TabIndex = 1;
            this.quantiteTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.quantiteTextBox.CustomButton.UseSelectable = true;
            this.quantiteTextBox.CustomButton.Visible = false;
            this.quantiteTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.produitRefBindingSource, "Quantite", true));
            this.quantiteTextBox.Lines = new string[0];
            this.quantiteTextBox.Location = new System.Drawing.Point(160, 62);
            this.quantiteTextBox.MaxLength = 32767;
            this.quantiteTextBox.Name = "quantiteTextBox";
            this.quantiteTextBox.PasswordChar = '\0';
            this.quantiteTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.quantiteTextBox.SelectedText = "";
            this.quantiteTextBox.SelectionLength = 0;
            this.quantiteTextBox.SelectionStart = 0;
            this.quantiteTextBox.ShortcutsEnabled = true;
            this.quantiteTextBox.Size = new System.Drawing.Size(100, 20);
            this.quantiteTextBox.TabIndex = 3;
            this.quantiteTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.quantiteTextBox.UseSelectable = true;
            this.quantiteTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.quantiteTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // nomTextBox
            // 
            this.nomTextBox.CustomButton.Image = null;
            this.nomTextBox.CustomButton.Location = new System.Drawing.Point(532, 2);
            this.nomTextBox.CustomButton.Name = "";
            this.nomTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.nomTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.nomTextBox.CustomButton.TabIndex = 1;
            this.nomTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.nomTextBox.CustomButton.UseSelectable = true;
            this.nomTextBox.CustomButton.Visible = false;
            this.nomTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.produitRefBindingSource, "Nom", true));
            this.nomTextBox.Lines = new string[0];
            this.nomTextBox.Location = new System.Drawing.Point(160, 34);
            this.nomTextBox.MaxLength = 32767;
            this.nomTextBox.Name = "nomTextBox";
            this.nomTextBox.PasswordChar = '\0';
            this.nomTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.nomTextBox.SelectedText = "";
            this.nomTextBox.SelectionLength = 0;
            this.nomTextBox.SelectionStart = 0;
            this.nomTextBox.ShortcutsEnabled = true;
            this.nomTextBox.Size = new System.Drawing.Size(550, 20);
            this.nomTextBox.TabIndex = 1;
            this.nomTextBox.UseSelectable = true;
            this.nomTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.nomTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.nomTextBox.TextChanged += new System.EventHandler(this.nomTextBox_TextChanged);
            // 
            // metroTabPage1
            // 
            this.metroTabPage1.Controls.Add(this.groupBox4);
            this.metroTabPage1.Controls.Add(this.groupBox3);
            this.metroTabPage1.HorizontalScrollbarBarColor = true;
            this.metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.HorizontalScrollbarSize = 10;
            this.metroTabPage1.Location = new System.Drawing.Point(4, 38);
            this.metroTabPage1.Name = "metroTabPage1";
            this.metroTabPage1.Size = new System.Drawing.Size(754, 362);
            this.metroTabPage1.TabIndex = 1;
            this.metroTabPage1.Text = "Substances";
            this.metroTabPage1.VerticalScrollbarBarColor = true;
            this.metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.VerticalScrollbarSize = 10;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.metroTextButtonSupprimer);
            this.groupBox4.Controls.Add(this.metroTextButtonAjouter);
            this.groupBox4.Controls.Add(this.metroGridSubstances);
            this.groupBox4.Location = new System.Drawing.Point(4, 114);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(744, 245);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Substances actives";
            // 
            // metroTextButtonSupprimer
            // 
            this.metroTextButtonSupprimer.Image = null;
            this.metroTextButtonSupprimer.Location = new System.Drawing.Point(95, 216);
            this.metroTextButtonSupprimer.Name = "metroTextButtonSupprimer";
            this.metroTextButtonSupprimer.Size = new System.Drawing.Size(75, 23);
            this.metroTextButtonSupprimer.TabIndex = 2;
            this.metroTextButtonSupprimer.Text = "Supprimer";
            this.metroTextButtonSupprimer.UseSelectable = true;
            this.metroTextButtonSupprimer.UseVisualStyleBackColor = true;
            this.metroTextButtonSupprimer.Click += new System.EventHandler(this.metroTextButtonSupprimer_Click);
            // 
            // metroTextButtonAjouter
            // 
            this.metroTextButtonAjouter.Image = null;
            this.metroTextButtonAjouter.Location = new System.Drawing.Point(14, 216);
            this.metroTextButtonAjouter.Name = "metroTextButtonAjouter";
            this.metroTextButtonAjouter.Size = new System.Drawing.Size(75, 23);
            this.metroTextButtonAjouter.TabIndex = 1;
            this.metroTextButtonAjouter.Text = "Ajouter";
            this.metroTextButtonAjouter.UseSelectable = true;
            this.metroTextButtonAjouter.UseVisualStyleBackColor = true;
            this.metroTextButtonAjouter.Click += new System.EventHandler(this.metroTextButtonAjouter_Click);
            // 
            // metroGridSubstances
            // 
            this.metroGridSubstances.AllowUserToAddRows = false;
            this.metroGridSubstances.AllowUserToResizeRows = false;
            this.metroGridSubstances.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.metroGridSubstances.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGridSubstances.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.metroGridSubstances.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridSubstances.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGridSubstances.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGridSubstances.DefaultCellStyle = dataGridViewCellStyle2;
            this.metroGridSubstances.EnableHeadersVisualStyles = false;
            this.metroGridSubstances.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGridSubstances.GridColor = System.Drawing.Color.Black;
            this.metroGridSubstances.Location = new System.Drawing.Point(9, 19);
            this.metroGridSubstances.MultiSelect = false;
            this.metroGridSubstances.Name = "metroGridSubstances";
            this.metroGridSubstances.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridSubstances.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.metroGridSubstances.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.metroGridSubstances.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGridSubstances.Size = new System.Drawing.Size(729, 191);
            this.metroGridSubstances.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.metroTextBoxAnsesNum);
            this.groupBox3.Controls.Add(this.metroTextButtonAnses);
            this.groupBox3.Controls.Add(this.metroTextBoxAMM);
            this.groupBox3.Controls.Add(this.metroLabel2);
            this.groupBox3.Controls.Add(this.metroTextBoxNomAnses);
            this.groupBox3.Controls.Add(this.metroLabel1);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(745, 105);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Lien Anses";
            // 
            // metroTextBoxAnsesNum
            // 
            this.metroTextBoxAnsesNum.CustomButton.Image = null;
            this.metroTextBoxAnsesNum.CustomButton.Location = new System.Drawing.Point(70, 1);
            this.metroTextBoxAnsesNum.CustomButton.Name = "";
            this.metroTextBoxAnsesNum.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.metroTextBoxAnsesNum.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTextBoxAnsesNum.CustomButton.TabIndex = 1;
            this.metroTextBoxAnsesNum.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTextBoxAnsesNum.CustomButton.UseSelectable = true;
            this.metroTextBoxAnsesNum.CustomButton.Visible = false;
            this.metroTextBoxAnsesNum.Enabled = false;
            this.metroTextBoxAnsesNum.Lines = new string[0];
            this.metroTextBoxAnsesNum.Location = new System.Drawing.Point(602, 63);
            this.metroTextBoxAnsesNum.MaxLength = 32767;
            this.metroTextBoxAnsesNum.Name = "metroTextBoxAnsesNum";
            this.metroTextBoxAnsesNum.PasswordChar = '\0';
            this.metroTextBoxAnsesNum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTextBoxAnsesNum.SelectedText = "";
            this.metroTextBoxAnsesNum.SelectionLength = 0;
            this.metroTextBoxAnsesNum.SelectionStart = 0;
            this.metroTextBoxAnsesNum.ShortcutsEnabled = true;
            this.metroTextBoxAnsesNum.Size = new System.Drawing.Size(92, 23);
            this.metroTextBoxAnsesNum.TabIndex = 5;
            this.metroTextBoxAnsesNum.UseSelectable = true;
            this.metroTextBoxAnsesNum.Visible = false;
            this.metroTextBoxAnsesNum.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.metroTextBoxAnsesNum.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroTextButtonAnses
            // 
            this.metroTextButtonAnses.Image = null;
            this.metroTextButtonAnses.Location = new System.Drawing.Point(501, 63);
            this.metroTextButtonAnses.Name = "metroTextButtonAnses";
            this.metroTextButtonAnses.Size = new System.Drawing.Size(82, 23);
            this.metroTextButtonAnses.TabIndex = 4;
            this.metroTextButtonAnses.Text = "Lien ANSES";
            this.metroTextButtonAnses.UseSelectable = true;
            this.metroTextButtonAnses.UseVisualStyleBackColor = true;
            this.metroTextButtonAnses.Click += new System.EventHandler(this.metroTextButtonAnses_Click);
            // 
            // metroTextBoxAMM
            // 
            this.metroTextBoxAMM.CustomButton.Image = null;
            this.metroTextBoxAMM.CustomButton.Location = new System.Drawing.Point(358, 1);
            this.metroTextBoxAMM.CustomButton.Name = "";
            this.metroTextBoxAMM.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.metroTextBoxAMM.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTextBoxAMM.CustomButton.TabIndex = 1;
            this.metroTextBoxAMM.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTextBoxAMM.CustomButton.UseSelectable = true;
            this.metroTextBoxAMM.CustomButton.Visible = false;
            this.metroTextBoxAMM.Lines = new string[0];
            this.metroTextBoxAMM.Location = new System.Drawing.Point(109, 63);
            this.metroTextBoxAMM.MaxLength = 32767;
            this.metroTextBoxAMM.Name = "metroTextBoxAMM";
            this.metroTextBoxAMM.PasswordChar = '\0';
            this.metroTextBoxAMM.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTextBoxAMM.SelectedText = "";
            this.metroTextBoxAMM.SelectionLength = 0;
            this.metroTextBoxAMM.SelectionStart = 0;
            this.metroTextBoxAMM.ShortcutsEnabled = true;
            this.metroTextBoxAMM.Size = new System.Drawing.Size(380, 23);
            this.metroTextBoxAMM.TabIndex = 3;
            this.metroTextBoxAMM.UseSelectable = true;
            this.metroTextBoxAMM.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.metroTextBoxAMM.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(20, 65);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(49, 19);
            this.metroLabel2.TabIndex = 2;
            this.metroLabel2.Text = "AMM :";
            // 
            // metroTextBoxNomAnses
            // 
            this.metroTextBoxNomAnses.CustomButton.Image = null;
            this.metroTextBoxNomAnses.CustomButton.Location = new System.Drawing.Point(592, 1);
            this.metroTextBoxNomAnses.CustomButton.Name = "";
            this.metroTextBoxNomAnses.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.metroTextBoxNomAnses.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTextBoxNomAnses.CustomButton.TabIndex = 1;
            this.metroTextBoxNomAnses.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTextBoxNomAnses.CustomButton.UseSelectable = true;
            this.metroTextBoxNomAnses.CustomButton.Visible = false;
            this.metroTextBoxNomAnses.Lines = new string[0];
            this.metroTextBoxNomAnses.Location = new System.Drawing.Point(109, 30);
            this.metroTextBoxNomAnses.MaxLength = 32767;
            this.metroTextBoxNomAnses.Name = "metroTextBoxNomAnses";
            this.metroTextBoxNomAnses.PasswordChar = '\0';
            this.metroTextBoxNomAnses.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTextBoxNomAnses.SelectedText = "";
            this.metroTextBoxNomAnses.SelectionLength = 0;
            this.metroTextBoxNomAnses.SelectionStart = 0;
            this.metroTextBoxNomAnses.ShortcutsEnabled = true;
            this.metroTextBoxNomAnses.Size = new System.Drawing.Size(614, 23);
            this.metroTextBoxNomAnses.TabIndex = 1;
            this.metroTextBoxNomAnses.UseSelectable = true;
            this.metroTextBoxNomAnses.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.metroTextBoxNomAnses.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(20, 32);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(83, 19);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Nom Anses :";
            // 
            // errorProviderForm
            // 
            this.errorProviderForm.ContainerControl = this;
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Image = null;
            this.btnAnnuler.Location = new System.Drawing.Point(697, 481);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(75, 23);
            this.btnAnnuler.TabIndex = 1;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.UseSelectable = true;
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.Image = null;
            this.btnEnregistrer.Location = new System.Drawing.Point(616, 481);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new System.Drawing.Size(75, 23);
            this.btnEnregistrer.TabIndex = 2;
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.UseSelectable = true;
            this.btnEnregistrer.Click += new System.EventHandler(this.btnEnregistrer_Click);
            // 
            // imageListForm
            // 
            this.imageListForm.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForm.ImageStream")));
            this.imageListForm.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForm.Images.SetKeyName(0, "erreur.jpg");
            this.imageListForm.Images.SetKeyName(1, "required.jpg");
            // 
            // produitRefBindingSource
            // 
            this.produitRefBindingSource.DataSource = typeof(sime.sanitaire.business.ProduitRef);
            // 
            // ProduitRefForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(802, 514);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.tabControl1);
            this.Name = "ProduitRefForm";
            this.Resizable = false;
            this.Text = "Produit de référence";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxLait.ResumeLayout(false);
            this.groupBoxLait.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.metroTabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroGridSubstances)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.produitRefBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private MetroFramework.Controls.MetroTabControl tabControl1;
        private MetroFramework.Controls.MetroTabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ErrorProvider errorProviderForm;
        private MetroFramework.Controls.MetroTextBox nomTextBox;
        private MetroFramework.Controls.MetroTextBox quantiteTextBox;
        private SyveVik.draverex.DraverexComboBox familleProdComboBox;
        private SyveVik.draverex.DraverexComboBox voieAdmComboBox;
        private SyveVik.draverex.DraverexComboBox uniteProdComboBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBoxLait;
        private MetroFramework.Controls.MetroRadioButton codeLaitRadioButton;
        private MetroFramework.Controls.MetroRadioButton radioButtonViandeInterdit;
        private MetroFramework.Controls.MetroRadioButton radioButtonViandeNC;
        private MetroFramework.Controls.MetroRadioButton codeViandeRadioButton;
        private MetroFramework.Controls.MetroTextBox delaisViandeTextBox;
        private MetroFramework.Controls.MetroRadioButton radioButtonLaitInterdit;
        private MetroFramework.Controls.MetroRadioButton radioButtonLaitNC;
        private MetroFramework.Controls.MetroTextBox delaisLaitTextBox;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAnnuler;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnEnregistrer;
        public System.Windows.Forms.BindingSource produitRefBindingSource;
        private System.Windows.Forms.ImageList imageListForm;
        private MetroFramework.Controls.MetroTabPage metroTabPage1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private MetroFramework.Controls.MetroTextBox metroTextBoxNomAnses;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox metroTextBoxAMM;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButtonAnses;
        private MetroFramework.Controls.MetroGrid metroGridSubstances;
        private MetroFramework.Controls.MetroTextBox metroTextBoxAnsesNum;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButtonSupprimer;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton metroTextButtonAjouter;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroTextBox metroTextBoxDelais;
        private MetroFramework.Controls.MetroLabel metroLabel4;
    }
}

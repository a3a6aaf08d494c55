namespace sime.sanitaire.form
{
    partial class TransfertProduitForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sime.sanitaire.form.TransfertProduitForm));
			this.tabControl1 = new MetroFramework.Controls.MetroTabControl();
			this.tabPage1 = new MetroFramework.Controls.MetroTabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.labelUnite2 = new MetroFramework.Controls.MetroLabel();
			this.textBoxQuantite2 = new MetroFramework.Controls.MetroTextBox();
			this.textBoxRefInterne2 = new MetroFramework.Controls.MetroTextBox();
			this.label9 = new MetroFramework.Controls.MetroLabel();
			this.label8 = new MetroFramework.Controls.MetroLabel();
			this.textBoxNomProduit2 = new MetroFramework.Controls.MetroTextBox();
			this.label7 = new MetroFramework.Controls.MetroLabel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboBoxPharmacie = new MetroFramework.Controls.MetroComboBox();
			this.btnTransferer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
			this.labelUniteT = new MetroFramework.Controls.MetroLabel();
			this.textBoxQuantiteT = new MetroFramework.Controls.MetroTextBox();
			this.label5 = new MetroFramework.Controls.MetroLabel();
			this.label6 = new MetroFramework.Controls.MetroLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelUnite = new MetroFramework.Controls.MetroLabel();
			this.textBoxRefInterne1 = new MetroFramework.Controls.MetroTextBox();
			this.label4 = new MetroFramework.Controls.MetroLabel();
			this.textBoxQuantite1 = new MetroFramework.Controls.MetroTextBox();
			this.textBoxProduit1 = new MetroFramework.Controls.MetroTextBox();
			this.textBoxPharmacie1 = new MetroFramework.Controls.MetroTextBox();
			this.label3 = new MetroFramework.Controls.MetroLabel();
			this.label2 = new MetroFramework.Controls.MetroLabel();
			this.label1 = new MetroFramework.Controls.MetroLabel();
			this.btnAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
			this.btnEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
			this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
			this.imageListForm = new System.Windows.Forms.ImageList(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(20, 60);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(612, 408);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.UseSelectable = true;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.HorizontalScrollbarBarColor = true;
			this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
			this.tabPage1.HorizontalScrollbarSize = 10;
			this.tabPage1.Location = new System.Drawing.Point(4, 38);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(604, 366);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Transfert";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.tabPage1.VerticalScrollbarBarColor = true;
			this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
			this.tabPage1.VerticalScrollbarSize = 10;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.labelUnite2);
			this.groupBox3.Controls.Add(this.textBoxQuantite2);
			this.groupBox3.Controls.Add(this.textBoxRefInterne2);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.textBoxNomProduit2);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Location = new System.Drawing.Point(8, 251);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(590, 108);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Produit transféré";
			// 
			// labelUnite2
			// 
			this.labelUnite2.AutoSize = true;
			this.labelUnite2.Location = new System.Drawing.Point(254, 81);
			this.labelUnite2.Name = "labelUnite2";
			this.labelUnite2.Size = new System.Drawing.Size(37, 19);
			this.labelUnite2.TabIndex = 8;
			this.labelUnite2.Text = "unité";
			// 
			// textBoxQuantite2
			// 
			// 
			// 
			// 
			this.textBoxQuantite2.CustomButton.Image = null;
			this.textBoxQuantite2.CustomButton.Location = new System.Drawing.Point(82, 2);
			this.textBoxQuantite2.CustomButton.Name = "";
			this.textBoxQuantite2.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxQuantite2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxQuantite2.CustomButton.TabIndex = 1;
			this.textBoxQuantite2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxQuantite2.CustomButton.UseSelectable = true;
			this.textBoxQuantite2.CustomButton.Visible = false;
			this.textBoxQuantite2.Enabled = false;
			this.textBoxQuantite2.Lines = new string[0];
			this.textBoxQuantite2.Location = new System.Drawing.Point(151, 80);
			this.textBoxQuantite2.MaxLength = 32767;
			this.textBoxQuantite2.Name = "textBoxQuantite2";
			this.textBoxQuantite2.PasswordChar = '\0';
			this.textBoxQuantite2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxQuantite2.SelectedText = "";
			this.textBoxQuantite2.SelectionLength = 0;
			this.textBoxQuantite2.SelectionStart = 0;
			this.textBoxQuantite2.ShortcutsEnabled = true;
			this.textBoxQuantite2.Size = new System.Drawing.Size(100, 20);
			this.textBoxQuantite2.TabIndex = 7;
			this.textBoxQuantite2.UseSelectable = true;
			this.textBoxQuantite2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxQuantite2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// textBoxRefInterne2
			// 
			// 
			// 
			// 
			this.textBoxRefInterne2.CustomButton.Image = null;
			this.textBoxRefInterne2.CustomButton.Location = new System.Drawing.Point(388, 2);
			this.textBoxRefInterne2.CustomButton.Name = "";
			this.textBoxRefInterne2.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxRefInterne2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxRefInterne2.CustomButton.TabIndex = 1;
			this.textBoxRefInterne2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxRefInterne2.CustomButton.UseSelectable = true;
			this.textBoxRefInterne2.CustomButton.Visible = false;
			this.textBoxRefInterne2.Enabled = false;
			this.textBoxRefInterne2.Lines = new string[0];
			this.textBoxRefInterne2.Location = new System.Drawing.Point(151, 51);
			this.textBoxRefInterne2.MaxLength = 32767;
			this.textBoxRefInterne2.Name = "textBoxRefInterne2";
			this.textBoxRefInterne2.PasswordChar = '\0';
			this.textBoxRefInterne2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxRefInterne2.SelectedText = "";
			this.textBoxRefInterne2.SelectionLength = 0;
			this.textBoxRefInterne2.SelectionStart = 0;
			this.textBoxRefInterne2.ShortcutsEnabled = true;
			this.textBoxRefInterne2.Size = new System.Drawing.Size(406, 20);
			this.textBoxRefInterne2.TabIndex = 6;
			this.textBoxRefInterne2.UseSelectable = true;
			this.textBoxRefInterne2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxRefInterne2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(14, 81);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(66, 19);
			this.label9.TabIndex = 5;
			this.label9.Text = "Quantité :";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(14, 52);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(82, 19);
			this.label8.TabIndex = 4;
			this.label8.Text = "Réf. interne :";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxNomProduit2
			// 
			// 
			// 
			// 
			this.textBoxNomProduit2.CustomButton.Image = null;
			this.textBoxNomProduit2.CustomButton.Location = new System.Drawing.Point(388, 2);
			this.textBoxNomProduit2.CustomButton.Name = "";
			this.textBoxNomProduit2.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxNomProduit2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxNomProduit2.CustomButton.TabIndex = 1;
			this.textBoxNomProduit2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxNomProduit2.CustomButton.UseSelectable = true;
			this.textBoxNomProduit2.CustomButton.Visible = false;
			this.textBoxNomProduit2.Enabled = false;
			this.textBoxNomProduit2.Lines = new string[0];
			this.textBoxNomProduit2.Location = new System.Drawing.Point(151, 23);
			this.textBoxNomProduit2.MaxLength = 32767;
			this.textBoxNomProduit2.Name = "textBoxNomProduit2";
			this.textBoxNomProduit2.PasswordChar = '\0';
			this.textBoxNomProduit2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxNomProduit2.SelectedText = "";
			this.textBoxNomProduit2.SelectionLength = 0;
			this.textBoxNomProduit2.SelectionStart = 0;
			this.textBoxNomProduit2.ShortcutsEnabled = true;
			this.textBoxNomProduit2.Size = new System.Drawing.Size(406, 20);
			this.textBoxNomProduit2.TabIndex = 3;
			this.textBoxNomProduit2.UseSelectable = true;
			this.textBoxNomProduit2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxNomProduit2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(14, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(59, 19);
			this.label7.TabIndex = 2;
			this.label7.Text = "Produit :";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.comboBoxPharmacie);
			this.groupBox2.Controls.Add(this.btnTransferer);
			this.groupBox2.Controls.Add(this.labelUniteT);
			this.groupBox2.Controls.Add(this.textBoxQuantiteT);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Location = new System.Drawing.Point(8, 150);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(590, 95);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Transfert";
			// 
			// comboBoxPharmacie
			// 
			this.comboBoxPharmacie.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.comboBoxPharmacie.FontWeight = MetroFramework.MetroComboBoxWeight.Light;
			this.comboBoxPharmacie.FormattingEnabled = true;
			this.comboBoxPharmacie.ItemHeight = 19;
			this.comboBoxPharmacie.Location = new System.Drawing.Point(151, 22);
			this.comboBoxPharmacie.Name = "comboBoxPharmacie";
			this.comboBoxPharmacie.Size = new System.Drawing.Size(406, 25);
			this.comboBoxPharmacie.TabIndex = 1;
			this.comboBoxPharmacie.UseSelectable = true;
			this.comboBoxPharmacie.TextChanged += new System.EventHandler(this.comboBoxPharmacie_TextChanged);
			// 
			// btnTransferer
			// 
			this.btnTransferer.Image = ((System.Drawing.Image)(resources.GetObject("btnTransferer.Image")));
			this.btnTransferer.Location = new System.Drawing.Point(344, 55);
			this.btnTransferer.Name = "btnTransferer";
			this.btnTransferer.Size = new System.Drawing.Size(57, 23);
			this.btnTransferer.TabIndex = 3;
			this.btnTransferer.UseSelectable = true;
			this.btnTransferer.UseVisualStyleBackColor = true;
			this.btnTransferer.Click += new System.EventHandler(this.btnTransferer_Click);
			// 
			// labelUniteT
			// 
			this.labelUniteT.AutoSize = true;
			this.labelUniteT.Location = new System.Drawing.Point(251, 57);
			this.labelUniteT.Name = "labelUniteT";
			this.labelUniteT.Size = new System.Drawing.Size(37, 19);
			this.labelUniteT.TabIndex = 2;
			this.labelUniteT.Text = "unité";
			// 
			// textBoxQuantiteT
			// 
			// 
			// 
			// 
			this.textBoxQuantiteT.CustomButton.Image = null;
			this.textBoxQuantiteT.CustomButton.Location = new System.Drawing.Point(82, 2);
			this.textBoxQuantiteT.CustomButton.Name = "";
			this.textBoxQuantiteT.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxQuantiteT.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxQuantiteT.CustomButton.TabIndex = 1;
			this.textBoxQuantiteT.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxQuantiteT.CustomButton.UseSelectable = true;
			this.textBoxQuantiteT.CustomButton.Visible = false;
			this.textBoxQuantiteT.Lines = new string[0];
			this.textBoxQuantiteT.Location = new System.Drawing.Point(151, 56);
			this.textBoxQuantiteT.MaxLength = 32767;
			this.textBoxQuantiteT.Name = "textBoxQuantiteT";
			this.textBoxQuantiteT.PasswordChar = '\0';
			this.textBoxQuantiteT.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxQuantiteT.SelectedText = "";
			this.textBoxQuantiteT.SelectionLength = 0;
			this.textBoxQuantiteT.SelectionStart = 0;
			this.textBoxQuantiteT.ShortcutsEnabled = true;
			this.textBoxQuantiteT.Size = new System.Drawing.Size(100, 20);
			this.textBoxQuantiteT.TabIndex = 1;
			this.textBoxQuantiteT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxQuantiteT.UseSelectable = true;
			this.textBoxQuantiteT.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxQuantiteT.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(14, 57);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(137, 19);
			this.label5.TabIndex = 0;
			this.label5.Text = "Quantité à transférer :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(14, 25);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(78, 19);
			this.label6.TabIndex = 0;
			this.label6.Text = "Pharmacie :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelUnite);
			this.groupBox1.Controls.Add(this.textBoxRefInterne1);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.textBoxQuantite1);
			this.groupBox1.Controls.Add(this.textBoxProduit1);
			this.groupBox1.Controls.Add(this.textBoxPharmacie1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(592, 138);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Produit à transférer";
			// 
			// labelUnite
			// 
			this.labelUnite.AutoSize = true;
			this.labelUnite.Location = new System.Drawing.Point(251, 110);
			this.labelUnite.Name = "labelUnite";
			this.labelUnite.Size = new System.Drawing.Size(37, 19);
			this.labelUnite.TabIndex = 8;
			this.labelUnite.Text = "unité";
			this.labelUnite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxRefInterne1
			// 
			// 
			// 
			// 
			this.textBoxRefInterne1.CustomButton.Image = null;
			this.textBoxRefInterne1.CustomButton.Location = new System.Drawing.Point(390, 2);
			this.textBoxRefInterne1.CustomButton.Name = "";
			this.textBoxRefInterne1.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxRefInterne1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxRefInterne1.CustomButton.TabIndex = 1;
			this.textBoxRefInterne1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxRefInterne1.CustomButton.UseSelectable = true;
			this.textBoxRefInterne1.CustomButton.Visible = false;
			this.textBoxRefInterne1.Enabled = false;
			this.textBoxRefInterne1.Lines = new string[0];
			this.textBoxRefInterne1.Location = new System.Drawing.Point(151, 81);
			this.textBoxRefInterne1.MaxLength = 32767;
			this.textBoxRefInterne1.Name = "textBoxRefInterne1";
			this.textBoxRefInterne1.PasswordChar = '\0';
			this.textBoxRefInterne1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxRefInterne1.SelectedText = "";
			this.textBoxRefInterne1.SelectionLength = 0;
			this.textBoxRefInterne1.SelectionStart = 0;
			this.textBoxRefInterne1.ShortcutsEnabled = true;
			this.textBoxRefInterne1.Size = new System.Drawing.Size(408, 20);
			this.textBoxRefInterne1.TabIndex = 7;
			this.textBoxRefInterne1.UseSelectable = true;
			this.textBoxRefInterne1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxRefInterne1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(14, 82);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(82, 19);
			this.label4.TabIndex = 6;
			this.label4.Text = "Réf. interne :";
			// 
			// textBoxQuantite1
			// 
			// 
			// 
			// 
			this.textBoxQuantite1.CustomButton.Image = null;
			this.textBoxQuantite1.CustomButton.Location = new System.Drawing.Point(82, 2);
			this.textBoxQuantite1.CustomButton.Name = "";
			this.textBoxQuantite1.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxQuantite1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxQuantite1.CustomButton.TabIndex = 1;
			this.textBoxQuantite1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxQuantite1.CustomButton.UseSelectable = true;
			this.textBoxQuantite1.CustomButton.Visible = false;
			this.textBoxQuantite1.Enabled = false;
			this.textBoxQuantite1.Lines = new string[0];
			this.textBoxQuantite1.Location = new System.Drawing.Point(151, 109);
			this.textBoxQuantite1.MaxLength = 32767;
			this.textBoxQuantite1.Name = "textBoxQuantite1";
			this.textBoxQuantite1.PasswordChar = '\0';
			this.textBoxQuantite1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxQuantite1.SelectedText = "";
			this.textBoxQuantite1.SelectionLength = 0;
			this.textBoxQuantite1.SelectionStart = 0;
			this.textBoxQuantite1.ShortcutsEnabled = true;
			this.textBoxQuantite1.Size = new System.Drawing.Size(100, 20);
			this.textBoxQuantite1.TabIndex = 5;
			this.textBoxQuantite1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxQuantite1.UseSelectable = true;
			this.textBoxQuantite1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxQuantite1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// textBoxProduit1
			// 
			// 
			// 
			// 
			this.textBoxProduit1.CustomButton.Image = null;
			this.textBoxProduit1.CustomButton.Location = new System.Drawing.Point(390, 2);
			this.textBoxProduit1.CustomButton.Name = "";
			this.textBoxProduit1.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxProduit1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxProduit1.CustomButton.TabIndex = 1;
			this.textBoxProduit1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxProduit1.CustomButton.UseSelectable = true;
			this.textBoxProduit1.CustomButton.Visible = false;
			this.textBoxProduit1.Enabled = false;
			this.textBoxProduit1.Lines = new string[0];
			this.textBoxProduit1.Location = new System.Drawing.Point(151, 53);
			this.textBoxProduit1.MaxLength = 32767;
			this.textBoxProduit1.Name = "textBoxProduit1";
			this.textBoxProduit1.PasswordChar = '\0';
			this.textBoxProduit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxProduit1.SelectedText = "";
			this.textBoxProduit1.SelectionLength = 0;
			this.textBoxProduit1.SelectionStart = 0;
			this.textBoxProduit1.ShortcutsEnabled = true;
			this.textBoxProduit1.Size = new System.Drawing.Size(408, 20);
			this.textBoxProduit1.TabIndex = 4;
			this.textBoxProduit1.UseSelectable = true;
			this.textBoxProduit1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxProduit1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// textBoxPharmacie1
			// 
			// 
			// 
			// 
			this.textBoxPharmacie1.CustomButton.Image = null;
			this.textBoxPharmacie1.CustomButton.Location = new System.Drawing.Point(390, 2);
			this.textBoxPharmacie1.CustomButton.Name = "";
			this.textBoxPharmacie1.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.textBoxPharmacie1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.textBoxPharmacie1.CustomButton.TabIndex = 1;
			this.textBoxPharmacie1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.textBoxPharmacie1.CustomButton.UseSelectable = true;
			this.textBoxPharmacie1.CustomButton.Visible = false;
			this.textBoxPharmacie1.Enabled = false;
			this.textBoxPharmacie1.Lines = new string[0];
			this.textBoxPharmacie1.Location = new System.Drawing.Point(151, 25);
			this.textBoxPharmacie1.MaxLength = 32767;
			this.textBoxPharmacie1.Name = "textBoxPharmacie1";
			this.textBoxPharmacie1.PasswordChar = '\0';
			this.textBoxPharmacie1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.textBoxPharmacie1.SelectedText = "";
			this.textBoxPharmacie1.SelectionLength = 0;
			this.textBoxPharmacie1.SelectionStart = 0;
			this.textBoxPharmacie1.ShortcutsEnabled = true;
			this.textBoxPharmacie1.Size = new System.Drawing.Size(408, 20);
			this.textBoxPharmacie1.TabIndex = 3;
			this.textBoxPharmacie1.UseSelectable = true;
			this.textBoxPharmacie1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.textBoxPharmacie1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(14, 110);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 19);
			this.label3.TabIndex = 2;
			this.label3.Text = "Quantité :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 19);
			this.label2.TabIndex = 1;
			this.label2.Text = "Produit :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(78, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Pharmacie :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.Image = null;
			this.btnAnnuler.Location = new System.Drawing.Point(539, 470);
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
			this.btnEnregistrer.Location = new System.Drawing.Point(458, 470);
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
			// TransfertProduitForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
			this.ClientSize = new System.Drawing.Size(637, 511);
			this.Controls.Add(this.btnEnregistrer);
			this.Controls.Add(this.btnAnnuler);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TransfertProduitForm";
			this.Resizable = false;
			this.Text = "Transférer le produit";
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
        private MetroFramework.Controls.MetroLabel label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroLabel label3;
        private MetroFramework.Controls.MetroLabel label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private MetroFramework.Controls.MetroTextBox textBoxPharmacie1;
        private MetroFramework.Controls.MetroTextBox textBoxProduit1;
        private MetroFramework.Controls.MetroTextBox textBoxQuantite1;
        private MetroFramework.Controls.MetroLabel label4;
        private MetroFramework.Controls.MetroTextBox textBoxRefInterne1;
        private MetroFramework.Controls.MetroLabel labelUnite;
        private MetroFramework.Controls.MetroLabel label5;
        private MetroFramework.Controls.MetroLabel labelUniteT;
        private MetroFramework.Controls.MetroTextBox textBoxQuantiteT;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnTransferer;
        private System.Windows.Forms.GroupBox groupBox3;
        private MetroFramework.Controls.MetroLabel label6;
        private MetroFramework.Controls.MetroComboBox comboBoxPharmacie;
        private MetroFramework.Controls.MetroLabel labelUnite2;
        private MetroFramework.Controls.MetroTextBox textBoxQuantite2;
        private MetroFramework.Controls.MetroTextBox textBoxRefInterne2;
        private MetroFramework.Controls.MetroLabel label9;
        private MetroFramework.Controls.MetroLabel label8;
        private MetroFramework.Controls.MetroTextBox textBoxNomProduit2;
        private MetroFramework.Controls.MetroLabel label7;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAnnuler;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnEnregistrer;
        private System.Windows.Forms.ErrorProvider errorProviderForm;
        private System.Windows.Forms.ImageList imageListForm;
    }
}

namespace sime.sanitaire
{
    partial class TraitementRepeteForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected MetroFramework.Controls.MetroTabControl tabControl1;
        protected MetroFramework.Controls.MetroTabPage tabPage1;
        protected MetroFramework.Controls.MetroTextBox.MetroTextButton buttonAnnuler;
        protected MetroFramework.Controls.MetroTextBox.MetroTextButton buttonEnregistrer;

        protected System.Windows.Forms.ErrorProvider errorProviderForm;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.ImageList imageListForm;

        private sime.sanitaire.business.Traitement traitement;
        private System.Collections.Generic.List<business.Traitement> traitsRepetes;
        private System.Collections.Generic.List<business.Traitement> traitsASuppr = new System.Collections.Generic.List<business.Traitement>();
        public sime.sanitaire.business.Traitement Traitement { get { return traitement; } set { traitement = value; } }
        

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraitementRepeteForm));
            this.tabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.tabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.btnGenerer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvTraits = new MetroFramework.Controls.MetroGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxRepet = new MetroFramework.Controls.MetroTextBox();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.label3 = new MetroFramework.Controls.MetroLabel();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.comboBoxFrequence = new MetroFramework.Controls.MetroComboBox();
            this.buttonAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.buttonEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageListForm = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTraits)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(23, 63);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(418, 374);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnGenerer);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(410, 332);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Définition";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // btnGenerer
            // 
            this.btnGenerer.Image = null;
            this.btnGenerer.Location = new System.Drawing.Point(169, 74);
            this.btnGenerer.Name = "btnGenerer";
            this.btnGenerer.Size = new System.Drawing.Size(75, 23);
            this.btnGenerer.TabIndex = 12;
            this.btnGenerer.Text = "Générer";
            this.btnGenerer.UseSelectable = true;
            this.btnGenerer.UseVisualStyleBackColor = true;
            this.btnGenerer.Click += new System.EventHandler(this.btnGenerer_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvTraits);
            this.groupBox2.Location = new System.Drawing.Point(9, 103);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(395, 227);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Traitements";
            // 
            // dgvTraits
            // 
            this.dgvTraits.AllowUserToAddRows = false;
            this.dgvTraits.AllowUserToResizeRows = false;
            this.dgvTraits.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTraits.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTraits.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvTraits.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTraits.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTraits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTraits.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTraits.EnableHeadersVisualStyles = false;
            this.dgvTraits.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvTraits.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvTraits.Location = new System.Drawing.Point(6, 19);
            this.dgvTraits.MultiSelect = false;
            this.dgvTraits.Name = "dgvTraits";
            this.dgvTraits.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTraits.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTraits.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvTraits.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTraits.Size = new System.Drawing.Size(383, 204);
            this.dgvTraits.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxRepet);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBoxFrequence);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 62);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Répétition";
            // 
            // textBoxRepet
            // 
            // 
            // 
            // 
            this.textBoxRepet.CustomButton.Image = null;
            this.textBoxRepet.CustomButton.Location = new System.Drawing.Point(13, 2);
            this.textBoxRepet.CustomButton.Name = "";
            this.textBoxRepet.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxRepet.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxRepet.CustomButton.TabIndex = 1;
            this.textBoxRepet.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxRepet.CustomButton.UseSelectable = true;
            this.textBoxRepet.CustomButton.Visible = false;
            this.textBoxRepet.Lines = new string[0];
            this.textBoxRepet.Location = new System.Drawing.Point(276, 22);
            this.textBoxRepet.MaxLength = 32767;
            this.textBoxRepet.Name = "textBoxRepet";
            this.textBoxRepet.PasswordChar = '\0';
            this.textBoxRepet.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxRepet.SelectedText = "";
            this.textBoxRepet.SelectionLength = 0;
            this.textBoxRepet.SelectionStart = 0;
            this.textBoxRepet.ShortcutsEnabled = true;
            this.textBoxRepet.Size = new System.Drawing.Size(31, 20);
            this.textBoxRepet.TabIndex = 2;
            this.textBoxRepet.UseSelectable = true;
            this.textBoxRepet.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxRepet.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(215, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Répéter :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 19);
            this.label3.TabIndex = 13;
            this.label3.Text = "Fréquence :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(311, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 19);
            this.label2.TabIndex = 12;
            this.label2.Text = "fois";
            // 
            // comboBoxFrequence
            // 
            this.comboBoxFrequence.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxFrequence.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.comboBoxFrequence.IntegralHeight = false;
            this.comboBoxFrequence.ItemHeight = 19;
            this.comboBoxFrequence.Location = new System.Drawing.Point(88, 20);
            this.comboBoxFrequence.Name = "comboBoxFrequence";
            this.comboBoxFrequence.Size = new System.Drawing.Size(111, 25);
            this.comboBoxFrequence.Sorted = true;
            this.comboBoxFrequence.TabIndex = 2;
            this.comboBoxFrequence.UseSelectable = true;
            this.comboBoxFrequence.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // buttonAnnuler
            // 
            this.buttonAnnuler.Image = null;
            this.buttonAnnuler.Location = new System.Drawing.Point(367, 437);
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
            this.buttonEnregistrer.Location = new System.Drawing.Point(285, 437);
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
            // TraitementRepeteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(464, 473);
            this.Controls.Add(this.buttonAnnuler);
            this.Controls.Add(this.buttonEnregistrer);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TraitementRepeteForm";
            this.Resizable = false;
            this.Text = "Définition de la répétition du traitement";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTraits)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected MetroFramework.Controls.MetroTextBox textBoxRepet;
        protected MetroFramework.Controls.MetroLabel label1;
        protected MetroFramework.Controls.MetroComboBox comboBoxFrequence;
        private MetroFramework.Controls.MetroLabel label2;
        private MetroFramework.Controls.MetroLabel label3;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnGenerer;
        private System.Windows.Forms.GroupBox groupBox2;
        protected MetroFramework.Controls.MetroGrid dgvTraits;
    }
}

namespace sime.sanitaire.form
{
    partial class HistoEventForm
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
            MetroFramework.Controls.MetroLabel dateLabel;
            MetroFramework.Controls.MetroLabel statutLabel;
            MetroFramework.Controls.MetroLabel raisonLabel;
            MetroFramework.Controls.MetroLabel utilisateurLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoEventForm));
            this.metroTabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.utilisateurComboBox = new MetroFramework.Controls.MetroComboBox();
            this.histoEventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.raisonTextBox = new MetroFramework.Controls.MetroTextBox();
            this.statutComboBox = new MetroFramework.Controls.MetroComboBox();
            this.dateDateTime = new MetroFramework.Controls.MetroDateTime();
            this.btnAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageListForm = new System.Windows.Forms.ImageList(this.components);
            dateLabel = new MetroFramework.Controls.MetroLabel();
            statutLabel = new MetroFramework.Controls.MetroLabel();
            raisonLabel = new MetroFramework.Controls.MetroLabel();
            utilisateurLabel = new MetroFramework.Controls.MetroLabel();
            this.metroTabControl1.SuspendLayout();
            this.metroTabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.histoEventBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.SuspendLayout();
            // 
            // dateLabel
            // 
            dateLabel.AutoSize = true;
            dateLabel.Location = new System.Drawing.Point(19, 28);
            dateLabel.Name = "dateLabel";
            dateLabel.Size = new System.Drawing.Size(43, 19);
            dateLabel.TabIndex = 0;
            dateLabel.Text = "Date :";
            // 
            // statutLabel
            // 
            statutLabel.AutoSize = true;
            statutLabel.Location = new System.Drawing.Point(19, 107);
            statutLabel.Name = "statutLabel";
            statutLabel.Size = new System.Drawing.Size(49, 19);
            statutLabel.TabIndex = 2;
            statutLabel.Text = "Statut :";
            // 
            // raisonLabel
            // 
            raisonLabel.AutoSize = true;
            raisonLabel.Location = new System.Drawing.Point(19, 155);
            raisonLabel.Name = "raisonLabel";
            raisonLabel.Size = new System.Drawing.Size(54, 19);
            raisonLabel.TabIndex = 4;
            raisonLabel.Text = "Raison :";
            // 
            // utilisateurLabel
            // 
            utilisateurLabel.AutoSize = true;
            utilisateurLabel.Location = new System.Drawing.Point(19, 67);
            utilisateurLabel.Name = "utilisateurLabel";
            utilisateurLabel.Size = new System.Drawing.Size(73, 19);
            utilisateurLabel.TabIndex = 6;
            utilisateurLabel.Text = "Utilisateur :";
            // 
            // metroTabControl1
            // 
            this.metroTabControl1.Controls.Add(this.metroTabPage1);
            this.metroTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroTabControl1.Location = new System.Drawing.Point(20, 60);
            this.metroTabControl1.Name = "metroTabControl1";
            this.metroTabControl1.SelectedIndex = 0;
            this.metroTabControl1.Size = new System.Drawing.Size(542, 372);
            this.metroTabControl1.TabIndex = 0;
            this.metroTabControl1.UseSelectable = true;
            // 
            // metroTabPage1
            // 
            this.metroTabPage1.AutoScroll = true;
            this.metroTabPage1.Controls.Add(this.groupBox1);
            this.metroTabPage1.HorizontalScrollbar = true;
            this.metroTabPage1.HorizontalScrollbarBarColor = true;
            this.metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.HorizontalScrollbarSize = 10;
            this.metroTabPage1.Location = new System.Drawing.Point(4, 38);
            this.metroTabPage1.Name = "metroTabPage1";
            this.metroTabPage1.Size = new System.Drawing.Size(534, 330);
            this.metroTabPage1.TabIndex = 0;
            this.metroTabPage1.Text = "Général";
            this.metroTabPage1.VerticalScrollbar = true;
            this.metroTabPage1.VerticalScrollbarBarColor = true;
            this.metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.VerticalScrollbarSize = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(utilisateurLabel);
            this.groupBox1.Controls.Add(this.utilisateurComboBox);
            this.groupBox1.Controls.Add(raisonLabel);
            this.groupBox1.Controls.Add(this.raisonTextBox);
            this.groupBox1.Controls.Add(statutLabel);
            this.groupBox1.Controls.Add(this.statutComboBox);
            this.groupBox1.Controls.Add(dateLabel);
            this.groupBox1.Controls.Add(this.dateDateTime);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(526, 316);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dévalidation";
            // 
            // utilisateurComboBox
            // 
            this.utilisateurComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.histoEventBindingSource, "Utilisateur", true));
            this.utilisateurComboBox.Enabled = false;
            this.utilisateurComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.utilisateurComboBox.FormattingEnabled = true;
            this.utilisateurComboBox.IntegralHeight = false;
            this.utilisateurComboBox.ItemHeight = 19;
            this.utilisateurComboBox.Location = new System.Drawing.Point(94, 67);
            this.utilisateurComboBox.Name = "utilisateurComboBox";
            this.utilisateurComboBox.Size = new System.Drawing.Size(294, 25);
            this.utilisateurComboBox.Sorted = true;
            this.utilisateurComboBox.TabIndex = 7;
            this.utilisateurComboBox.UseSelectable = true;
            // 
            // histoEventBindingSource
            // 
            this.histoEventBindingSource.DataSource = typeof(sime.sanitaire.business.HistoEvent);
            // 
            // raisonTextBox
            // 
            this.raisonTextBox.CustomButton.Image = null;
            this.raisonTextBox.CustomButton.Location = new System.Drawing.Point(382, 2);
            this.raisonTextBox.CustomButton.Name = "";
            this.raisonTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.raisonTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.raisonTextBox.CustomButton.TabIndex = 1;
            this.raisonTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.raisonTextBox.CustomButton.UseSelectable = true;
            this.raisonTextBox.CustomButton.Visible = false;
            this.raisonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.histoEventBindingSource, "Raison", true));
            this.raisonTextBox.Lines = new string[0];
            this.raisonTextBox.Location = new System.Drawing.Point(94, 155);
            this.raisonTextBox.MaxLength = 32767;
            this.raisonTextBox.Multiline = true;
            this.raisonTextBox.Name = "raisonTextBox";
            this.raisonTextBox.PasswordChar = '\0';
            this.raisonTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.raisonTextBox.SelectedText = "";
            this.raisonTextBox.SelectionLength = 0;
            this.raisonTextBox.SelectionStart = 0;
            this.raisonTextBox.ShortcutsEnabled = true;
            this.raisonTextBox.Size = new System.Drawing.Size(400, 134);
            this.raisonTextBox.TabIndex = 5;
            this.raisonTextBox.UseSelectable = true;
            this.raisonTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.raisonTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // statutComboBox
            // 
            this.statutComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.histoEventBindingSource, "Statut", true));
            this.statutComboBox.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.statutComboBox.FormattingEnabled = true;
            this.statutComboBox.IntegralHeight = false;
            this.statutComboBox.ItemHeight = 19;
            this.statutComboBox.Location = new System.Drawing.Point(94, 107);
            this.statutComboBox.Name = "statutComboBox";
            this.statutComboBox.Size = new System.Drawing.Size(132, 25);
            this.statutComboBox.Sorted = true;
            this.statutComboBox.TabIndex = 3;
            this.statutComboBox.UseSelectable = true;
            // 
            // dateDateTime
            // 
            this.dateDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.histoEventBindingSource, "Date", true));
            this.dateDateTime.Enabled = false;
            this.dateDateTime.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDateTime.Location = new System.Drawing.Point(94, 28);
            this.dateDateTime.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateDateTime.Name = "dateDateTime";
            this.dateDateTime.Size = new System.Drawing.Size(132, 25);
            this.dateDateTime.TabIndex = 1;
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Image = null;
            this.btnAnnuler.Location = new System.Drawing.Point(467, 434);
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
            this.btnEnregistrer.Location = new System.Drawing.Point(380, 434);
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
            // HistoEventForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(582, 473);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.metroTabControl1);
            this.Name = "HistoEventForm";
            this.Resizable = false;
            this.Text = "Dévalidation de l'évènement";
            this.metroTabControl1.ResumeLayout(false);
            this.metroTabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.histoEventBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroTabControl metroTabControl1;
        private MetroFramework.Controls.MetroTabPage metroTabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAnnuler;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnEnregistrer;
        private System.Windows.Forms.ErrorProvider errorProviderForm;
        private System.Windows.Forms.ImageList imageListForm;
        private MetroFramework.Controls.MetroComboBox utilisateurComboBox;
        private MetroFramework.Controls.MetroTextBox raisonTextBox;
        private MetroFramework.Controls.MetroComboBox statutComboBox;
        private MetroFramework.Controls.MetroDateTime dateDateTime;
        public System.Windows.Forms.BindingSource histoEventBindingSource;
    }
}

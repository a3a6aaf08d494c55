namespace sime.sanitaire.report
{
    partial class BilanEvenementFiltreForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BilanEvenementFiltreForm));
            this.tabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.tabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.groupBoxAnimaux = new System.Windows.Forms.GroupBox();
            this.radioButtonFiltres = new MetroFramework.Controls.MetroRadioButton();
            this.radioButtonTout = new MetroFramework.Controls.MetroRadioButton();
            this.groupBoxPeriode = new System.Windows.Forms.GroupBox();
            this.dateTimePickerFin = new MetroFramework.Controls.MetroDateTime();
            this.dateTimePickerDebut = new MetroFramework.Controls.MetroDateTime();
            this.label3 = new MetroFramework.Controls.MetroLabel();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.btnGenerer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxAnimaux.SuspendLayout();
            this.groupBoxPeriode.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(20, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(511, 175);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBoxAnimaux);
            this.tabPage1.Controls.Add(this.groupBoxPeriode);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(503, 133);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Filtre";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // groupBoxAnimaux
            // 
            this.groupBoxAnimaux.Controls.Add(this.radioButtonFiltres);
            this.groupBoxAnimaux.Controls.Add(this.radioButtonTout);
            this.groupBoxAnimaux.Location = new System.Drawing.Point(4, 70);
            this.groupBoxAnimaux.Name = "groupBoxAnimaux";
            this.groupBoxAnimaux.Size = new System.Drawing.Size(493, 60);
            this.groupBoxAnimaux.TabIndex = 5;
            this.groupBoxAnimaux.TabStop = false;
            this.groupBoxAnimaux.Text = "Filtre";
            // 
            // radioButtonFiltres
            // 
            this.radioButtonFiltres.AutoSize = true;
            this.radioButtonFiltres.Location = new System.Drawing.Point(262, 30);
            this.radioButtonFiltres.Name = "radioButtonFiltres";
            this.radioButtonFiltres.Size = new System.Drawing.Size(152, 15);
            this.radioButtonFiltres.TabIndex = 6;
            this.radioButtonFiltres.TabStop = true;
            this.radioButtonFiltres.Text = "Prise en compte du filtre";
            this.radioButtonFiltres.UseSelectable = true;
            this.radioButtonFiltres.CheckedChanged += new System.EventHandler(this.radioButtonFiltres_CheckedChanged);
            // 
            // radioButtonTout
            // 
            this.radioButtonTout.AutoSize = true;
            this.radioButtonTout.Location = new System.Drawing.Point(110, 30);
            this.radioButtonTout.Name = "radioButtonTout";
            this.radioButtonTout.Size = new System.Drawing.Size(111, 15);
            this.radioButtonTout.TabIndex = 5;
            this.radioButtonTout.TabStop = true;
            this.radioButtonTout.Text = "Tout le troupeau";
            this.radioButtonTout.UseSelectable = true;
            // 
            // groupBoxPeriode
            // 
            this.groupBoxPeriode.Controls.Add(this.dateTimePickerFin);
            this.groupBoxPeriode.Controls.Add(this.dateTimePickerDebut);
            this.groupBoxPeriode.Controls.Add(this.label3);
            this.groupBoxPeriode.Controls.Add(this.label2);
            this.groupBoxPeriode.Location = new System.Drawing.Point(4, 7);
            this.groupBoxPeriode.Name = "groupBoxPeriode";
            this.groupBoxPeriode.Size = new System.Drawing.Size(493, 60);
            this.groupBoxPeriode.TabIndex = 0;
            this.groupBoxPeriode.TabStop = false;
            this.groupBoxPeriode.Text = "Période";
            // 
            // dateTimePickerFin
            // 
            this.dateTimePickerFin.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateTimePickerFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFin.Location = new System.Drawing.Point(306, 23);
            this.dateTimePickerFin.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateTimePickerFin.Name = "dateTimePickerFin";
            this.dateTimePickerFin.Size = new System.Drawing.Size(107, 25);
            this.dateTimePickerFin.TabIndex = 4;
            // 
            // dateTimePickerDebut
            // 
            this.dateTimePickerDebut.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateTimePickerDebut.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDebut.Location = new System.Drawing.Point(121, 23);
            this.dateTimePickerDebut.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateTimePickerDebut.Name = "dateTimePickerDebut";
            this.dateTimePickerDebut.Size = new System.Drawing.Size(103, 25);
            this.dateTimePickerDebut.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(246, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "Jusqu'à :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(68, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "Début :";
            // 
            // btnGenerer
            // 
            this.btnGenerer.Image = null;
            this.btnGenerer.Location = new System.Drawing.Point(456, 241);
            this.btnGenerer.Name = "btnGenerer";
            this.btnGenerer.Size = new System.Drawing.Size(75, 23);
            this.btnGenerer.TabIndex = 1;
            this.btnGenerer.Text = "Générer";
            this.btnGenerer.UseSelectable = true;
            this.btnGenerer.UseVisualStyleBackColor = true;
            this.btnGenerer.Click += new System.EventHandler(this.btnGenerer_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Image = null;
            this.btnAnnuler.Location = new System.Drawing.Point(375, 241);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(75, 23);
            this.btnAnnuler.TabIndex = 2;
            this.btnAnnuler.Text = "Fermer";
            this.btnAnnuler.UseSelectable = true;
            this.btnAnnuler.UseVisualStyleBackColor = true;
            this.btnAnnuler.Click += new System.EventHandler(this.button2_Click);
            // 
            // BilanEvenementFiltreForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(551, 274);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.btnGenerer);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BilanEvenementFiltreForm";
            this.Resizable = false;
            this.Text = "Bilan Sanitaire";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxAnimaux.ResumeLayout(false);
            this.groupBoxAnimaux.PerformLayout();
            this.groupBoxPeriode.ResumeLayout(false);
            this.groupBoxPeriode.PerformLayout();
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroTabControl tabControl1;
        private MetroFramework.Controls.MetroTabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBoxPeriode;
        private MetroFramework.Controls.MetroDateTime dateTimePickerDebut;
        private MetroFramework.Controls.MetroLabel label3;
        private MetroFramework.Controls.MetroLabel label2;
        private MetroFramework.Controls.MetroDateTime dateTimePickerFin;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnGenerer;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAnnuler;
        private MetroFramework.Controls.MetroRadioButton radioButtonTout;
        private MetroFramework.Controls.MetroRadioButton radioButtonFiltres;
        private System.Windows.Forms.GroupBox groupBoxAnimaux;
    }
}

namespace sime.alimentation.form.analyses {
    partial class SaisieEchantillonsForm {
        
        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.boutonEnregistrer = new MetroFramework.Controls.MetroButton();
            this.boutonAnnuler = new MetroFramework.Controls.MetroButton();
            this.panelPrincipal = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewValeursAnalyses = new System.Windows.Forms.DataGridView();
            this.labelTypeSaisie = new MetroFramework.Controls.MetroLabel();
            this.labelDate = new MetroFramework.Controls.MetroLabel();
            this.panelBoutons = new System.Windows.Forms.FlowLayoutPanel();
            this.labelValeurAnalyses = new MetroFramework.Controls.MetroLabel();
            this.panelTypeSaisie = new System.Windows.Forms.TableLayoutPanel();
            this.rbSaisieParAnimal = new MetroFramework.Controls.MetroRadioButton();
            this.rbSaisieGlobale = new MetroFramework.Controls.MetroRadioButton();
            this.panelDate = new System.Windows.Forms.TableLayoutPanel();
            this.heureEchantillon = new System.Windows.Forms.DateTimePicker();
            this.dateEchantillon = new System.Windows.Forms.DateTimePicker();
            this.labelAliment = new MetroFramework.Controls.MetroLabel();
            this.labelElementPreleve = new MetroFramework.Controls.MetroLabel();
            this.labelElementPreleveLibelle = new MetroFramework.Controls.MetroLabel();
            this.labelAlimentLibelle = new MetroFramework.Controls.MetroLabel();
            this.panelPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewValeursAnalyses)).BeginInit();
            this.panelBoutons.SuspendLayout();
            this.panelTypeSaisie.SuspendLayout();
            this.panelDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.boutonEnregistrer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.boutonEnregistrer.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.boutonEnregistrer.ForeColor = System.Drawing.Color.White;
            this.boutonEnregistrer.Location = new System.Drawing.Point(601, 8);
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new System.Drawing.Size(75, 23);
            this.boutonEnregistrer.TabIndex = 0;
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.UseCustomBackColor = true;
            this.boutonEnregistrer.UseCustomForeColor = true;
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += new System.EventHandler(this.boutonEnregistrer_Click);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.boutonAnnuler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.boutonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.boutonAnnuler.ForeColor = System.Drawing.Color.White;
            this.boutonAnnuler.Location = new System.Drawing.Point(682, 8);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new System.Drawing.Size(75, 23);
            this.boutonAnnuler.TabIndex = 1;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseCustomBackColor = true;
            this.boutonAnnuler.UseCustomForeColor = true;
            this.boutonAnnuler.UseSelectable = true;
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.ColumnCount = 2;
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPrincipal.Controls.Add(this.dataGridViewValeursAnalyses, 1, 4);
            this.panelPrincipal.Controls.Add(this.labelTypeSaisie, 0, 3);
            this.panelPrincipal.Controls.Add(this.labelDate, 0, 2);
            this.panelPrincipal.Controls.Add(this.panelBoutons, 0, 5);
            this.panelPrincipal.Controls.Add(this.labelValeurAnalyses, 0, 4);
            this.panelPrincipal.Controls.Add(this.panelTypeSaisie, 1, 3);
            this.panelPrincipal.Controls.Add(this.panelDate, 1, 2);
            this.panelPrincipal.Controls.Add(this.labelAliment, 0, 0);
            this.panelPrincipal.Controls.Add(this.labelElementPreleve, 0, 1);
            this.panelPrincipal.Controls.Add(this.labelElementPreleveLibelle, 1, 1);
            this.panelPrincipal.Controls.Add(this.labelAlimentLibelle, 1, 0);
            this.panelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrincipal.Location = new System.Drawing.Point(20, 60);
            this.panelPrincipal.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.RowCount = 6;
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelPrincipal.Size = new System.Drawing.Size(760, 530);
            this.panelPrincipal.TabIndex = 2;
            // 
            // dataGridViewValeursAnalyses
            // 
            this.dataGridViewValeursAnalyses.AllowUserToAddRows = false;
            this.dataGridViewValeursAnalyses.AllowUserToDeleteRows = false;
            this.dataGridViewValeursAnalyses.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewValeursAnalyses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewValeursAnalyses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewValeursAnalyses.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewValeursAnalyses.Location = new System.Drawing.Point(148, 123);
            this.dataGridViewValeursAnalyses.Name = "dataGridViewValeursAnalyses";
            this.dataGridViewValeursAnalyses.RowHeadersVisible = false;
            this.dataGridViewValeursAnalyses.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewValeursAnalyses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewValeursAnalyses.Size = new System.Drawing.Size(609, 370);
            this.dataGridViewValeursAnalyses.TabIndex = 16;
            this.dataGridViewValeursAnalyses.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewValeursAnalyses_CellEndEdit);
            // 
            // labelTypeSaisie
            // 
            this.labelTypeSaisie.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTypeSaisie.AutoSize = true;
            this.labelTypeSaisie.Location = new System.Drawing.Point(3, 95);
            this.labelTypeSaisie.Name = "labelTypeSaisie";
            this.labelTypeSaisie.Size = new System.Drawing.Size(97, 19);
            this.labelTypeSaisie.TabIndex = 2;
            this.labelTypeSaisie.Text = "Type de saisie :";
            // 
            // labelDate
            // 
            this.labelDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(3, 65);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(139, 19);
            this.labelDate.TabIndex = 11;
            this.labelDate.Text = "Date du prélèvement :";
            // 
            // panelBoutons
            // 
            this.panelBoutons.AutoSize = true;
            this.panelBoutons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrincipal.SetColumnSpan(this.panelBoutons, 2);
            this.panelBoutons.Controls.Add(this.boutonAnnuler);
            this.panelBoutons.Controls.Add(this.boutonEnregistrer);
            this.panelBoutons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBoutons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelBoutons.Location = new System.Drawing.Point(0, 496);
            this.panelBoutons.Margin = new System.Windows.Forms.Padding(0);
            this.panelBoutons.Name = "panelBoutons";
            this.panelBoutons.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panelBoutons.Size = new System.Drawing.Size(760, 34);
            this.panelBoutons.TabIndex = 0;
            // 
            // labelValeurAnalyses
            // 
            this.labelValeurAnalyses.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelValeurAnalyses.AutoSize = true;
            this.labelValeurAnalyses.Location = new System.Drawing.Point(3, 298);
            this.labelValeurAnalyses.Name = "labelValeurAnalyses";
            this.labelValeurAnalyses.Size = new System.Drawing.Size(115, 19);
            this.labelValeurAnalyses.TabIndex = 14;
            this.labelValeurAnalyses.Text = "Valeur d\'analyses :";
            // 
            // panelTypeSaisie
            // 
            this.panelTypeSaisie.ColumnCount = 2;
            this.panelTypeSaisie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTypeSaisie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelTypeSaisie.Controls.Add(this.rbSaisieParAnimal, 1, 0);
            this.panelTypeSaisie.Controls.Add(this.rbSaisieGlobale, 0, 0);
            this.panelTypeSaisie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTypeSaisie.Location = new System.Drawing.Point(145, 90);
            this.panelTypeSaisie.Margin = new System.Windows.Forms.Padding(0);
            this.panelTypeSaisie.Name = "panelTypeSaisie";
            this.panelTypeSaisie.RowCount = 1;
            this.panelTypeSaisie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelTypeSaisie.Size = new System.Drawing.Size(615, 30);
            this.panelTypeSaisie.TabIndex = 20;
            // 
            // rbSaisieParAnimal
            // 
            this.rbSaisieParAnimal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbSaisieParAnimal.AutoSize = true;
            this.rbSaisieParAnimal.Location = new System.Drawing.Point(72, 7);
            this.rbSaisieParAnimal.Name = "rbSaisieParAnimal";
            this.rbSaisieParAnimal.Size = new System.Drawing.Size(79, 15);
            this.rbSaisieParAnimal.TabIndex = 1;
            this.rbSaisieParAnimal.Text = "Par animal";
            this.rbSaisieParAnimal.UseSelectable = true;
            this.rbSaisieParAnimal.CheckedChanged += new System.EventHandler(this.rbTypeSaisie_CheckedChanged);
            // 
            // rbSaisieGlobale
            // 
            this.rbSaisieGlobale.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbSaisieGlobale.AutoSize = true;
            this.rbSaisieGlobale.Location = new System.Drawing.Point(3, 3);
            this.rbSaisieGlobale.Name = "rbSaisieGlobale";
            this.rbSaisieGlobale.Size = new System.Drawing.Size(63, 24);
            this.rbSaisieGlobale.TabIndex = 0;
            this.rbSaisieGlobale.Text = "Globale";
            this.rbSaisieGlobale.UseSelectable = true;
            this.rbSaisieGlobale.CheckedChanged += new System.EventHandler(this.rbTypeSaisie_CheckedChanged);
            // 
            // panelDate
            // 
            this.panelDate.ColumnCount = 2;
            this.panelDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelDate.Controls.Add(this.heureEchantillon, 1, 0);
            this.panelDate.Controls.Add(this.dateEchantillon, 0, 0);
            this.panelDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDate.Location = new System.Drawing.Point(145, 60);
            this.panelDate.Margin = new System.Windows.Forms.Padding(0);
            this.panelDate.Name = "panelDate";
            this.panelDate.RowCount = 1;
            this.panelDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelDate.Size = new System.Drawing.Size(615, 30);
            this.panelDate.TabIndex = 19;
            // 
            // heureEchantillon
            // 
            this.heureEchantillon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.heureEchantillon.CustomFormat = "HH:mm";
            this.heureEchantillon.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.heureEchantillon.Location = new System.Drawing.Point(103, 5);
            this.heureEchantillon.Name = "heureEchantillon";
            this.heureEchantillon.ShowUpDown = true;
            this.heureEchantillon.Size = new System.Drawing.Size(64, 20);
            this.heureEchantillon.TabIndex = 13;
            // 
            // dateEchantillon
            // 
            this.dateEchantillon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateEchantillon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateEchantillon.Location = new System.Drawing.Point(3, 5);
            this.dateEchantillon.Name = "dateEchantillon";
            this.dateEchantillon.Size = new System.Drawing.Size(94, 20);
            this.dateEchantillon.TabIndex = 12;
            // 
            // labelAliment
            // 
            this.labelAliment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAliment.AutoSize = true;
            this.labelAliment.Location = new System.Drawing.Point(3, 5);
            this.labelAliment.Name = "labelAliment";
            this.labelAliment.Size = new System.Drawing.Size(61, 19);
            this.labelAliment.TabIndex = 9;
            this.labelAliment.Text = "Aliment :";
            // 
            // labelElementPreleve
            // 
            this.labelElementPreleve.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelElementPreleve.AutoSize = true;
            this.labelElementPreleve.Location = new System.Drawing.Point(3, 35);
            this.labelElementPreleve.Name = "labelElementPreleve";
            this.labelElementPreleve.Size = new System.Drawing.Size(110, 19);
            this.labelElementPreleve.TabIndex = 0;
            this.labelElementPreleve.Text = "Élément prélevé :";
            // 
            // labelElementPreleveLibelle
            // 
            this.labelElementPreleveLibelle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelElementPreleveLibelle.AutoSize = true;
            this.labelElementPreleveLibelle.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.labelElementPreleveLibelle.Location = new System.Drawing.Point(148, 35);
            this.labelElementPreleveLibelle.Name = "labelElementPreleveLibelle";
            this.labelElementPreleveLibelle.Size = new System.Drawing.Size(190, 19);
            this.labelElementPreleveLibelle.TabIndex = 1;
            this.labelElementPreleveLibelle.Text = "labelElementPreleveLibelle";
            // 
            // labelAlimentLibelle
            // 
            this.labelAlimentLibelle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAlimentLibelle.AutoSize = true;
            this.labelAlimentLibelle.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.labelAlimentLibelle.Location = new System.Drawing.Point(148, 5);
            this.labelAlimentLibelle.Name = "labelAlimentLibelle";
            this.labelAlimentLibelle.Size = new System.Drawing.Size(138, 19);
            this.labelAlimentLibelle.TabIndex = 10;
            this.labelAlimentLibelle.Text = "labelAlimentLibelle";
            // 
            // SaisieEchantillonsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.CancelButton = this.boutonAnnuler;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.ControlBox = false;
            this.Controls.Add(this.panelPrincipal);
            this.Name = "SaisieEchantillonsForm";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 10);
            this.Resizable = false;
            this.Text = "Saisie d\'échantillons";
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewValeursAnalyses)).EndInit();
            this.panelBoutons.ResumeLayout(false);
            this.panelTypeSaisie.ResumeLayout(false);
            this.panelTypeSaisie.PerformLayout();
            this.panelDate.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroButton boutonEnregistrer;
        private MetroFramework.Controls.MetroButton boutonAnnuler;
        private System.Windows.Forms.TableLayoutPanel panelPrincipal;
        private MetroFramework.Controls.MetroLabel labelElementPreleve;
        private MetroFramework.Controls.MetroLabel labelElementPreleveLibelle;
        private MetroFramework.Controls.MetroLabel labelTypeSaisie;
        private MetroFramework.Controls.MetroRadioButton rbSaisieGlobale;
        private MetroFramework.Controls.MetroRadioButton rbSaisieParAnimal;
        private MetroFramework.Controls.MetroLabel labelAliment;
        private MetroFramework.Controls.MetroLabel labelAlimentLibelle;
        private MetroFramework.Controls.MetroLabel labelDate;
        private System.Windows.Forms.DateTimePicker dateEchantillon;
        private System.Windows.Forms.DateTimePicker heureEchantillon;
        private MetroFramework.Controls.MetroLabel labelValeurAnalyses;
        private System.Windows.Forms.DataGridView dataGridViewValeursAnalyses;
        private System.Windows.Forms.FlowLayoutPanel panelBoutons;
        private System.Windows.Forms.TableLayoutPanel panelTypeSaisie;
        private System.Windows.Forms.TableLayoutPanel panelDate;
    }
}

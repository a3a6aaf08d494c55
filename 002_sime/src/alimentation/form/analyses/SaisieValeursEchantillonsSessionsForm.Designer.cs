namespace sime.alimentation.form.analyses
{
    partial class SaisieValeursEchantillonsSessionsForm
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

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaisieValeursEchantillonsSessionsForm));
            this.panelPrincipal = new System.Windows.Forms.TableLayoutPanel();
            this.panelEntete = new System.Windows.Forms.TableLayoutPanel();
            this.boutonPrecedent = new MetroFramework.Controls.MetroButton();
            this.labelSemaineJour = new MetroFramework.Controls.MetroLabel();
            this.date = new System.Windows.Forms.DateTimePicker();
            this.boutonSuivant = new MetroFramework.Controls.MetroButton();
            this.listeAliments = new System.Windows.Forms.CheckedListBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panelSelectionSite = new System.Windows.Forms.TableLayoutPanel();
            this.labelSite = new MetroFramework.Controls.MetroLabel();
            this.comboBoxSites = new System.Windows.Forms.ComboBox();
            this.boutonRechercherSite = new System.Windows.Forms.Button();
            this.boutonAnnuler = new MetroFramework.Controls.MetroButton();
            this.boutonEnregistrer = new MetroFramework.Controls.MetroButton();
            this.panelTypeSaisie = new System.Windows.Forms.TableLayoutPanel();
            this.labelTypeSaisie = new MetroFramework.Controls.MetroLabel();
            this.rbSaisieParSemaine = new MetroFramework.Controls.MetroRadioButton();
            this.rbSaisieParJour = new MetroFramework.Controls.MetroRadioButton();
            this.panelPrincipal.SuspendLayout();
            this.panelEntete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelSelectionSite.SuspendLayout();
            this.panelTypeSaisie.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.ColumnCount = 3;
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelPrincipal.Controls.Add(this.panelEntete, 0, 2);
            this.panelPrincipal.Controls.Add(this.listeAliments, 0, 3);
            this.panelPrincipal.Controls.Add(this.dataGridView, 1, 3);
            this.panelPrincipal.Controls.Add(this.panelSelectionSite, 0, 0);
            this.panelPrincipal.Controls.Add(this.boutonAnnuler, 2, 4);
            this.panelPrincipal.Controls.Add(this.boutonEnregistrer, 1, 4);
            this.panelPrincipal.Controls.Add(this.panelTypeSaisie, 0, 1);
            this.panelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrincipal.Location = new System.Drawing.Point(20, 60);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.RowCount = 5;
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.panelPrincipal.Size = new System.Drawing.Size(860, 530);
            this.panelPrincipal.TabIndex = 0;
            // 
            // panelEntete
            // 
            this.panelEntete.ColumnCount = 4;
            this.panelPrincipal.SetColumnSpan(this.panelEntete, 3);
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelEntete.Controls.Add(this.boutonPrecedent, 0, 0);
            this.panelEntete.Controls.Add(this.labelSemaineJour, 1, 0);
            this.panelEntete.Controls.Add(this.date, 2, 0);
            this.panelEntete.Controls.Add(this.boutonSuivant, 3, 0);
            this.panelEntete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEntete.Location = new System.Drawing.Point(0, 60);
            this.panelEntete.Margin = new System.Windows.Forms.Padding(0);
            this.panelEntete.Name = "panelEntete";
            this.panelEntete.RowCount = 1;
            this.panelEntete.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelEntete.Size = new System.Drawing.Size(860, 30);
            this.panelEntete.TabIndex = 0;
            // 
            // boutonPrecedent
            // 
            this.boutonPrecedent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.boutonPrecedent.Location = new System.Drawing.Point(176, 3);
            this.boutonPrecedent.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.boutonPrecedent.Name = "boutonPrecedent";
            this.boutonPrecedent.Size = new System.Drawing.Size(75, 23);
            this.boutonPrecedent.TabIndex = 8;
            this.boutonPrecedent.Text = "< <";
            this.boutonPrecedent.UseSelectable = true;
            this.boutonPrecedent.Click += new System.EventHandler(this.boutonPrecedent_Click);
            // 
            // labelSemaineJour
            // 
            this.labelSemaineJour.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSemaineJour.AutoSize = true;
            this.labelSemaineJour.Location = new System.Drawing.Point(284, 5);
            this.labelSemaineJour.Name = "labelSemaineJour";
            this.labelSemaineJour.Size = new System.Drawing.Size(85, 19);
            this.labelSemaineJour.TabIndex = 0;
            this.labelSemaineJour.Text = "Semaine du :";
            // 
            // date
            // 
            this.date.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.date.Location = new System.Drawing.Point(375, 5);
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size(200, 20);
            this.date.TabIndex = 1;
            this.date.ValueChanged += new System.EventHandler(this.date_ValueChanged);
            // 
            // boutonSuivant
            // 
            this.boutonSuivant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.boutonSuivant.Location = new System.Drawing.Point(608, 3);
            this.boutonSuivant.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.boutonSuivant.Name = "boutonSuivant";
            this.boutonSuivant.Size = new System.Drawing.Size(75, 23);
            this.boutonSuivant.TabIndex = 2;
            this.boutonSuivant.Text = "> >";
            this.boutonSuivant.UseSelectable = true;
            this.boutonSuivant.Click += new System.EventHandler(this.boutonSuivant_Click);
            // 
            // listeAliments
            // 
            this.listeAliments.CheckOnClick = true;
            this.listeAliments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listeAliments.FormattingEnabled = true;
            this.listeAliments.Location = new System.Drawing.Point(3, 93);
            this.listeAliments.Name = "listeAliments";
            this.listeAliments.Size = new System.Drawing.Size(200, 394);
            this.listeAliments.TabIndex = 3;
            this.listeAliments.SelectedIndexChanged += new System.EventHandler(this.listeAliments_SelectedIndexChanged);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.panelPrincipal.SetColumnSpan(this.dataGridView, 2);
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView.Location = new System.Drawing.Point(209, 93);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(648, 394);
            this.dataGridView.TabIndex = 4;
            this.dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_CellBeginEdit);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            // 
            // panelSelectionSite
            // 
            this.panelSelectionSite.ColumnCount = 3;
            this.panelPrincipal.SetColumnSpan(this.panelSelectionSite, 3);
            this.panelSelectionSite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelSelectionSite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelSelectionSite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelSelectionSite.Controls.Add(this.labelSite, 0, 0);
            this.panelSelectionSite.Controls.Add(this.comboBoxSites, 1, 0);
            this.panelSelectionSite.Controls.Add(this.boutonRechercherSite, 2, 0);
            this.panelSelectionSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelectionSite.Location = new System.Drawing.Point(0, 0);
            this.panelSelectionSite.Margin = new System.Windows.Forms.Padding(0);
            this.panelSelectionSite.Name = "panelSelectionSite";
            this.panelSelectionSite.RowCount = 1;
            this.panelSelectionSite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelSelectionSite.Size = new System.Drawing.Size(860, 30);
            this.panelSelectionSite.TabIndex = 0;
            // 
            // labelSite
            // 
            this.labelSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSite.AutoSize = true;
            this.labelSite.Location = new System.Drawing.Point(187, 5);
            this.labelSite.Name = "labelSite";
            this.labelSite.Size = new System.Drawing.Size(37, 19);
            this.labelSite.TabIndex = 0;
            this.labelSite.Text = "Site :";
            // 
            // comboBoxSites
            // 
            this.comboBoxSites.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxSites.FormattingEnabled = true;
            this.comboBoxSites.Location = new System.Drawing.Point(230, 4);
            this.comboBoxSites.Name = "comboBoxSites";
            this.comboBoxSites.Size = new System.Drawing.Size(400, 21);
            this.comboBoxSites.TabIndex = 6;
            this.comboBoxSites.SelectedIndexChanged += new System.EventHandler(this.comboBoxSites_SelectedIndexChanged);
            // 
            // boutonRechercherSite
            // 
            this.boutonRechercherSite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.boutonRechercherSite.FlatAppearance.BorderSize = 0;
            this.boutonRechercherSite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.boutonRechercherSite.Image = ((System.Drawing.Image)(resources.GetObject("boutonRechercherSite.Image")));
            this.boutonRechercherSite.Location = new System.Drawing.Point(636, 3);
            this.boutonRechercherSite.Name = "boutonRechercherSite";
            this.boutonRechercherSite.Size = new System.Drawing.Size(31, 24);
            this.boutonRechercherSite.TabIndex = 7;
            this.boutonRechercherSite.UseVisualStyleBackColor = true;
            this.boutonRechercherSite.Click += new System.EventHandler(this.boutonRechercherSite_Click);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.boutonAnnuler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.boutonAnnuler.ForeColor = System.Drawing.Color.White;
            this.boutonAnnuler.Location = new System.Drawing.Point(782, 498);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new System.Drawing.Size(75, 23);
            this.boutonAnnuler.TabIndex = 5;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseCustomBackColor = true;
            this.boutonAnnuler.UseCustomForeColor = true;
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += new System.EventHandler(this.boutonAnnuler_Click);
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.boutonEnregistrer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.boutonEnregistrer.ForeColor = System.Drawing.Color.White;
            this.boutonEnregistrer.Location = new System.Drawing.Point(701, 498);
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new System.Drawing.Size(75, 23);
            this.boutonEnregistrer.TabIndex = 6;
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.UseCustomBackColor = true;
            this.boutonEnregistrer.UseCustomForeColor = true;
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += new System.EventHandler(this.boutonEnregistrer_Click);
            // 
            // panelTypeSaisie
            // 
            this.panelTypeSaisie.ColumnCount = 3;
            this.panelPrincipal.SetColumnSpan(this.panelTypeSaisie, 3);
            this.panelTypeSaisie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelTypeSaisie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTypeSaisie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelTypeSaisie.Controls.Add(this.labelTypeSaisie, 0, 0);
            this.panelTypeSaisie.Controls.Add(this.rbSaisieParSemaine, 1, 0);
            this.panelTypeSaisie.Controls.Add(this.rbSaisieParJour, 2, 0);
            this.panelTypeSaisie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTypeSaisie.Location = new System.Drawing.Point(0, 30);
            this.panelTypeSaisie.Margin = new System.Windows.Forms.Padding(0);
            this.panelTypeSaisie.Name = "panelTypeSaisie";
            this.panelTypeSaisie.RowCount = 1;
            this.panelTypeSaisie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelTypeSaisie.Size = new System.Drawing.Size(860, 30);
            this.panelTypeSaisie.TabIndex = 7;
            // 
            // labelTypeSaisie
            // 
            this.labelTypeSaisie.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTypeSaisie.AutoSize = true;
            this.labelTypeSaisie.Location = new System.Drawing.Point(318, 5);
            this.labelTypeSaisie.Name = "labelTypeSaisie";
            this.labelTypeSaisie.Size = new System.Drawing.Size(72, 19);
            this.labelTypeSaisie.TabIndex = 0;
            this.labelTypeSaisie.Text = "Saisie par :";
            // 
            // rbSaisieParSemaine
            // 
            this.rbSaisieParSemaine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbSaisieParSemaine.AutoSize = true;
            this.rbSaisieParSemaine.Checked = true;
            this.rbSaisieParSemaine.Location = new System.Drawing.Point(396, 7);
            this.rbSaisieParSemaine.Name = "rbSaisieParSemaine";
            this.rbSaisieParSemaine.Size = new System.Drawing.Size(67, 15);
            this.rbSaisieParSemaine.TabIndex = 1;
            this.rbSaisieParSemaine.TabStop = true;
            this.rbSaisieParSemaine.Text = "semaine";
            this.rbSaisieParSemaine.UseSelectable = true;
            this.rbSaisieParSemaine.CheckedChanged += new System.EventHandler(this.rbTypeSaisie_CheckedChanged);
            // 
            // rbSaisieParJour
            // 
            this.rbSaisieParJour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbSaisieParJour.AutoSize = true;
            this.rbSaisieParJour.Location = new System.Drawing.Point(469, 7);
            this.rbSaisieParJour.Name = "rbSaisieParJour";
            this.rbSaisieParJour.Size = new System.Drawing.Size(44, 15);
            this.rbSaisieParJour.TabIndex = 2;
            this.rbSaisieParJour.Text = "jour";
            this.rbSaisieParJour.UseSelectable = true;
            this.rbSaisieParJour.CheckedChanged += new System.EventHandler(this.rbTypeSaisie_CheckedChanged);
            // 
            // SaisieValeursEchantillonsSessionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "SaisieValeursEchantillonsSessionsForm";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 10);
            this.Text = "SaisieEchantillonsSessionsForm";
            this.Shown += new System.EventHandler(this.SaisieValeursEchantillonsSessionsForm_Shown);
            this.panelPrincipal.ResumeLayout(false);
            this.panelEntete.ResumeLayout(false);
            this.panelEntete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelSelectionSite.ResumeLayout(false);
            this.panelSelectionSite.PerformLayout();
            this.panelTypeSaisie.ResumeLayout(false);
            this.panelTypeSaisie.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel panelPrincipal;
        private System.Windows.Forms.TableLayoutPanel panelEntete;
        private System.Windows.Forms.CheckedListBox listeAliments;
        private MetroFramework.Controls.MetroButton boutonAnnuler;
        private MetroFramework.Controls.MetroButton boutonPrecedent;
        private MetroFramework.Controls.MetroLabel labelSemaineJour;
        private System.Windows.Forms.DateTimePicker date;
        private MetroFramework.Controls.MetroButton boutonSuivant;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.TableLayoutPanel panelSelectionSite;
        private MetroFramework.Controls.MetroLabel labelSite;
        private System.Windows.Forms.ComboBox comboBoxSites;
        private System.Windows.Forms.Button boutonRechercherSite;
        private MetroFramework.Controls.MetroButton boutonEnregistrer;
        private System.Windows.Forms.TableLayoutPanel panelTypeSaisie;
        private MetroFramework.Controls.MetroLabel labelTypeSaisie;
        private MetroFramework.Controls.MetroRadioButton rbSaisieParSemaine;
        private MetroFramework.Controls.MetroRadioButton rbSaisieParJour;
    }
}

namespace sime.alimentation.form.caracteristique
{
    partial class HistoriqueCaracteristiqueForm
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
            this.boutonFermer = new MetroFramework.Controls.MetroButton();
            this.panelGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.labelAliment = new MetroFramework.Controls.MetroLabel();
            this.labelCaracteristique = new MetroFramework.Controls.MetroLabel();
            this.labelLibelleAliment = new MetroFramework.Controls.MetroLabel();
            this.labelLibelleCaracteristique = new MetroFramework.Controls.MetroLabel();
            this.labelHistorique = new MetroFramework.Controls.MetroLabel();
            this.olvHistorique = new sime.commun_alimentation.draverex.DRAVEREXObjectListView();
            this.panelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvHistorique)).BeginInit();
            this.SuspendLayout();
            // 
            // boutonFermer
            // 
            this.boutonFermer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.boutonFermer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.boutonFermer.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.boutonFermer.ForeColor = System.Drawing.Color.White;
            this.boutonFermer.Location = new System.Drawing.Point(682, 504);
            this.boutonFermer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.boutonFermer.Name = "boutonFermer";
            this.boutonFermer.Size = new System.Drawing.Size(75, 23);
            this.boutonFermer.TabIndex = 0;
            this.boutonFermer.TabStop = false;
            this.boutonFermer.Text = "Fermer";
            this.boutonFermer.UseCustomBackColor = true;
            this.boutonFermer.UseCustomForeColor = true;
            this.boutonFermer.UseSelectable = true;
            // 
            // panelGeneral
            // 
            this.panelGeneral.ColumnCount = 2;
            this.panelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelGeneral.Controls.Add(this.labelAliment, 0, 0);
            this.panelGeneral.Controls.Add(this.boutonFermer, 1, 3);
            this.panelGeneral.Controls.Add(this.labelCaracteristique, 0, 1);
            this.panelGeneral.Controls.Add(this.labelLibelleAliment, 1, 0);
            this.panelGeneral.Controls.Add(this.labelLibelleCaracteristique, 1, 1);
            this.panelGeneral.Controls.Add(this.labelHistorique, 0, 2);
            this.panelGeneral.Controls.Add(this.olvHistorique, 1, 2);
            this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGeneral.Location = new System.Drawing.Point(20, 60);
            this.panelGeneral.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.RowCount = 4;
            this.panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelGeneral.Size = new System.Drawing.Size(760, 530);
            this.panelGeneral.TabIndex = 0;
            // 
            // labelAliment
            // 
            this.labelAliment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAliment.AutoSize = true;
            this.labelAliment.Location = new System.Drawing.Point(3, 5);
            this.labelAliment.Name = "labelAliment";
            this.labelAliment.Size = new System.Drawing.Size(61, 19);
            this.labelAliment.TabIndex = 0;
            this.labelAliment.Text = "Aliment :";
            // 
            // labelCaracteristique
            // 
            this.labelCaracteristique.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCaracteristique.AutoSize = true;
            this.labelCaracteristique.Location = new System.Drawing.Point(3, 35);
            this.labelCaracteristique.Name = "labelCaracteristique";
            this.labelCaracteristique.Size = new System.Drawing.Size(103, 19);
            this.labelCaracteristique.TabIndex = 0;
            this.labelCaracteristique.Text = "Caractéristique :";
            // 
            // labelLibelleAliment
            // 
            this.labelLibelleAliment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLibelleAliment.AutoSize = true;
            this.labelLibelleAliment.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.labelLibelleAliment.Location = new System.Drawing.Point(112, 5);
            this.labelLibelleAliment.Name = "labelLibelleAliment";
            this.labelLibelleAliment.Size = new System.Drawing.Size(138, 19);
            this.labelLibelleAliment.TabIndex = 0;
            this.labelLibelleAliment.Text = "labelLibelleAliment";
            // 
            // labelLibelleCaracteristique
            // 
            this.labelLibelleCaracteristique.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLibelleCaracteristique.AutoSize = true;
            this.labelLibelleCaracteristique.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.labelLibelleCaracteristique.Location = new System.Drawing.Point(112, 35);
            this.labelLibelleCaracteristique.Name = "labelLibelleCaracteristique";
            this.labelLibelleCaracteristique.Size = new System.Drawing.Size(187, 19);
            this.labelLibelleCaracteristique.TabIndex = 0;
            this.labelLibelleCaracteristique.Text = "labelLibelleCaracteristique";
            // 
            // labelHistorique
            // 
            this.labelHistorique.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHistorique.AutoSize = true;
            this.labelHistorique.Location = new System.Drawing.Point(3, 270);
            this.labelHistorique.Name = "labelHistorique";
            this.labelHistorique.Size = new System.Drawing.Size(75, 19);
            this.labelHistorique.TabIndex = 1;
            this.labelHistorique.Text = "Historique :";
            // 
            // olvHistorique
            // 
            this.olvHistorique.AllowColumnReorder = true;
            this.olvHistorique.AllowDrop = true;
            this.olvHistorique.CellEditUseWholeCell = false;
            this.olvHistorique.CreateurListe = null;
            this.olvHistorique.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvHistorique.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvHistorique.EmptyListMsg = "Aucun élément";
            this.olvHistorique.FullRowSelect = true;
            this.olvHistorique.HeaderWordWrap = true;
            this.olvHistorique.HideSelection = false;
            this.olvHistorique.Location = new System.Drawing.Point(112, 63);
            this.olvHistorique.MenuLabelGroupBy = "Grouper par \'{0}\'";
            this.olvHistorique.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
            this.olvHistorique.MenuLabelSortAscending = "Tri ascendant";
            this.olvHistorique.MenuLabelSortDescending = "Tri descendant";
            this.olvHistorique.MenuLabelTurnOffGroups = "Dégrouper";
            this.olvHistorique.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
            this.olvHistorique.MenuLabelUnsort = "Annuler tri";
            this.olvHistorique.Name = "olvHistorique";
            this.olvHistorique.ShowCommandMenuOnRightClick = true;
            this.olvHistorique.ShowGroups = false;
            this.olvHistorique.ShowItemToolTips = true;
            this.olvHistorique.Size = new System.Drawing.Size(645, 433);
            this.olvHistorique.SortGroupItemsByPrimaryColumn = false;
            this.olvHistorique.TabIndex = 2;
            this.olvHistorique.TintSortColumn = true;
            this.olvHistorique.UseAlternatingBackColors = true;
            this.olvHistorique.UseCompatibleStateImageBehavior = false;
            this.olvHistorique.UseFilterIndicator = true;
            this.olvHistorique.UseFiltering = true;
            this.olvHistorique.UseHotItem = true;
            this.olvHistorique.View = System.Windows.Forms.View.Details;
            // 
            // HistoriqueCaracteristiqueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.ControlBox = false;
            this.Controls.Add(this.panelGeneral);
            this.Name = "HistoriqueCaracteristiqueForm";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 10);
            this.Resizable = false;
            this.Text = "Historique de caractéristique";
            this.panelGeneral.ResumeLayout(false);
            this.panelGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvHistorique)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private MetroFramework.Controls.MetroButton boutonFermer;
        private System.Windows.Forms.TableLayoutPanel panelGeneral;
        private MetroFramework.Controls.MetroLabel labelAliment;
        private MetroFramework.Controls.MetroLabel labelCaracteristique;
        private MetroFramework.Controls.MetroLabel labelLibelleAliment;
        private MetroFramework.Controls.MetroLabel labelLibelleCaracteristique;
        private MetroFramework.Controls.MetroLabel labelHistorique;
        private sime.commun_alimentation.draverex.DRAVEREXObjectListView olvHistorique;
    }
}

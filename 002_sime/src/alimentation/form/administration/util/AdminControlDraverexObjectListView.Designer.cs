namespace sime.alimentation.form.administration.util {
    partial class AdminControlDraverexObjectListView<TypeObjetsAdministres> {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.draverexObjectListView = new sime.commun_alimentation.draverex.DRAVEREXObjectListView();
            ((System.ComponentModel.ISupportInitialize)(this.draverexObjectListView)).BeginInit();
            this.SuspendLayout();
            // 
            // draverexObjectListView
            //
            this.draverexObjectListView.AllowColumnReorder = true;
            this.draverexObjectListView.AllowDrop = true;
            this.draverexObjectListView.CellEditUseWholeCell = false;
            this.draverexObjectListView.CreateurListe = null;
            this.draverexObjectListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.draverexObjectListView.EmptyListMsg = "Aucun élément";
            this.draverexObjectListView.FullRowSelect = true;
            this.draverexObjectListView.HeaderWordWrap = true;
            this.draverexObjectListView.HideSelection = false;
            this.draverexObjectListView.SelectedBackColor = System.Drawing.Color.Empty;
            this.draverexObjectListView.SelectedForeColor = System.Drawing.Color.Empty;
            this.draverexObjectListView.Location = new System.Drawing.Point(0, 0);
            this.draverexObjectListView.MenuLabelGroupBy = "Grouper par '{0}'";
            this.draverexObjectListView.MenuLabelLockGroupingOn = "Bloquer le regroupement sur '{0}'";
            this.draverexObjectListView.MenuLabelSortAscending = "Tri ascendant";
            this.draverexObjectListView.MenuLabelSortDescending = "Tri descendant";
            this.draverexObjectListView.MenuLabelTurnOffGroups = "Dégrouper";
            this.draverexObjectListView.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur '{0}'";
            this.draverexObjectListView.MenuLabelUnsort = "Annuler tri";
            this.draverexObjectListView.Name = "draverexObjectListView";
            this.draverexObjectListView.ShowCommandMenuOnRightClick = true;
            this.draverexObjectListView.ShowGroups = false;
            this.draverexObjectListView.ShowItemToolTips = true;
            this.draverexObjectListView.Size = new System.Drawing.Size(528, 447);
            this.draverexObjectListView.SortGroupItemsByPrimaryColumn = false;
            this.draverexObjectListView.TabIndex = 0;
            this.draverexObjectListView.TintSortColumn = true;
            this.draverexObjectListView.UseAlternatingBackColors = true;
            this.draverexObjectListView.UseCompatibleStateImageBehavior = false;
            this.draverexObjectListView.UseFilterIndicator = true;
            this.draverexObjectListView.UseFiltering = true;
            this.draverexObjectListView.UseHotItem = true;
            this.draverexObjectListView.View = System.Windows.Forms.View.Details;
            this.draverexObjectListView.CellRightClick += new System.EventHandler<BrightIdeasSoftware.CellRightClickEventArgs>(this.draverexObjectListView_CellRightClick);
            this.draverexObjectListView.SelectedIndexChanged += new System.EventHandler(this.draverexObjectListView_SelectedIndexChanged);
            this.draverexObjectListView.DoubleClick += new System.EventHandler(this.draverexObjectListView_DoubleClick);
            // 
            // AdminControlDraverexObjectListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.draverexObjectListView);
            this.Name = "AdminControlDraverexObjectListView";
            this.Size = new System.Drawing.Size(528, 479);
            ((System.ComponentModel.ISupportInitialize)(this.draverexObjectListView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private sime.commun_alimentation.draverex.DRAVEREXObjectListView draverexObjectListView;
    }
}

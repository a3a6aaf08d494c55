namespace sime.commun_alimentation.draverex
{
    public partial class DRAVEREXTvlv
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
            this.panelPrincipal = new System.Windows.Forms.TableLayoutPanel();
            this.panelEntete = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxDateTravail = new System.Windows.Forms.CheckBox();
            this.labelDateTravail = new MetroFramework.Controls.MetroLabel();
            this.dateTimePickerDateTravail = new sime.commun_alimentation.draverex.DRAVEREXDateTimePicker();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.labelRechercher = new MetroFramework.Controls.MetroLabel();
            this.textBoxRecherche = new MetroFramework.Controls.MetroTextBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.treeViewDraverex = new sime.commun_alimentation.draverex.NativeTreeView();
            this.draverexOlv = new sime.commun_alimentation.draverex.DRAVEREXObjectListView();
            this.panelNavigation = new System.Windows.Forms.Panel();
            this.labelFilAriane = new MetroFramework.Controls.MetroLabel();
            this.btnRetour = new System.Windows.Forms.Button();
            this.labelNbElements = new MetroFramework.Controls.MetroLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelPrincipal.SuspendLayout();
            this.panelEntete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.draverexOlv)).BeginInit();
            this.panelNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.ColumnCount = 1;
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPrincipal.Controls.Add(this.panelEntete, 0, 0);
            this.panelPrincipal.Controls.Add(this.splitContainer, 0, 1);
            this.panelPrincipal.Controls.Add(this.labelNbElements, 0, 2);
            this.panelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrincipal.Location = new System.Drawing.Point(20, 60);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.RowCount = 3;
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelPrincipal.Size = new System.Drawing.Size(1060, 690);
            this.panelPrincipal.TabIndex = 0;
            // 
            // panelEntete
            // 
            this.panelEntete.AutoSize = true;
            this.panelEntete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEntete.ColumnCount = 6;
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEntete.Controls.Add(this.checkBoxDateTravail, 0, 0);
            this.panelEntete.Controls.Add(this.labelDateTravail, 1, 0);
            this.panelEntete.Controls.Add(this.dateTimePickerDateTravail, 2, 0);
            this.panelEntete.Controls.Add(this.toolStrip, 3, 0);
            this.panelEntete.Controls.Add(this.labelRechercher, 4, 0);
            this.panelEntete.Controls.Add(this.textBoxRecherche, 5, 0);
            this.panelEntete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEntete.Location = new System.Drawing.Point(0, 0);
            this.panelEntete.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelEntete.Name = "panelEntete";
            this.panelEntete.RowCount = 1;
            this.panelEntete.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelEntete.Size = new System.Drawing.Size(1060, 29);
            this.panelEntete.TabIndex = 0;
            // 
            // checkBoxDateTravail
            // 
            this.checkBoxDateTravail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxDateTravail.AutoSize = true;
            this.checkBoxDateTravail.Checked = true;
            this.checkBoxDateTravail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDateTravail.Location = new System.Drawing.Point(3, 7);
            this.checkBoxDateTravail.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.checkBoxDateTravail.Name = "checkBoxDateTravail";
            this.checkBoxDateTravail.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDateTravail.TabIndex = 0;
            this.toolTip.SetToolTip(this.checkBoxDateTravail, "Utiliser la date de travail");
            this.checkBoxDateTravail.UseVisualStyleBackColor = true;
            this.checkBoxDateTravail.CheckedChanged += new System.EventHandler(this.checkBoxDateTravail_CheckedChanged);
            // 
            // labelDateTravail
            // 
            this.labelDateTravail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelDateTravail.AutoSize = true;
            this.labelDateTravail.Location = new System.Drawing.Point(18, 5);
            this.labelDateTravail.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelDateTravail.Name = "labelDateTravail";
            this.labelDateTravail.Size = new System.Drawing.Size(101, 19);
            this.labelDateTravail.TabIndex = 1;
            this.labelDateTravail.Text = "Date de travail :";
            // 
            // dateTimePickerDateTravail
            // 
            this.dateTimePickerDateTravail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateTimePickerDateTravail.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateTravail.Location = new System.Drawing.Point(125, 4);
            this.dateTimePickerDateTravail.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dateTimePickerDateTravail.Name = "dateTimePickerDateTravail";
            this.dateTimePickerDateTravail.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerDateTravail.TabIndex = 2;
            this.dateTimePickerDateTravail.ValueChanged += new System.EventHandler(this.dateTimePickerDateTravail_ValueChanged);
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.White;
            this.toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Location = new System.Drawing.Point(235, 0);
            // Hauteur des boutons à image 32x32 au-dessus du texte.
            this.toolStrip.MinimumSize = new System.Drawing.Size(0, 55);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(536, 55);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "toolStrip";
            this.toolStrip.Visible = false;
            // 
            // labelRechercher
            // 
            this.labelRechercher.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRechercher.AutoSize = true;
            this.labelRechercher.Location = new System.Drawing.Point(771, 5);
            this.labelRechercher.Name = "labelRechercher";
            this.labelRechercher.Size = new System.Drawing.Size(81, 19);
            this.labelRechercher.TabIndex = 4;
            this.labelRechercher.Text = "Rechercher :";
            // 
            // textBoxRecherche
            // 
            this.textBoxRecherche.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.textBoxRecherche.CustomButton.Visible = false;
            this.textBoxRecherche.Location = new System.Drawing.Point(858, 3);
            this.textBoxRecherche.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.textBoxRecherche.MaxLength = 32767;
            this.textBoxRecherche.Name = "textBoxRecherche";
            this.textBoxRecherche.Size = new System.Drawing.Size(200, 23);
            this.textBoxRecherche.TabIndex = 5;
            this.textBoxRecherche.UseSelectable = true;
            this.textBoxRecherche.TextChanged += new System.EventHandler(this.textBoxRecherche_TextChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 32);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.treeViewDraverex);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel2.Controls.Add(this.draverexOlv);
            this.splitContainer.Panel2.Controls.Add(this.panelNavigation);
            this.splitContainer.Size = new System.Drawing.Size(1060, 633);
            this.splitContainer.SplitterDistance = 330;
            this.splitContainer.TabIndex = 1;
            // 
            // treeViewDraverex
            // 
            this.treeViewDraverex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewDraverex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewDraverex.HideSelection = false;
            this.treeViewDraverex.Location = new System.Drawing.Point(0, 0);
            this.treeViewDraverex.Name = "treeViewDraverex";
            this.treeViewDraverex.ShowLines = false;
            this.treeViewDraverex.Size = new System.Drawing.Size(328, 631);
            this.treeViewDraverex.TabIndex = 0;
            this.treeViewDraverex.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewDraverex_BeforeExpand);
            this.treeViewDraverex.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDraverex_AfterSelect);
            // 
            // draverexOlv
            // 
            this.draverexOlv.AllowColumnReorder = true;
            this.draverexOlv.AllowDrop = true;
            this.draverexOlv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.draverexOlv.CellEditUseWholeCell = false;
            this.draverexOlv.CreateurListe = null;
            this.draverexOlv.Cursor = System.Windows.Forms.Cursors.Default;
            this.draverexOlv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.draverexOlv.EmptyListMsg = "Aucun élément";
            this.draverexOlv.FullRowSelect = true;
            this.draverexOlv.HeaderWordWrap = true;
            this.draverexOlv.HideSelection = false;
            this.draverexOlv.Location = new System.Drawing.Point(0, 30);
            this.draverexOlv.MenuLabelGroupBy = "Grouper par \'{0}\'";
            this.draverexOlv.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
            this.draverexOlv.MenuLabelSortAscending = "Tri ascendant";
            this.draverexOlv.MenuLabelSortDescending = "Tri descendant";
            this.draverexOlv.MenuLabelTurnOffGroups = "Dégrouper";
            this.draverexOlv.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
            this.draverexOlv.MenuLabelUnsort = "Annuler tri";
            this.draverexOlv.Name = "draverexOlv";
            this.draverexOlv.ShowCommandMenuOnRightClick = true;
            this.draverexOlv.ShowGroups = false;
            this.draverexOlv.ShowItemToolTips = true;
            this.draverexOlv.Size = new System.Drawing.Size(724, 601);
            this.draverexOlv.SortGroupItemsByPrimaryColumn = false;
            this.draverexOlv.TabIndex = 1;
            this.draverexOlv.TintSortColumn = true;
            this.draverexOlv.UnfocusedSelectedBackColor = System.Drawing.SystemColors.Highlight;
            this.draverexOlv.UnfocusedSelectedForeColor = System.Drawing.SystemColors.HighlightText;
            this.draverexOlv.UseAlternatingBackColors = true;
            this.draverexOlv.UseCompatibleStateImageBehavior = false;
            this.draverexOlv.UseFilterIndicator = true;
            this.draverexOlv.UseFiltering = true;
            this.draverexOlv.UseHotItem = true;
            this.draverexOlv.View = System.Windows.Forms.View.Details;
            this.draverexOlv.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.draverexOlv_ColumnReordered);
            this.draverexOlv.SelectedIndexChanged += new System.EventHandler(this.draverexOlv_SelectedIndexChanged);
            this.draverexOlv.DoubleClick += new System.EventHandler(this.draverexOlv_DoubleClick);
            // 
            // panelNavigation
            // 
            this.panelNavigation.Controls.Add(this.labelFilAriane);
            this.panelNavigation.Controls.Add(this.btnRetour);
            this.panelNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNavigation.Location = new System.Drawing.Point(0, 0);
            this.panelNavigation.Name = "panelNavigation";
            this.panelNavigation.Padding = new System.Windows.Forms.Padding(2);
            this.panelNavigation.Size = new System.Drawing.Size(724, 30);
            this.panelNavigation.TabIndex = 0;
            // 
            // labelFilAriane
            // 
            this.labelFilAriane.AutoEllipsis = true;
            this.labelFilAriane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFilAriane.Location = new System.Drawing.Point(62, 2);
            this.labelFilAriane.Name = "labelFilAriane";
            this.labelFilAriane.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.labelFilAriane.Size = new System.Drawing.Size(660, 26);
            this.labelFilAriane.TabIndex = 1;
            this.labelFilAriane.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRetour
            // 
            this.btnRetour.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRetour.Enabled = false;
            this.btnRetour.Location = new System.Drawing.Point(2, 2);
            this.btnRetour.Name = "btnRetour";
            this.btnRetour.Size = new System.Drawing.Size(60, 26);
            this.btnRetour.TabIndex = 0;
            this.btnRetour.Text = "< Retour";
            this.toolTip.SetToolTip(this.btnRetour, "Revenir à l\'élément sélectionné précédemment");
            this.btnRetour.UseVisualStyleBackColor = true;
            this.btnRetour.Click += new System.EventHandler(this.btnRetour_Click);
            // 
            // labelNbElements
            // 
            this.labelNbElements.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNbElements.AutoSize = true;
            this.labelNbElements.Location = new System.Drawing.Point(0, 671);
            this.labelNbElements.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.labelNbElements.Name = "labelNbElements";
            this.labelNbElements.Size = new System.Drawing.Size(67, 19);
            this.labelNbElements.TabIndex = 2;
            this.labelNbElements.Text = "0 élément";
            // 
            // DRAVEREXTvlv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 762);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "DRAVEREXTvlv";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 10);
            this.Text = "Fenêtre DRAVEREX";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DRAVEREXTvlv_FormClosed);
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.panelEntete.ResumeLayout(false);
            this.panelEntete.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.draverexOlv)).EndInit();
            this.panelNavigation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel panelPrincipal;
        private System.Windows.Forms.TableLayoutPanel panelEntete;
        private System.Windows.Forms.CheckBox checkBoxDateTravail;
        private MetroFramework.Controls.MetroLabel labelDateTravail;
        private sime.commun_alimentation.draverex.DRAVEREXDateTimePicker dateTimePickerDateTravail;
        private System.Windows.Forms.ToolStrip toolStrip;
        private MetroFramework.Controls.MetroLabel labelRechercher;
        private MetroFramework.Controls.MetroTextBox textBoxRecherche;
        private System.Windows.Forms.SplitContainer splitContainer;
        /// <summary>
        /// Arbre du module.
        /// </summary>
        protected sime.commun_alimentation.draverex.NativeTreeView treeViewDraverex;
        /// <summary>
        /// Liste du module : objets du nœud sélectionné.
        /// </summary>
        protected sime.commun_alimentation.draverex.DRAVEREXObjectListView draverexOlv;
        private System.Windows.Forms.Panel panelNavigation;
        private MetroFramework.Controls.MetroLabel labelFilAriane;
        private System.Windows.Forms.Button btnRetour;
        private MetroFramework.Controls.MetroLabel labelNbElements;
        private System.Windows.Forms.ToolTip toolTip;
    }
}

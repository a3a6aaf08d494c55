namespace draverex
{
    #region Imports

    using System.Windows.Forms;

    #endregion

	partial class DRAVEREXTvlv
    {
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Le conteneur gère un split panel.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;

        /// <summary>
        /// Label du fil ariane.
        /// </summary>
        private System.Windows.Forms.Label filAriane;

        /// <summary>
        /// Statut strip.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStripLV;

        /// <summary>
        /// Représente la liste d'images.
        /// </summary>
        protected ImageList imageListDraverex;

        /// <summary>
        /// Label.
        /// </summary>
        protected ToolStripStatusLabel infosLabel;

        /// <summary>
        /// Treeview.
        /// </summary>
        protected NativeTreeView treeViewDraverex;

        /// <summary>
        /// Status label.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel1;

        /// <summary>
        /// Label tostring.
        /// </summary>
        private ToolStripStatusLabel selectionLabel;

        /// <summary>
        /// Liste d'images.
        /// </summary>
        protected ImageList imageListTV;

        /// <summary>
        /// ListView.
        /// </summary>
        protected DRAVEREXObectListView draverexOlv;

        /// <summary>
        /// Label classique.
        /// </summary>
        private Label label1;

        /// <summary>
        /// Textbox du filtre.
        /// </summary>
        public TextBox textBoxFiltre;

        private Button btnRetour;

		#region Méthodes de génération de code

		/// <summary>
        /// Initializes a new instance of the DRAVEREXTvlv class<br/>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas<br/>
        /// le contenu de cette méthode avec l'éditeur de code.<br/>
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRAVEREXTvlv));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewDraverex = new NativeTreeView();
            this.btnRetour = new System.Windows.Forms.Button();
            this.textBoxFiltre = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.draverexOlv = new DRAVEREXObectListView();
            this.imageListDraverex = new System.Windows.Forms.ImageList(this.components);
            this.filAriane = new System.Windows.Forms.Label();
            this.statusStripLV = new System.Windows.Forms.StatusStrip();
            this.infosLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.selectionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageListTV = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.draverexOlv)).BeginInit();
            this.statusStripLV.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Location = new System.Drawing.Point(0, 33);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewDraverex);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.btnRetour);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxFiltre);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.draverexOlv);
            this.splitContainer1.Size = new System.Drawing.Size(1084, 692);
            this.splitContainer1.SplitterDistance = 431;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeViewDraverex
            // 
            this.treeViewDraverex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewDraverex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewDraverex.Location = new System.Drawing.Point(0, 0);
            this.treeViewDraverex.Name = "treeViewDraverex";
            this.treeViewDraverex.ShowLines = false;
            this.treeViewDraverex.Size = new System.Drawing.Size(429, 690);
            this.treeViewDraverex.TabIndex = 1;
            this.treeViewDraverex.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.on_beforeExpand);
            this.treeViewDraverex.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelect);
            // 
            // btnRetour
            // 
            this.btnRetour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRetour.Enabled = false;
            this.btnRetour.Image = ((System.Drawing.Image)(resources.GetObject("btnRetour.Image")));
            this.btnRetour.Location = new System.Drawing.Point(392, 5);
            this.btnRetour.Name = "btnRetour";
            this.btnRetour.Size = new System.Drawing.Size(35, 28);
            this.btnRetour.TabIndex = 10;
            this.btnRetour.UseVisualStyleBackColor = true;
            this.btnRetour.Click += new System.EventHandler(this.btnRetour_Click);
            // 
            // textBoxFiltre
            // 
            this.textBoxFiltre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFiltre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFiltre.Location = new System.Drawing.Point(508, 10);
            this.textBoxFiltre.Name = "textBoxFiltre";
            this.textBoxFiltre.Size = new System.Drawing.Size(127, 20);
            this.textBoxFiltre.TabIndex = 5;
            this.textBoxFiltre.TextChanged += new System.EventHandler(this.textBoxFiltre_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(433, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Rechercher :";
            // 
            // draverexOlv
            // 
            this.draverexOlv.AllowColumnReorder = true;
            this.draverexOlv.AllowDrop = true;
            this.draverexOlv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.draverexOlv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.draverexOlv.CellEditUseWholeCell = false;
            this.draverexOlv.CreateurListe = null;
            this.draverexOlv.Cursor = System.Windows.Forms.Cursors.Default;
            this.draverexOlv.EmptyListMsg = "Aucun élément";
            this.draverexOlv.FullRowSelect = true;
            this.draverexOlv.HeaderWordWrap = true;
            this.draverexOlv.HideSelection = false;
            this.draverexOlv.IsClearFilter = false;
            this.draverexOlv.Location = new System.Drawing.Point(0, 44);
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
            this.draverexOlv.Size = new System.Drawing.Size(647, 646);
            this.draverexOlv.SortGroupItemsByPrimaryColumn = false;
            this.draverexOlv.TabIndex = 9;
            this.draverexOlv.TintSortColumn = true;
            this.draverexOlv.UseAlternatingBackColors = true;
            this.draverexOlv.UseCompatibleStateImageBehavior = false;
            this.draverexOlv.UseFilterIndicator = true;
            this.draverexOlv.UseFiltering = true;
            this.draverexOlv.UseHotItem = true;
            this.draverexOlv.View = System.Windows.Forms.View.Details;
            this.draverexOlv.CellRightClick += new System.EventHandler<BrightIdeasSoftware.CellRightClickEventArgs>(this.draverexOlv_CellRightClick);
            this.draverexOlv.SelectionChanged += new System.EventHandler(this.draverexOlv_SelectionChanged);
            this.draverexOlv.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.draverexOlv_ColumnReordered);
            this.draverexOlv.DoubleClick += new System.EventHandler(this.draverexOlv_DoubleClick);
            this.draverexOlv.Enter += new System.EventHandler(this.draverexOlv_Enter);
            // 
            // imageListDraverex
            // 
            this.imageListDraverex.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDraverex.ImageStream")));
            this.imageListDraverex.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDraverex.Images.SetKeyName(0, "folder.ico");
            this.imageListDraverex.Images.SetKeyName(1, "UniteInra.ico");
            this.imageListDraverex.Images.SetKeyName(2, "Site.ico");
            // 
            // filAriane
            // 
            this.filAriane.AutoSize = true;
            this.filAriane.Location = new System.Drawing.Point(12, 9);
            this.filAriane.Name = "filAriane";
            this.filAriane.Size = new System.Drawing.Size(44, 13);
            this.filAriane.TabIndex = 4;
            this.filAriane.Text = "filAriane";
            // 
            // statusStripLV
            // 
            this.statusStripLV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusStripLV.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.statusStripLV.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStripLV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infosLabel,
            this.toolStripStatusLabel1,
            this.selectionLabel});
            this.statusStripLV.Location = new System.Drawing.Point(35, 731);
            this.statusStripLV.Name = "statusStripLV";
            this.statusStripLV.Size = new System.Drawing.Size(161, 22);
            this.statusStripLV.SizingGrip = false;
            this.statusStripLV.TabIndex = 7;
            this.statusStripLV.Text = "statusStrip1";
            // 
            // infosLabel
            // 
            this.infosLabel.ActiveLinkColor = System.Drawing.SystemColors.ButtonFace;
            this.infosLabel.BackColor = System.Drawing.SystemColors.Control;
            this.infosLabel.Name = "infosLabel";
            this.infosLabel.Size = new System.Drawing.Size(59, 17);
            this.infosLabel.Text = "0 élément";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(72, 17);
            this.toolStripStatusLabel1.Text = " - Sélection :";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // selectionLabel
            // 
            this.selectionLabel.Name = "selectionLabel";
            this.selectionLabel.Size = new System.Drawing.Size(13, 17);
            this.selectionLabel.Text = "0";
            this.selectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageListTV
            // 
            this.imageListTV.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTV.ImageStream")));
            this.imageListTV.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTV.Images.SetKeyName(0, "folder.ico");
            this.imageListTV.Images.SetKeyName(1, "UniteInra.ico");
            this.imageListTV.Images.SetKeyName(2, "Site.ico");
            // 
            // DRAVEREXTvlv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 762);
            this.Controls.Add(this.statusStripLV);
            this.Controls.Add(this.filAriane);
            this.Controls.Add(this.splitContainer1);
            this.Name = "DRAVEREXTvlv";
            this.Text = "Fenêtre DRAVEREX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DRAVEREXTvlv_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.draverexOlv)).EndInit();
            this.statusStripLV.ResumeLayout(false);
            this.statusStripLV.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}

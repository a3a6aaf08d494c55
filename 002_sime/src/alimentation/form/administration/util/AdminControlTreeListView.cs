/*
 * Administers one type of object shown inside a tree. An injected view supplies the roots, the
 * children, whether a node can expand, descriptions and delete checks. The inherited list-control
 * logic handles selection, create, edit and delete through the overrides here. Subclasses say how
 * an object gets its parent, how to read that parent, and how to open the path down to it.
 */
using BrightIdeasSoftware;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Windows.Forms;

namespace sime.alimentation.form.administration.util
{
    public abstract class AdminControlTreeListView<TypeRacine, TypeArborescence, TypeObjetsAdministres, TypeParent> : AdminControlObjectListView
        where TypeRacine : TypeArborescence
        where TypeArborescence : DRAVEREXBusiness
        where TypeObjetsAdministres : TypeArborescence, new()
        where TypeParent : TypeArborescence
    {
        /// <summary>
        /// The only source of the tree's content; the constructor wires the tree's getters to it.
        /// </summary>
        private IArborescenceAvecSuppressionVue<TypeRacine, TypeArborescence, TypeObjetsAdministres> vue;
        private string labelNouveau;

        public TreeListView TreeListView
        {
            get { return treeListView; }
        }

        public AdminControlTreeListView(IArborescenceAvecSuppressionVue<TypeRacine, TypeArborescence, TypeObjetsAdministres> vue, string labelNouveau)
        {
            // Must run first, because it creates treeListView, which every following line uses.
            InitializeComponent();

            this.vue = vue;
            this.labelNouveau = labelNouveau;
            // Each node is cast to TypeArborescence, so a node of any other type would throw
            // InvalidCastException.
            treeListView.CanExpandGetter = x => this.vue.CanExpand((TypeArborescence)x);
            treeListView.ChildrenGetter = x => this.vue.GetChildren((TypeArborescence)x);
            // The expand and children getters are set before Roots, so the root nodes can be
            // expanded as soon as they appear.
            treeListView.Roots = this.vue.Roots;

            treeListView.SmallImageList = DRAVEREXIconList.ImageList;
            // Hands the tree to the inherited logic as its list, so the generic selection and menu
            // code acts on it.
            ObjectListView = treeListView;
        }

        public override void Init()
        {
            base.Init();
            // The toolbar button and the context-menu entry get the same label, and AutoSize lets
            // the button widen to fit it.
            BoutonNouveau.Text = labelNouveau;
            BoutonNouveau.AutoSize = true;
            ToolStripMenuItemNouveau.Text = labelNouveau;
        }

        protected abstract void SetParent(TypeObjetsAdministres objet);

        protected abstract TypeParent GetParent(TypeObjetsAdministres objet);

        protected abstract void ExpandHierarchie(TypeParent parent);

        private void treeListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            AffichageBoutons();
        }

        private void treeListView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            AfficherMenuContextuel();
        }

        private void treeListView_DoubleClick(object sender, EventArgs e)
        {
            ModifierElement();
        }

        protected override bool IsElementAdministreSelectionne()
        {
            return IsElementSelectionne<TypeObjetsAdministres>();
        }

        protected override DRAVEREXBusiness GetElementAdministreSelectionne()
        {
            return GetElementSelectionne<TypeObjetsAdministres>();
        }

        protected override DRAVEREXBusiness GetNouveau()
        {
            // New objects are made with the parameterless constructor that the new() constraint
            // guarantees. Each one is attached to the selected parent before it is returned.
            TypeObjetsAdministres objet = new TypeObjetsAdministres();
            SetParent(objet);
            return objet;
        }

        protected override bool IsSuppressionPossible(DRAVEREXBusiness objet, out string message)
        {
            // The cast assumes the object is a TypeObjetsAdministres; any other type throws
            // InvalidCastException, as in GetDescription and Supprimer below.
            return vue.IsSuppressionPossible((TypeObjetsAdministres)objet, out message);
        }

        protected override string GetDescription(DRAVEREXBusiness objet)
        {
            return vue.GetDescription((TypeObjetsAdministres)objet);
        }

        protected override void Supprimer(DRAVEREXBusiness objet)
        {
            vue.Supprimer((TypeObjetsAdministres)objet);
        }

        protected override void AfficherMenuContextuel()
        {
            bool isAdmins = IsElementAdministreSelectionne();
            bool isParent = IsElementParentSelectionne();

            // New appears only when a parent is selected; Modify and Delete appear only when an
            // administered object is selected.
            ToolStripMenuItemNouveau.Visible = isParent;
            ToolStripMenuItemModifier.Visible = isAdmins;
            ToolStripMenuItemSupprimer.Visible = isAdmins;

            // The menu is attached to the list at right-click, after its entries have been
            // filtered.
            ObjectListView.ContextMenuStrip = MenuContextuel;
        }

        protected override void Refresh(DRAVEREXBusiness element, bool isNew)
        {
            treeListView.RebuildAll(true);
            TypeParent parent = GetParent((TypeObjetsAdministres)element);
            if (parent == null)
            {
                // An element with no parent sits at the top level, so the roots are read again
                // from the view.
                treeListView.Roots = vue.Roots;
            }
            else
            {
                // Le parent a pu n'avoir aucun fils jusque-là : la vue relit les siens avant le
                // dépliage.
                vue.GetChildren(parent);
                ExpandHierarchie(parent);
            }
            // Selection comes last, after the rebuild and expansion, so that the element's row
            // exists in the tree.
            treeListView.SelectObject(element);
        }

        protected bool IsElementParentSelectionne()
        {
            return IsElementSelectionne<TypeParent>();
        }

        protected TypeParent GetElementParentSelectionne()
        {
            return GetElementSelectionne<TypeParent>();
        }

        #region Liés au Windows Form Designer

        /// <summary>
        /// Holds the designer-created components, which are released together in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeListView = new BrightIdeasSoftware.TreeListView();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeListView)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListView
            // 
            this.treeListView.AllColumns.Add(this.olvColumn1);
            this.treeListView.CellEditUseWholeCell = false;
            this.treeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1});
            this.treeListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListView.EmptyListMsg = "Aucun élément";
            this.treeListView.SelectedBackColor = System.Drawing.Color.Empty;
            this.treeListView.SelectedForeColor = System.Drawing.Color.Empty;
            this.treeListView.Location = new System.Drawing.Point(0, 0);
            this.treeListView.Name = "treeListView";
            this.treeListView.ShowGroups = false;
            this.treeListView.Size = new System.Drawing.Size(528, 447);
            this.treeListView.TabIndex = 0;
            this.treeListView.UseCompatibleStateImageBehavior = false;
            this.treeListView.View = System.Windows.Forms.View.Details;
            this.treeListView.VirtualMode = true;
            this.treeListView.SelectedIndexChanged += new System.EventHandler(this.treeListView_SelectedIndexChanged);
            this.treeListView.CellRightClick += new System.EventHandler<BrightIdeasSoftware.CellRightClickEventArgs>(this.treeListView_CellRightClick);
            this.treeListView.DoubleClick += new System.EventHandler(this.treeListView_DoubleClick);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "ToString";
            this.olvColumn1.ImageAspectName = "Icon";
            this.olvColumn1.Text = "Nom";
            this.olvColumn1.Width = 524;
            // 
            // AdminControlTreeListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeListView);
            this.Name = "AdminControlTreeListView";
            this.Size = new System.Drawing.Size(528, 479);
            ((System.ComponentModel.ISupportInitialize)(this.treeListView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private BrightIdeasSoftware.TreeListView treeListView;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        #endregion
    }
}

namespace draverex
{
    #region Imports

    using BrightIdeasSoftware;

    using MetroFramework.Forms;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// This class is the class mother of all classes DRAVEREXTvlv.<br/>
    /// It provides the mother structure of all these classes DRAVEREXTvlv.<br/>
    /// </summary>
    public partial class DRAVEREXTvlv : Form
    {
        #region Fields, Properties and Indexers

        /// <summary>
        /// Name class.
        /// </summary>
        public const string NAME = "SICPATVLV";

        /// <summary>
        /// Gets or sets a value indicating whether ouvert.
        /// </summary>
        public bool Ouvert
        {
            get
            {
                return this.ouvert;
            }

            set
            {
                this.ouvert = value;
            }
        }

        /// <summary>
        /// TreeView display.
        /// </summary>
        private List<TreeNode> nodesAffiches = new List<TreeNode>();

        /// <summary>
        /// Indicates if fenetre is open or close.
        /// </summary>
        private bool ouvert = true;

        /// <summary>
        /// TreeView selected.
        /// </summary>
        private List<TreeNode> nodesSelectionnes = new List<TreeNode>();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the DRAVEREXTvlv class.<br/>
        /// Appel de la méthodes d'initialisation des composants.<br/>
        /// </summary>
        public DRAVEREXTvlv()
            : base()
        {
            this.InitializeComponent();
            this.treeViewDraverex.ImageList = this.imageListTV;
            this.treeViewDraverex.StateImageList = this.imageListTV;

            this.draverexOlv.AddDecoration(
                new EditingCellBorderDecoration(true));

            this.draverexOlv.SmallImageList = this.imageListDraverex;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Overload AfterSelect event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">S'il faut générer l'évènement.</param>
        protected void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            // Memorize nodes selected for back button.
            TreeNode tn = e.Node;
            // A node that is selected again moves to the end, so back returns to the node shown
            // before it: selecting A, B, C, B leaves [A, C, B].
            this.nodesSelectionnes.Remove(tn);
            this.nodesSelectionnes.Add(tn);
            // The back button needs two entries, one for the current node and one to return to.
            if (this.nodesSelectionnes.Count >= 2)
            {
                this.btnRetour.Enabled = true;
            }

            // The override fills the list first. The count and column widths are then taken from
            // the new content.
            this.afterSelect(sender, e);
            this.infosLabel.Text = string.Format("{0} élément(s)", this.draverexOlv.Items.Count);
            this.draverexOlv.ajusteColonnes();
        }

        /// <summary>
        /// Event after select for treeview.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">S'il faut générer l'évènement, e qui représente l'évènement.</param>
        protected virtual void afterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Overload beforeExpand event.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">S'il faut générer l'évènement, e qui représente l'évènement.</param>
        protected void on_beforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Si la fenetre est ouverte.
            if (this.ouvert)
            {
                // TreeNode à déplier.
                TreeNode tn = e.Node;

                // Ajoute ce TreeNode à la liste des TreeNode afficher.
                this.nodesAffiches.Add(tn);

                // méthode overload qui ne doit pas ajouter à la liste des TreeNode affiches ses descendants directs.
                this.beforeExpand(sender, e);

                // Ajoute au liste des TreeNode affiché ses descendants directs.
                foreach (TreeNode child in tn.Nodes)
                {
                    // The children are read after the override has run, so nodes it creates during
                    // expansion are recorded too. That is why the override must not record them
                    // itself.
                    this.nodesAffiches.Add(child);
                }
            }
        }

        /// <summary>
        /// Add treenode in collection treenode display.
        /// </summary>
        /// <param name="treeNode">TreeNode à ajouter.</param>
        public void MemoriseNodeAffiche(TreeNode treeNode)
        {
            // Nodes recorded here are released along with the expanded ones when the form closes.
            this.nodesAffiches.Add(treeNode);
        }

        /// <summary>
        /// Event before expanding each tree node.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">S'il faut générer l'évènement, e qui représente l'évènement.</param>
        protected virtual void beforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// Met à jour le fil ariane.<br/>
        ///<br/>
        /// En fonction du node selectionné, la méthodes remonte à la racine en stockant les intitulés pour les réafficher dans le bon ordre.<br/>
        /// </summary>
        protected void MiseAJourFilAriane()
        {
            // String du fil ariane.
            StringBuilder sb = new StringBuilder(string.Empty);

            // Le node selectionné.
            TreeNode tnSelected = this.treeViewDraverex.SelectedNode;

            // On ajouter au StringBuilder l'intitulé du TreeNode selectionné.
            sb.Append(tnSelected.Text);

            // Récupère le parent du node selectionné.
            TreeNode tnParent = tnSelected.Parent;

            // Remonte l'arbre, et ajoute les intitulés des parents s'ils existent.
            while (tnParent != null)
            {
                // Each parent is inserted in front, which gives root first, for example "Root >
                // Child > Leaf". The method requires a selected node.
                sb.Insert(0, tnParent.Text + " > ");
                tnParent = tnParent.Parent;
            }

            // Mise à jour du TexteBox avec la string du fil ariane.
            this.filAriane.Text = sb.ToString();
        }

        /// <summary>
        /// Methode when filter changing.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">S'il faut générer l'évènement.</param>
        private void textBoxFiltre_TextChanged(object sender, EventArgs e)
        {
            // Récupère la string du filtre.
            string filterText = this.textBoxFiltre.Text;

            // Prépare le rechercheur de la string :
            TextMatchFilter filter = null;

            // Empty text leaves filter null, which removes the highlighting and the extra filter
            // so every row shows again.
            if (!string.IsNullOrEmpty(filterText))
            {
                // displays only the results containing this word:
                filter = TextMatchFilter.Contains(this.draverexOlv, new[] { filterText });
            }

            // Les filtres :
            if (filter == null)
            {
                this.draverexOlv.DefaultRenderer = null;
            }
            else
            {
                this.draverexOlv.DefaultRenderer = new HighlightTextRenderer(filter);
            }

            // column 0
            var hilightingRenderer = this.draverexOlv.GetColumn(0).Renderer as HighlightTextRenderer;
            // A renderer set on column 0 takes precedence over DefaultRenderer. Its filter is
            // updated separately, or it keeps highlighting the previous text.
            if (hilightingRenderer != null)
            {
                hilightingRenderer.Filter = filter;
            }

            // The count is read after the filter is applied, so it shows only the matching rows.
            this.draverexOlv.AdditionalFilter = filter;

            this.infosLabel.Text = string.Format("{0} élément(s)", this.draverexOlv.Items.Count);
        }

        /// <summary>
        /// Methode when user double clicks.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">S'il faut générer l'évènement.</param>
        private void on_doubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event when user enters listView.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">Objet e.</param>
        private void draverexOlv_Enter(object sender, EventArgs e)
        {
            this.infosLabel.Text = string.Format("{0} élément(s)", this.draverexOlv.Items.Count);
        }

        /// <summary>
        /// Event when SICPATVLV is closing.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">S'il faut générer l'évènement.</param>
        private void DRAVEREXTvlv_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is cleared before Close is called. Close raises FormClosing again, and the
            // second pass then skips the release work instead of repeating it.
            if (this.ouvert)
            {
                // Vue no more open.
                this.ouvert = false;

                // Remove all vue.
                foreach (TreeNode tn in this.nodesAffiches)
                {
                    // Every node recorded on expansion or through MemoriseNodeAffiche is released
                    // here. A node expanded twice is in the list twice, so it is passed more than
                    // once.
                    DraverexController.SUPPR_VUE(tn);
                }

                // Remove module.
                DraverexGestionnaire.REMOVE_MODULE(this.Name);

                // Remove vue.
                DraverexController.SUPPR_VUE(this.draverexOlv);

                // Force closing fenetre.
                this.Close();
            }
        }

        /// <summary>
        /// Event when right button of mouse are clicked.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">S'il faut générer l'évènement.</param>
        private void draverexOlv_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            // The handler acts only when the sender is a DRAVEREXObectListView with a context menu.
            DRAVEREXObectListView olv = sender as DRAVEREXObectListView;

            if (olv != null && olv.ContextMenu != null)
            {
                // No items select.
                if (olv.SelectedObjects.Count == 0)
                {
                    // Hide menu.
                    foreach (MenuItem menuItem in olv.ContextMenu.MenuItems)
                    {
                        menuItem.Visible = false;
                    }
                }

                // Items select.
                if (olv.SelectedObjects.Count > 0 && olv.ContextMenu.MenuItems.Count > 0
                    && !olv.ContextMenu.MenuItems[0].Visible)
                {
                    // Show menu.
                    foreach (MenuItem menuItem in olv.ContextMenu.MenuItems)
                    {
                        menuItem.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Load fenetre.
        /// </summary>
        public virtual void load()
        {
        }

        /// <summary>
        /// Event when listview selection changed.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">Objet e.</param>
        private void draverexOlv_SelectionChanged(object sender, EventArgs e)
        {
            DRAVEREXObectListView olv = sender as DRAVEREXObectListView;

            this.infosLabel.Text = string.Format("{0} élément(s)", this.draverexOlv.Items.Count);
            // The sender is used without a null check, so this handler must only be attached to a
            // DRAVEREXObectListView.
            this.selectionLabel.Text = string.Format("{0}", olv.SelectedItems.Count);
        }

        /// <summary>
        /// Event double click on listview.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void draverexOlv_DoubleClick(object sender, EventArgs e)
        {
            ObjectListView olv = sender as ObjectListView;

            if (olv != null)
            {
                // The tree is searched only when the selected object is a DRAVEREXBusiness.
                DRAVEREXBusiness target = olv.SelectedObject as DRAVEREXBusiness;

                if (target != null)
                {
                    foreach (TreeNode tn in this.treeViewDraverex.Nodes)
                    {
                        this.trouveEtSelectionneTreeNode(tn, target);
                    }
                }
            }
        }

        /// <summary>
        /// Find in treenode the DRAVEREXBusiness object.
        /// </summary>
        /// <param name="tn">Object TreeNode.</param>
        /// <param name="sb">DRAVEREXBusiness.</param>
        private void trouveEtSelectionneTreeNode(TreeNode tn, DRAVEREXBusiness sb)
        {
            // This guard ends the recursion at a null node.
            if (tn == null)
            {
                return;
            }

            DRAVEREXTreeNode sbt = tn as DRAVEREXTreeNode;

            // Return ends only this branch. The loop over the other roots and siblings keeps
            // searching, so the last match in tree order becomes the final selection. Nodes that
            // are not DRAVEREXTreeNode are skipped, but their children are still searched.
            if (sbt != null && sbt.ObjetLie.Equals(sb))
            {
                // Clearing the filter runs textBoxFiltre_TextChanged at once, so the list filled
                // for the new node is not narrowed by the old search text.
                this.textBoxFiltre.Text = string.Empty;
                this.treeViewDraverex.SelectedNode = sbt;
                this.treeViewDraverex.Focus();
                sbt.Expand();
                this.draverexOlv.ResetColumnFiltering();
                return;
            }

            foreach (TreeNode child in tn.Nodes)
            {
                this.trouveEtSelectionneTreeNode(child, sb);
            }
        }

        /// <summary>
        /// Event when click on button back.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void btnRetour_Click(object sender, EventArgs e)
        {
            // The button is enabled only while the history holds at least two nodes, so both
            // Last() calls find an entry.
            TreeNode tnCurrent = this.nodesSelectionnes.Last();
            this.nodesSelectionnes.Remove(tnCurrent);

            // The previous node stays in the list because it becomes current. Setting SelectedNode
            // raises AfterSelect, which moves it to the end, where it already is.
            TreeNode tnPrevious = this.nodesSelectionnes.Last();
            tnPrevious.Expand();
            this.treeViewDraverex.SelectedNode = tnPrevious;
            this.treeViewDraverex.Focus();

            // Back from [A, B, C] leaves [A, B] and keeps the button on. Back again leaves [A] and
            // disables it.
            if (this.nodesSelectionnes.Count <= 1)
            {
                this.btnRetour.Enabled = false;
            }
        }

        /// <summary>
        /// Event when reorder is completed.<br/>
        /// Redéfinition de ce comportement afin de garder la première colonne toujours à l'extrémité gauche.<br/>
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void draverexOlv_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            // Column 0 is pinned. Moving it away, or moving another column onto index 0, is
            // cancelled. A move such as 2 to 3 is allowed.
            if ((e.OldDisplayIndex == 0 && e.NewDisplayIndex > 0) || (e.NewDisplayIndex == 0 && e.OldDisplayIndex > 0))
            {
                e.Cancel = true;
            }
        }

        #endregion
    }
}

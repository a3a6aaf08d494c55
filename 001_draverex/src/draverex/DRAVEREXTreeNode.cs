using System;
using MetroFramework.Forms;
using System.Windows.Forms;
using System.Collections.Generic;
using MetroFramework;
using System.Drawing;

namespace draverex
{
    /// <summary>
    /// Tree entry bound to one business record; setting ObjetLie registers the pair in
    /// DraverexController.LIENS so that controller refreshes reach this node.
    /// </summary>
    abstract public class DRAVEREXTreeNode : TreeNode, IRafraichissable
    {
        public const string NAME = "SICPATREENODE";

        DRAVEREXObectListView listView;

        DRAVEREXBusiness objetLie;

        Type typeFils;

        public Type TypeFils { get { return typeFils; } set { typeFils = value; } }

        public DRAVEREXObectListView ListView { get { return listView; } set { listView = value; } }

        public virtual DRAVEREXBusiness ObjetLie
        {
            get
            {
                return objetLie;
            }
            set
            {
                objetLie = value;
                // A null value throws here, before any link is registered.
                this.Text = objetLie.ToString();
                this.ImageIndex = objetLie.Icon;
                this.SelectedImageIndex = objetLie.Icon;

                // AJOUTE first drops links with the same record and the same Name, so setting
                // ObjetLie again replaces the link instead of adding one. Two nodes that share
                // both Name and record keep only the last link.
                DraverexController.AJOUTE(new LienModelVue(objetLie, this));
            }
        }

        /// <summary>
        /// appel  l'ouverture de la fenetre des proprits de l'objet slectiionn.
        /// 
        /// </summary>
        /// <param name="objetvue">
        /// un objet dui reprsente l'objet  atualiser:
        /// Si l'informatin doit tre rcupre depuis la ListView, objetvue=tableau d'objet slectionns
        /// Si l'informatin doit tre rcupre depuis le TreeView, objetvue=this.objetlie
        /// </param>
        /// <param name="objetARafraichir">
        /// l'lment de la vue qui list cet objet, on le rafrachir. 
        /// Dans un treeview, c'est la mthode refresh qui doi tre appele, dans une liste view aussi
        /// </param>
        abstract public void ouvrirProprietes(Object objetPropriete, IRafraichissable objetARafraichir);

        /// <summary>
        /// resupere l'objet concern par l'appelant, l'appelant peut etre un treenode ou une listview.
        /// de plus il peut tre au second niveau dans un menu de la barre de menu ou du menu contextuel.
        /// le typeAcces doit retourn la provenance: TV or LV.
        /// Cette mthode permet  la fois de recupere l'objet concern mais aussi la nature de l'appelant concern
        /// </summary>
        /// <param name="sender">appelant: Menu, si Menu de premier niveau ou menu de deuxime niveau</param>
        /// <param name="typeAcces">Type d'appelant: TV : treenode; LV : ListView</param>
        /// <returns>objet concern: TreeNode ou Tableau d'objet de la listview</returns>
        public Object getObjetConcerne(Object sender, out string typeAcces)
        {

            Object resultat = null;
            typeAcces = "";

            // Sender must be a MenuItem whose Parent is either the ContextMenu or a MenuItem
            // directly under it. Any deeper nesting throws InvalidCastException.
            MenuItem item = (MenuItem)sender;
            ContextMenu menu = null;
            if (item.Parent is ContextMenu)
            {   //sous menu
                menu = (ContextMenu)item.Parent;
            }
            else
            {
                MenuItem menuItem = (MenuItem)item.Parent;
                menu = (ContextMenu)menuItem.Parent;

            }
            // SourceControl is the control the context menu was opened on, which decides between
            // list and tree.
            Control ctrl = menu.SourceControl;

            if(ctrl is DRAVEREXObectListView)
            {
                //depuis la liste Click droit sur un objet d'une liste
                listView = (DRAVEREXObectListView)ctrl;
                // The list view is also kept in the ListView field. The result here is the
                // selected objects, not ObjetLie.
                resultat = listView.SelectedObjects;
                typeAcces = "LV";
            }
            else
            {
                //depuis le treeView
                resultat = objetLie;
                typeAcces = "TV";
            }
            return resultat;
        }


        public IRafraichissable getObjetAppelant(Object sender)
        {
            IRafraichissable objetAppelant = null;

            // Sender may be the ContextMenu itself, or a first or second level MenuItem.
            ContextMenu menu = sender as ContextMenu;
            if (menu == null)
            {
                MenuItem item = (MenuItem)sender;
                if (item.Parent is ContextMenu)
                {   //sous menu
                    menu = (ContextMenu)item.Parent;
                }
                else
                {
                    MenuItem menuItem = (MenuItem)item.Parent;
                    menu = (ContextMenu)menuItem.Parent;
                }
            }

            Control ctrl = menu.SourceControl;
            if (ctrl is DRAVEREXObectListView)
            {
                //clic droit sur une liste
                objetAppelant = (DRAVEREXObectListView)ctrl;
            }
            else
            {
                //clic droit sur un treeview
                objetAppelant = this;
            }

            return objetAppelant;
        }

        public void refresh(DRAVEREXBusiness objet)
        {
            try
            {
                // Re-setting ObjetLie redraws text and icons and re-registers the link. A null
                // objet throws in the setter, and the exception is discarded here.
                this.ObjetLie = objet;
            }
            catch { }
        }
        public void refreshNew(DRAVEREXBusiness objet)
        {
            try
            {
                //Un objet a t ajout,  ajouter si il est li par cette instance
                if (this.IsExpanded)
                {
                    // A collapsed node is left unchanged.
                    if (this.TypeFils != null)
                    {
                        // No child is added when the child type is DRAVEREXFictifTreeNode.
                        if (this.TypeFils != typeof(DRAVEREXFictifTreeNode))
                        {
                            // TypeFils needs a public parameterless constructor and an ObjetLie
                            // property, because the child is built and bound late.
                            dynamic fils = Activator.CreateInstance(this.TypeFils);                            
                            fils.ObjetLie = objet;
                            // The empty child makes the new node show an expand marker.
                            fils.Nodes.Add("");
                            this.Nodes.Add(fils);
                        }
                    }
                    else
                    {
                        //tous les niveaux sont sur le mme type: DRAVEREXTreeNode
                        // With no child type, collapsing and expanding again re-runs expansion
                        // instead of adding one child. A node without children gets an empty
                        // child first, or it would neither collapse nor run the expansion again.
                        if (this.Nodes.Count == 0) this.Nodes.Add("");
                        this.Collapse();
                        this.Expand();
                    }

                }
            }
            catch { }
        }

        public void refreshDelete(DRAVEREXBusiness objet)
        {
            try
            {
                //Un objet a ete supprime, a retirer s'il est lie a cette instance
                if (this.IsExpanded)
                {
                    if (this.TypeFils != null)
                    {
                        if (this.TypeFils != typeof(DRAVEREXFictifTreeNode))
                        {
                            // The first direct child of this node bound to the record is used.
                            DRAVEREXTreeNode node = null;
                            foreach (TreeNode tn in this.Nodes)
                            {
                                DRAVEREXTreeNode candidat = tn as DRAVEREXTreeNode;
                                if (candidat != null && candidat.ObjetLie != null && candidat.ObjetLie.Equals(objet))
                                {
                                    node = candidat;
                                    break;
                                }
                            }
                            if (node != null)
                            {
                                this.Nodes.Remove(node);
                            }
                        }
                    }
                    else
                    {
                        //tous les niveaux sont sur le mme type: DRAVEREXTreeNode
                        this.Collapse();
                        this.Expand();
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Nodes compare by their records. A node without a record equals only itself (Mono finds a
        /// node's index in its parent through Equals).
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            var draveRexTreeNode = obj as DRAVEREXTreeNode;
            if (draveRexTreeNode == null)
                return false;
            if (this.ObjetLie == null || draveRexTreeNode.ObjetLie == null)
            {
                return false;
            }
            return this.ObjetLie.Equals(draveRexTreeNode.ObjetLie);
        }

        public String getNomObjet()
        {
            // Name is paired with the record as the link key in AJOUTE.
            return this.Name;
        }

    }
}

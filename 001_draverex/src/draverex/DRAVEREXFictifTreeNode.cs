/*
 * A grouping tree node that links a business object to itself through the controller and starts
 * with an empty child so it can be expanded. Its refresh methods respond to changes in linked
 * objects. When the node is open and the change matches its settings, a child is added or removed
 * directly; otherwise the node is collapsed and expanded again. TypeFils must be set after
 * construction for the direct add or remove to happen.
 */
using System;
using System.Windows.Forms;

namespace draverex
{
    public class DRAVEREXFictifTreeNode : System.Windows.Forms.TreeNode, IRafraichissable
    {

        private DRAVEREXObectListView listView;
        private System.Windows.Forms.TreeNode treeNodePere;
        private Type typeFils;
        private Type typeObjetLie;


        /// <summary>
        /// The parent's ObjetLie is the object linked to this node; tol is the exact type whose new
        /// instances refreshNew may add as children.
        /// </summary>
        public DRAVEREXFictifTreeNode(string name, string texte, DRAVEREXTreeNode treeNodePere, Type tol)
        {
            Name = name;
            Text = texte;
            TreeNodePere = treeNodePere;
            DraverexController.AJOUTE(new LienModelVue(treeNodePere.ObjetLie, this));
            typeObjetLie = tol;
            // A blank child makes the tree view show an expand marker before any real children are
            // loaded.
            Nodes.Add("");
        }

        public DRAVEREXFictifTreeNode(string name, string texte, DRAVEREXTreeNode treeNodePere, Type tol, int icone)
        {
            Name = name;
            Text = texte;
            TreeNodePere = treeNodePere;
            DraverexController.AJOUTE(new LienModelVue(treeNodePere.ObjetLie, this));
            typeObjetLie = tol;
            Nodes.Add("");
            ImageIndex = icone;
            SelectedImageIndex = icone;
        }

        /// <summary>
        /// Here the parent is a plain TreeNode with no ObjetLie, so the object to link is passed
        /// separately.
        /// </summary>
        public DRAVEREXFictifTreeNode(string name, string texte, TreeNode treeNodePere, DRAVEREXBusiness draverexBusiness, Type tol)
        {
            Name = name;
            Text = texte;
            TreeNodePere = treeNodePere;
            DraverexController.AJOUTE(new LienModelVue(draverexBusiness, this));
            typeObjetLie = tol;
            Nodes.Add("");
        }


        public TreeNode TreeNodePere
        {
            get
            {
                return treeNodePere;
            }
            set
            {
                treeNodePere = value;
            }
        }

        public Type TypeFils
        {
            get
            {
                return typeFils;
            }

            set
            {
                typeFils = value;
            }
        }

        public DRAVEREXObectListView ListView
        {
            get
            {
                return listView;
            }

            set
            {
                listView = value;
            }
        }

        public void refresh(DRAVEREXBusiness objet)
        {
            Collapse();
            Expand();
        }

        /// <summary>
        /// Acts only while expanded. For example, if typeObjetLie is Client, a new Client gets its
        /// own child node, but a subclass of Client or any other type makes the node collapse and
        /// expand instead. All errors are swallowed.
        /// </summary>
        public void refreshNew(DRAVEREXBusiness objet)
        {
            try
            {
                if (IsExpanded)
                {
                    if (TypeFils != null && objet.GetType() == typeObjetLie)
                    {
                        // TypeFils needs a parameterless constructor and an ObjetLie member; both
                        // are resolved only at run time.
                        dynamic obj = Activator.CreateInstance(TypeFils);
                        obj.ObjetLie = objet;
                        Nodes.Add(obj);
                    }
                    else
                    {
                        Collapse();
                        Expand();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// While expanded and with TypeFils set, the controller's node for objet is removed from
        /// the children and the method returns. If TypeFils is unset or no node is found, the node
        /// collapses and expands instead. Errors are swallowed.
        /// </summary>
        public void refreshDelete(DRAVEREXBusiness objet)
        {
            try
            {
                if (IsExpanded)
                {
                    if (TypeFils != null)
                    {
                        DRAVEREXTreeNode st = DraverexController.getTreeNode(objet);
                        if (st != null)
                        {
                            Nodes.Remove(st);
                            return;
                        }
                    }
                    Collapse();
                    Expand();
                }
            }
            catch { }
        }

        public string getNomObjet()
        {
            return Name;
        }

    }
}

/*
 * Shows one Unite in a tree, labelled with its name and using icon index 1, and stays in step with
 * that unit through DraverexController, which calls refresh, refreshNew and refreshDelete on it.
 * In the tree named LaboTvlv it also has a menu entry that opens a LaboForm for a new laboratory
 * under the unit. What happens to the children on refresh depends on TypeFils. When TypeFils is
 * set, children are added or removed one at a time, unless it is DRAVEREXFictifTreeNode. When it
 * is unset, the node collapses and expands again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using draverex;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.form;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.form;

namespace sime.commun.treeNode {
    class UniteTreeNode : TreeNode, IRafraichissable{
        public const string NAME = "UNITE";

        private Unite unite = null;

        private string tvName;

        public String getNomObjet()
        {
            return Name;
        }

        /// <summary>
        /// Type built for each new child in refreshNew. It needs a parameterless constructor and an
        /// ObjetLie property, because it is created through Activator and filled through dynamic.
        /// </summary>
        public Type TypeFils
        {
            set { typeFils = value; }
            get { return typeFils; }
        }

        public Unite Unite
        {
            // The setter needs a non-null value because it reads Nom, and each assignment
            // registers this node with DraverexController again so the node gets refresh calls for
            // this unit.
            set 
            {
                unite = value;
                this.Text = unite.Nom;
                DraverexController.AJOUTE(new LienModelVue(unite,this));
            }
            get { return unite; }
        }

        private Type typeFils;

        public UniteTreeNode(String tvName)
        {
            this.tvName = tvName;
            this.ImageIndex = 1;
            this.SelectedImageIndex = 1;
            this.Name = NAME;
            // The menu is built only for the tree named LaboTvlv. In any other tree this node has
            // no context menu of its own.
            if (tvName.Equals("LaboTvlv"))
            {
                ContextMenu contextMenu = new ContextMenu();

                MenuItem menuItemOuvriSite = new MenuItem();
                menuItemOuvriSite.Text = "Nouveau Laboratoire";
                menuItemOuvriSite.Click += NouveauLaboAction;
                contextMenu.MenuItems.Add(menuItemOuvriSite);

                ContextMenu = contextMenu;
            }
        }

        private void NouveauLaboAction(object sender, EventArgs e)
        {
            Labo unLabo = new Labo();
            unLabo.Unite = Unite;
            LaboForm nouveauLaboForm = new LaboForm();
            nouveauLaboForm.laboBindingSource.DataSource = unLabo;
            nouveauLaboForm.load();
            // ObjetPere is set after load() and before the modal dialog opens, so it is in place
            // for as long as the form is shown.
            DraverexController.ObjetPere = this.Unite;
            nouveauLaboForm.ShowDialog();
        }

        public void refresh(DRAVEREXBusiness objet)
        {
            // Direct cast: any argument that is not a Unite throws InvalidCastException. Assigning
            // through the property rewrites Text and registers the node again.
            Unite unite = (Unite)objet;
            Unite = unite;
        }

        public void refreshDelete(DRAVEREXBusiness objet)
        {
            if (IsExpanded)
            {
                if (TypeFils != null)
                {
                    if (TypeFils == typeof(DRAVEREXFictifTreeNode))
                        return;
                    // If no node is found for the deleted object, nothing is removed and the
                    // children stay as they are.
                    DRAVEREXTreeNode draverexTreeNode = DraverexController.getTreeNode(objet);
                    if (draverexTreeNode != null)
                    {
                        Nodes.Remove(draverexTreeNode);
                        return;
                    }
                }
                else
                {
                    Collapse();
                    Expand();
                }
            }
        }

        public void refreshNew(DRAVEREXBusiness objet)
        {

            if(IsExpanded)
            {
                if (TypeFils != null)
                {
                    if (TypeFils == typeof(DRAVEREXFictifTreeNode))
                        return;
                    // The new child is built from TypeFils, bound to the created object, and
                    // appended after the existing children.
                    dynamic fils = Activator.CreateInstance(TypeFils);
                    fils.ObjetLie = objet;
                    Nodes.Add(fils);
                }
                else
                {
                    Collapse();
                    Expand();
                }
            }
        }
    }
}

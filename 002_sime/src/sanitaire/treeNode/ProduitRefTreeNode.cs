/*
 * Tree node for a ProduitRef whose context menu opens its properties, deletes it, and copies it.
 * It can also open the flask/box creation form for a new Produit built from the reference. Actions
 * find their target through getObjetConcerne: origin "LV" gives an ArrayList of list-view
 * selections, and any other origin gives the node's own object. Deletion and copy handle the whole
 * selection, while properties and flask creation use only the first selected item.
 */
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using draverex;

namespace sime.sanitaire.treeNode
{
    public class ProduitRefTreeNode : DRAVEREXTreeNode
    {
        /// <summary>
        /// Passes an empty view name; tvName does not affect the menu built here.
        /// </summary>
        public ProduitRefTreeNode() : this("")
        {
        }

        public ProduitRefTreeNode(String tvName) : base()
        {
            this.Name = "PRODUITREF";

            ContextMenu menu = new ContextMenu();

            MenuItem menuItem = new MenuItem();
            menuItem.Text = "Propriétés";
            menuItem.Name = "PROPERTY";
            menuItem.Click += new EventHandler(ProprietesAction);
            menu.MenuItems.Add(menuItem);

            menu.MenuItems.Add("-");

            MenuItem menuItemSup = new MenuItem();
            menuItemSup.Text = "Supprimer";
            menuItemSup.Name = "DELETE";
            menuItemSup.Click += new EventHandler(SupprimerAction);
            menu.MenuItems.Add(menuItemSup);

            menu.MenuItems.Add("-");

            MenuItem menuItemFlacons = new MenuItem();
            menuItemFlacons.Text = "Créer les flacons / boites";
            menuItemFlacons.Name = "TABLEAU";
            menuItemFlacons.Click += new EventHandler(CreerFlaconsAction);
            menu.MenuItems.Add(menuItemFlacons);

            MenuItem MenuItemCopie = new MenuItem();
            MenuItemCopie.Text = "Copier";
            MenuItemCopie.Name = "COPY";
            MenuItemCopie.Click += new EventHandler(CopierProduitAction);
            menu.MenuItems.Add(MenuItemCopie);

            this.ContextMenu = menu;
            // The attached Popup handler has an empty body, so every item stays enabled whatever
            // the selection.
            this.ContextMenu.Popup += new EventHandler(PopupAction);
        }

        private void ProprietesAction(object sender, EventArgs e)
        {
            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);

            if (nomOrigine.Equals("LV"))
            {
                ArrayList list = (ArrayList)objetTreeNode;
                ProduitRef prelev = (ProduitRef)list[0];
                ouvrirProprietes(prelev, ListView);
            }
            else
            {
                ProduitRef prelev = (ProduitRef)objetTreeNode;
                ouvrirProprietes(prelev, this);
            }
        }

        /// <summary>
        /// Several list-view rows get one combined confirmation and are then deleted in turn. A
        /// single row or a tree object gets its own confirmation that names the product. Before
        /// each delete, ObjetPere is set to that reference's Site.
        /// </summary>
        private void SupprimerAction(object sender, EventArgs e)
        {
            ProduitRef produit = null;
            ProduitRefDAO dao = new ProduitRefDAO();

            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);
            if (nomOrigine.Equals("LV"))
            {
                ArrayList list = (ArrayList)objetTreeNode;
                // With more than one row, produit stays null, so the single-item block below is
                // skipped after the loop.
                if (list.Count > 1)
                {
                    DialogResult r = MessageBox.Show("Etes-vous sûr de vouloir supprimer les " + list.Count + " produits de référence sélectionnés  ?",
                                "Suppression Produits de référence",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);

                    if (r == DialogResult.No)
                    {
                        return;
                    }
                    foreach (Object obj in list)
                    {
                        ProduitRef ref1 = (ProduitRef)obj;
                        DraverexController.ObjetPere = ref1.Site;
                        dao.delete(obj);
                    }
                }
                else produit = (ProduitRef)list[0];
            }
            else
            {
                produit = (ProduitRef)objetTreeNode;
            }

            if (produit != null)
            {
                DialogResult r = MessageBox.Show("Etes-vous sûr de vouloir supprimer le produit de référence " + produit.Nom + " ?", "Suppression Produit de référence", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                if (r == DialogResult.No)
                {
                    return;
                }

                DraverexController.ObjetPere = produit.Site;
                dao.delete(produit);
            }
        }

        private void CreerFlaconsAction(object sender, EventArgs e)
        {
            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);
            ProduitRef reference = null;
            if (nomOrigine.Equals("LV"))
            {
                ArrayList list = (ArrayList)objetTreeNode;
                reference = (ProduitRef)list[0];
            }
            else
            {
                reference = (ProduitRef)objetTreeNode;
            }

            // A new Produit is filled from the reference by CopieInfosRef and handed to the form
            // as a one-element list; this method itself calls no DAO.
            Produit produit = new Produit();
            produit.CopieInfosRef(reference);

            ProduitsFlaconsForm form = new ProduitsFlaconsForm();
            form.Produits = new List<Produit>();
            form.Produits.Add(produit);

            form.load();
            form.ShowDialog();
        }

        private void CopierProduitAction(object sender, EventArgs e)
        {
            // Replaces the copy slot with the list of selected references and clears any pending
            // cut object.
            GestionnaireCopie.ObjetACopier = getObjetACopier(sender);
            GestionnaireCopie.ObjetACouper = null;
        }

        /// <summary>
        /// Returns every selected ProduitRef when called from a list view, otherwise a one-element
        /// list holding the node's object.
        /// </summary>
        private List<ProduitRef> getObjetACopier(object sender)
        {
            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);

            List<ProduitRef> objetACopier = new List<ProduitRef>();
            if (nomOrigine.Equals("LV"))
            {
                ArrayList array = (ArrayList)objetTreeNode;
                foreach (ProduitRef produit in array) objetACopier.Add(produit);
            }
            else
            {
                ProduitRef produit = (ProduitRef)objetTreeNode;
                objetACopier.Add(produit);
            }
            return objetACopier;
        }

        /// <summary>
        /// Binds the reference to the form's binding source before load, then shows the form
        /// modally; objetARafraichir is not used.
        /// </summary>
        public override void ouvrirProprietes(object objetConcerne, IRafraichissable objetARafraichir)
        {
            ProduitRef prelev = (ProduitRef)objetConcerne;
            ProduitRefForm form = new ProduitRefForm();
            form.produitRefBindingSource.DataSource = prelev;
            form.load();
            form.ShowDialog();
        }

        private void PopupAction(object sender, EventArgs e)
        {
        }
    }
}

/*
 * Shows one Usr in the tree, labelled with its Role's Libelle and its icon. The context menu opens
 * the role's properties. When Gestionnaire.isSuper or isResponsableElevage holds, it also offers
 * deleting and copying roles. Every menu action first reads the menu's SourceControl: from an
 * ObjectListView it works on the selected rows, and from anything else it works on this node's own
 * Usr. Copy stores a List<Usr> in GestionnaireCopie for a later paste. Delete sets
 * DraverexController.ObjetPere before calling UsrDAO. Refresh calls from DraverexController update
 * the label or collapse and expand the node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrightIdeasSoftware;
using draverex;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.form;
using sime.commun.helper;

namespace sime.commun.treeNode {
    class UsrTreeNode : TreeNode, IRafraichissable{
        public const string NAME = "USR_TN";

        private Usr usr = null;

        /// <summary>
        /// Needs a non-null Usr with a non-null Role. Each assignment rewrites label and icon and
        /// registers the node with DraverexController again.
        /// </summary>
        public Usr Usr
        {
            set 
            { 
                 usr = value;
                 Text = usr.Role.Libelle;
                 ImageIndex = usr.Icon;
                 SelectedImageIndex = usr.Icon;
             	 DraverexController.AJOUTE(new LienModelVue(usr,this));
            }
            get { return usr; }
        }

        public UsrTreeNode()
        {
            Name = NAME;

            ContextMenu contextMenu = new ContextMenu();

            MenuItem menuItemPropriete = new MenuItem();
            menuItemPropriete.Text = "Propriétés";
            menuItemPropriete.Click += ProprieteRoleAction;
            contextMenu.MenuItems.Add(menuItemPropriete);

            // The rights are checked once, when the node is built, so the delete and copy entries
            // reflect the user logged in at that moment.
            if (Gestionnaire.isSuper() || Gestionnaire.isResponsableElevage())
            {
                contextMenu.MenuItems.Add("-");

                MenuItem menuItemSupprimerRole = new MenuItem();
                menuItemSupprimerRole.Text = "Supprimer Rôle";
                menuItemSupprimerRole.Click += SupprimerUsrAction;
                contextMenu.MenuItems.Add(menuItemSupprimerRole);

                contextMenu.MenuItems.Add("-");

                MenuItem menuItemCopier = new MenuItem();
                menuItemCopier.Text = "Copier";
                menuItemCopier.Click += CopierUsrAction;
                contextMenu.MenuItems.Add(menuItemCopier);
            }

            ContextMenu = contextMenu;
        }
        private void ProprieteRoleAction(Object sender, EventArgs e)
        {

            // The sender is an item of this node's ContextMenu. SourceControl tells whether the
            // menu was opened on a list or on the tree.
            MenuItem m = (MenuItem)sender;
            ContextMenu cm = (ContextMenu)m.Parent;
            Control c = cm.SourceControl;
           
            if (c is ObjectListView)
            {
                ObjectListView objectListView = (ObjectListView) c;

                int nbSelected = objectListView.SelectedItems.Count;

                // With zero rows or several rows selected, no form opens.
                if (nbSelected == 1)
                {
                    Usr unUsr = (Usr)objectListView.SelectedObjects[0];

                    OuvrirUsrForm(unUsr);
                }
            }
            else
            {
                OuvrirUsrForm(usr);
            }

        }

        public void OuvrirUsrForm(Usr pUsr)
        {
            UsrForm usrForm = new UsrForm();
            usrForm.Usr = pUsr;

            // Without super rights or responsibility for the Usr's site, every top-level control
            // of the form is disabled, so the dialog can only be viewed.
            if (!Gestionnaire.isSuper() && !Gestionnaire.isResponsableSurCeSite(pUsr.Site))
            {
                foreach (Control child in usrForm.Controls)
                {
                    child.Enabled = false;
                }
            }
            usrForm.ShowDialog();
        }

        private void SupprimerUsrAction(object sender, EventArgs e)
        {
            UsrDAO usrDao = new UsrDAO();

            MenuItem m = (MenuItem)sender;
            ContextMenu cm = (ContextMenu)m.Parent;
            Control c = cm.SourceControl;

            if (c is ObjectListView)
            {
                ObjectListView objectListView = (ObjectListView) c;
                int nbSelected = objectListView.SelectedObjects.Count;

                DialogResult dr;
                // One selected row gets a message naming its role. Any other count, zero included,
                // gets the plural message; for example, 3 rows give "supprimer les 3 rôles
                // sélectionnés".
                if (nbSelected == 1)
                {
                    Usr unUsr = (Usr) objectListView.SelectedObjects[0];

                    dr = MessageBox.Show("Etes-vous sûr de vouloir supprimer le rôle " + unUsr.Role.Libelle + " ?", "Suppression rôle",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    dr = MessageBox.Show("Etes-vous sûr de vouloir supprimer les " + nbSelected + " rôles sélectionnés  ?", "Suppression rôle",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                }

                foreach (Usr unUsr in objectListView.SelectedObjects)  //supprimer 
                {
                    // ObjetPere defaults to the role's user. When the query finds a single Usr for
                    // this user and site, the site becomes ObjetPere instead. It is set again for
                    // each row, before each delete.
                    DraverexController.ObjetPere = unUsr.Utilisateur;
                    List<Usr> listeUsr = usrDao.getUsrByUtilisateurEtSite(unUsr.Utilisateur, unUsr.Site);
                    if (listeUsr.Count == 1)
                        DraverexController.ObjetPere = unUsr.Site;

                    usrDao.delete(unUsr);
                }


            }
            else
            {
                DialogResult dr = MessageBox.Show("Etes-vous sûr de vouloir supprimer le rôle " + usr.Role.Libelle + " ?", "Suppression rôle",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No)
                {
                    return;
                }

                // Same choice of ObjetPere as for list rows, applied to this node's own Usr.
                DraverexController.ObjetPere = usr.Utilisateur;
                List<Usr> listeUsr = usrDao.getUsrByUtilisateurEtSite(usr.Utilisateur, usr.Site);
                if (listeUsr.Count == 1)
                    DraverexController.ObjetPere = usr.Site;
                usrDao.delete(usr);

            }
        }

        private void CopierUsrAction(object sender, EventArgs e)
        {
            // One role opened from the tree is still stored as a list, because CollerRoleAction in
            // UtilisateurTreeNode only pastes a List<Usr>.
            List<Usr> lstUsr = new List<Usr>();

            MenuItem m = (MenuItem)sender;
            ContextMenu cm = (ContextMenu)m.Parent;
            Control c = cm.SourceControl;

            if (c is ObjectListView)
            {
                ObjectListView objectListView = (ObjectListView) c;
                foreach (Usr unUsr in objectListView.SelectedObjects)
                {
                    lstUsr.Add(unUsr);
                }
            }
            else
            {
                lstUsr.Add(usr);
            }

            // Replaces whatever was stored before. An empty selection stores an empty list.
            GestionnaireCopie.ObjetACopier = lstUsr;
        }

        public void refresh(DRAVEREXBusiness objet)
        {
            // Any argument that is not a Usr is ignored rather than cast.
            Usr paramUsr = objet as Usr;
            if (paramUsr != null)
                Usr = paramUsr;

        }

        /// <summary>
        /// The argument is not used. A collapsed node is left as it is.
        /// </summary>
        public void refreshNew(DRAVEREXBusiness objet)
        {
        	if(IsExpanded)
            {
                // on ferme et on ouvre pour rafraichir
                Collapse();
                Expand();
            }
        }

        /// <summary>
        /// Works like refreshNew. The deleted object is not looked up.
        /// </summary>
        public void refreshDelete(DRAVEREXBusiness objet)
        {
        	if(IsExpanded)
            {
                // on ferme et on ouvre pour rafraichir
                Collapse();
                Expand();
            }
        }

        public String getNomObjet()
        {
            return Name;
        }
    }
}

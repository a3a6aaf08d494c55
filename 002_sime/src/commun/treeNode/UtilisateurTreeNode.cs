/*
 * Shows one Utilisateur under a SiteTreeNode, labelled with last name and first name and using the
 * user's icon. The context menu opens the user's properties. When Gestionnaire.isSuper or
 * isResponsableElevage holds, it also deletes the user, creates a role, copies roles and pastes
 * them. Each action first calls getUserEtSiteConcerne to learn which users and which site it
 * applies to: either the selected rows of a DRAVEREXObectListView with that list's site, or this
 * node's user with its parent's site. Copy and paste share GestionnaireCopie.ObjetACopier with
 * UsrTreeNode as a List<Usr>. Delete removes the user's Usr rows on the site, then the user, in
 * one NHibernate transaction.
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
using NHibernate.Linq;

namespace sime.commun.treeNode {
    class UtilisateurTreeNode : TreeNode, IRafraichissable{
        public const string NAME = "UTILISATEUR_TN";

        private Utilisateur utilisateur = null;

        /// <summary>
        /// Needs a non-null user. Each assignment rewrites label and icon and registers the node
        /// with DraverexController again.
        /// </summary>
        public Utilisateur Utilisateur
        {
            set 
            { 
                 utilisateur = value;
                 Text = utilisateur.Nom + " " + utilisateur.Prenom;
                 ImageIndex = utilisateur.Icon;
                 SelectedImageIndex = utilisateur.Icon;
            	 DraverexController.AJOUTE(new LienModelVue(utilisateur,this));
            }
            get { return utilisateur; }
        }

        public UtilisateurTreeNode()
        {
            Name = NAME;

            ContextMenu contextMenu = new ContextMenu();

            MenuItem menuItemOuvrirUser = new MenuItem();
            menuItemOuvrirUser.Text = "Propriétés";
            menuItemOuvrirUser.Click += OuvrirUserAction;
            contextMenu.MenuItems.Add(menuItemOuvrirUser);

            // The rights are checked once, at construction, for the user logged in at that moment.
            if (Gestionnaire.isSuper() || Gestionnaire.isResponsableElevage())
            {
                contextMenu.MenuItems.Add("-");

                MenuItem menuItemSupprimerUser = new MenuItem();
                menuItemSupprimerUser.Text = "Supprimer Utilisateur";
                menuItemSupprimerUser.Click += SupprimerUserAction;
                contextMenu.MenuItems.Add(menuItemSupprimerUser);

                contextMenu.MenuItems.Add("-");

                MenuItem menuItemNouveauRole = new MenuItem();
                menuItemNouveauRole.Text = "Nouveau rôle";
                menuItemNouveauRole.Click += NouveauRoleAction;
                contextMenu.MenuItems.Add(menuItemNouveauRole);

                contextMenu.MenuItems.Add("-");

                MenuItem menuItemCopier = new MenuItem();
                menuItemCopier.Text = "Copier";
                menuItemCopier.Click += CopierUserAction;
                contextMenu.MenuItems.Add(menuItemCopier);

                MenuItem menuItemColler = new MenuItem();
                menuItemColler.Text = "Coller";
                menuItemColler.Click += CollerRoleAction;
                contextMenu.MenuItems.Add(menuItemColler);
            }
            ContextMenu = contextMenu;
        }

        private void SupprimerUserAction(object sender, EventArgs e)
        {
            List<Utilisateur> lstUtilisateur;
            Site site;
            string typeAcces;

            getUserEtSiteConcerne(sender, out lstUtilisateur, out site, out typeAcces);

            // On the tree this is the node's own user; from a list it is the first selected row.
            // An empty list selection makes this index throw ArgumentOutOfRangeException.
            Utilisateur unUtilisateur = lstUtilisateur[0];


            DialogResult dr = MessageBox.Show("Etes-vous sûr de vouloir supprimer l'utilisateur " + unUtilisateur.Nom + " " + unUtilisateur.Prenom + " ?", "Suppression utilisateur",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No)
            {
                return;
            }

            UsrDAO usrDao = new UsrDAO();

            // suppression de la liste des usr et de l'utilisateur

            var session = usrDao.GetSession();
            // The Usr deletions and the user deletion share one transaction on the session from
            // UsrDAO. If the commit fails, the disposed transaction is not committed, so none of
            // the deletions is kept.
            session.BeginTransaction();


            // Only the user's Usr rows on this site are deleted here.
            List<Usr> lstUsr = usrDao.getUsrByUtilisateurEtSite(unUtilisateur, site);
            foreach (Usr unUsr in lstUsr)
            {
                session.Delete(unUsr);
            }

            // The site is ObjetPere before the commit, so it is in place when refreshDelete runs.
            DraverexController.ObjetPere = site;
            UtilisateurDAO userDao = new UtilisateurDAO();
            // Flush sends the Usr deletes to the database inside the transaction. Clear then
            // detaches every loaded entity before the user itself is passed to Delete.
            session.Flush();
            
            session.Clear(); 
            session.Delete(unUtilisateur); 

            try
            {
                // Any exception at commit, whatever its cause, shows the "used elsewhere" message.
                // The tree is updated only after a successful commit.
                session.Transaction.Commit();
                // The site's link is held by the node that showed the site last, maybe in another module: this module's node takes it back.
                ((SiteTreeNode)Parent).Site = site;
                DraverexController.refreshDelete(unUtilisateur);
            }
            catch 
            {
                MessageBox.Show("L'utilisateur est utilisé ailleurs (autre élevage, pharmacie, ...).\nIl ne peut donc pas être supprimé.",
                    "Suppression impossible", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on both paths, so no entity deleted or loaded here stays attached to the
                // session.
                session.Transaction.Dispose();
                session.Clear();
            }
           
        }

        private void OuvrirUserAction(object sender, EventArgs e)
        {
            List<Utilisateur> lstUtilisateur;
            Site site;
            string typeAcces;

            getUserEtSiteConcerne(sender, out lstUtilisateur, out site, out typeAcces); 

            // On the tree this is the node's own user; from a list it is the first selected row.
            OuvrirUtilisateurForm(lstUtilisateur[0], site);
        }

        public void OuvrirUtilisateurForm(Utilisateur user, Site site)
        {
            UtilisateurForm utilisateurForm = new UtilisateurForm();

            // The form gets this node's parent, the site node, as the node to refresh.
            utilisateurForm.TreeNodeARafraichir = this.Parent;
            utilisateurForm.Utilisateur = user;
            utilisateurForm.SitePere = site;
            // Called after user and site are set, and before controls are disabled below.
            utilisateurForm.initialiseComposants();

            // Without super rights or responsibility for the site, users opening their own record
            // have only tabPage2's controls disabled. For anyone else, every top-level control of
            // the form is disabled.
            if (!Gestionnaire.isSuper() && !Gestionnaire.isResponsableSurCeSite(site))
            {
                if (Gestionnaire.UtilisateurConnecte.Equals(user))
                {
                    foreach (Control child in utilisateurForm.tabPage2.Controls)
                    {
                        child.Enabled = false;
                    }
                }
                else
                {
                    foreach (Control child in utilisateurForm.Controls)
                    {
                        child.Enabled = false;
                    }
                }
                
            }
            utilisateurForm.ShowDialog();
        }

        private void NouveauRoleAction(object sender, EventArgs e)
        {
            List<Utilisateur> lstUtilisateur;
            Site site;
            string typeAcces;

            getUserEtSiteConcerne(sender, out lstUtilisateur, out site, out typeAcces); 

            // The new Usr has a site and a user but no role. The user is ObjetPere while UsrForm
            // is open.
            Usr newUsr = new Usr();
            newUsr.Site = site;
            newUsr.Utilisateur = lstUtilisateur[0];

            DraverexController.ObjetPere = lstUtilisateur[0];
            UsrForm usrForm = new UsrForm();
            usrForm.Usr = newUsr;
            usrForm.ShowDialog();
        }

        private void CollerRoleAction(object sender, EventArgs e)
        {
            List<Utilisateur> lstUtilisateur;
            Site site;
            string typeAcces;

            getUserEtSiteConcerne(sender, out lstUtilisateur, out site, out typeAcces);

            Object objACopier = GestionnaireCopie.ObjetACopier;
            // Pastes only when the stored object is a List<Usr>, the shape both copy actions
            // store. Null or any other object is ignored.
            if (objACopier != null && objACopier is List<Usr>)
            {
                List<Usr> lstUsrACopier = (List<Usr>)objACopier;

                // Each copied Usr gives a new Usr that keeps only its Role, bound to the target
                // user and site. For example, two copied roles pasted on another user save two new
                // Usr for that user. ObjetPere is set before every save.
                foreach (Usr unUsr in lstUsrACopier)
                {
                    Usr newUsr = new Usr();
                    newUsr.Site = site;
                    newUsr.Utilisateur = lstUtilisateur[0];
                    newUsr.Role = unUsr.Role;

                    UsrDAO usrDao = new UsrDAO();
                    DraverexController.ObjetPere = lstUtilisateur[0];
                    usrDao.save(newUsr);
                }
            }

        }

        private void CopierUserAction(object sender, EventArgs e)
        {
            List<Utilisateur> lstUtilisateur;
            Site site;
            string typeAcces;

            getUserEtSiteConcerne(sender, out lstUtilisateur, out site, out typeAcces); 

            UsrDAO usrDao = new UsrDAO();
            List<Usr> lstUsrACopier = new List<Usr>();
            // From a list, the roles of every selected user on the list's site are gathered into
            // one list. On the tree, only this node's user is used.
            foreach (Utilisateur unUser in lstUtilisateur)
            {
                List<Usr> lstUsr = usrDao.getUsrByUtilisateurEtSite(unUser, site);
                lstUsrACopier.AddRange(lstUsr);
            }

            GestionnaireCopie.ObjetACopier = lstUsrACopier;
        }

        //va chercher les utilisateurs sur lesquels on a demandé l'action, le site de ces utilisateurs et le type d'objet concerné
        private void getUserEtSiteConcerne(Object sender, out List<Utilisateur> usersConcerne, out Site siteConcerne, out string typeAcces)
        {
            // Defaults: when a list has no selection, the user list stays empty and typeAcces
            // stays empty, but the site is still read from the list.
            usersConcerne = new List<Utilisateur>();
            siteConcerne = null;
            typeAcces = "";

            MenuItem m = (MenuItem)sender;

            ContextMenu cm = (ContextMenu)m.Parent;
            Control c = cm.SourceControl;

            // Only DRAVEREXObectListView is handled as a list. In the list, the site comes from
            // CreateurListe and typeAcces is "LV". Any other source control, the tree included,
            // counts as the tree, where this node's parent must be a SiteTreeNode.
            if (c is DRAVEREXObectListView)
            {
                DRAVEREXObectListView draverexObjectListView = (DRAVEREXObectListView) c;
                // Throws InvalidCastException if the list's CreateurListe is not a Site.
                siteConcerne = (Site) draverexObjectListView.CreateurListe;

                foreach (Utilisateur unUser in draverexObjectListView.SelectedObjects)
                {
                    usersConcerne.Add(unUser);
                    typeAcces = "LV";
                }
            }
            else
            {
                // The cast throws if this node's parent is not a SiteTreeNode.
                SiteTreeNode siteTreeNode = (SiteTreeNode)this.Parent;
                siteConcerne = siteTreeNode.Site;

                usersConcerne.Add(utilisateur);
                typeAcces = "TV";

            }
            
            
        }

        public void refresh(DRAVEREXBusiness objet)
        {
            // Any argument that is not a Utilisateur is ignored rather than cast.
            Utilisateur paramUtilisateur = objet as Utilisateur;
            if (paramUtilisateur != null)
                Utilisateur = paramUtilisateur;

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

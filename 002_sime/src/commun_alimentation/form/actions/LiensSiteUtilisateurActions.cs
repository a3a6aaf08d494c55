using System;
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao;
using sime.commun_alimentation.form.menus;
using sime.commun_alimentation.draverex;
using sime.commun.helper;
using System.Windows.Forms;

namespace sime.commun_alimentation.form.actions
{

    /// <summary>
    /// Méthodes d'accès aux liens site - utilisateur, du sôté ergonomie/fenêtrage
    /// </summary>
    public class LiensSiteUtilisateurActions : AbstractActionsSurObjets<LienSiteUtilisateur>
    {
        /// <summary>
        /// Retourne le libellé des liens site-utilisateur ('utilisateur')
        /// </summary>
        protected override string LibelleObjet
        {
            get { return "utilisateur"; }
        }

        /// <summary>
        /// Indique que le libellé des liens site-utilisateur est 'utilisateur', ie un nom masculin
        /// </summary>
        protected override bool IsLibelleObjetMasculin
        {
            get { return true; }
        }


        /// <summary>
        /// Constructeur des actions sur les liens site-utilisateur
        /// </summary>
        /// <param name="fenetreExecution">Fenêtre d'exécution de ces actions</param>
        /// <param name="conteneurObjets">Conteneur des liens site-utilisateur concernés</param>
        /// <param name="getLiensSiteUtilisateurSelectionnes">Méthode retournant les liens site-utilisateur sélectionnés</param>
        public LiensSiteUtilisateurActions(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<LienSiteUtilisateur>> getLiensSiteUtilisateurSelectionnes) : base(fenetreExecution, conteneurObjets, getLiensSiteUtilisateurSelectionnes)
        {
        }

        /// <summary>
        /// Ouvre l'utilisateur donné
        /// </summary>
        /// <param name="lienSiteUtilisateur">Lien site-utilisateur</param> 
        public static void OuvrirUtilisateur(LienSiteUtilisateur lienSiteUtilisateur)
        {
            // Création et exécution de la nouvelle fenêtre
            var utilisateurForm = new UtilisateurForm { MdiParent = Form.ActiveForm, Utilisateur = lienSiteUtilisateur.Utilisateur, SitePere = lienSiteUtilisateur.Site };
            // Controls must exist before the Enabled loops below walk tabPage2 and the form's
            // Controls, so initialisation has to precede them.
            utilisateurForm.initialiseComposants();
            // A farm manager of the link's site keeps every control enabled; the connected user
            // viewing himself only loses the tabPage2 controls; anyone else gets a fully disabled
            // form.
            if (Gestionnaire.IsResponsableElevage(lienSiteUtilisateur.Site))
            {
                // il a tout les droits

            }
            // Gestion de l'activivité des différents éléments
            else if (Gestionnaire.UtilisateurConnecteAlimentation.Equals(lienSiteUtilisateur.Utilisateur))
                foreach (Control ctrl in utilisateurForm.tabPage2.Controls)
                    ctrl.Enabled = false;
            else
                foreach (Control ctrl in utilisateurForm.Controls)
                    ctrl.Enabled = false;


            // The form is shown non-modally as an MDI child of whichever form is active at call
            // time; if no form is active, MdiParent is set to null.
            utilisateurForm.Show();
        }

        /// <summary>
        /// Ouvre les utilisateurs sélectionnés dans la liste
        /// </summary>
        public void OuvrirUtilisateur()
        {
            // Passing false is one of the flags of the base single-object runner; the same value
            // is used by every single-object action of this class.
            ExecutionActionSurUnObjet(OuvrirUtilisateurAction, false);
        }

        /// <summary>
        /// Supprime les utilisateurs sélectionnés
        /// </summary>
        public void SupprimerUtilisateur()
        {
            ExecutionActionSurUnObjet(SupprimerUtilisateurAction, false);
        }

        /// <summary>
        /// Ajouter un rôle aux utilisateur sélectionnés
        /// </summary> 
        public void NouveauRole()
        {
            ExecutionActionSurUnObjet(NouveauRoleAction, false);
        }

        /// <summary>
        /// Copie les utilisateurs sélectionnés dans la liste
        /// </summary>
        public void CopierUtilisateurs()
        {
            ExecutionActionSurListeObjets(CopierUtilisateursAction);
        }

        /// <summary>
        /// Colle les utilisateurs copiés
        /// </summary>
        public void CollerAffectations()
        {
            ExecutionActionSurUnObjet(CollerAffectationsAction, false);
        }


        /// <summary>
        /// Contient l'action sur un unique objet <see cref="OuvrirUtilisateur()"/>
        /// </summary>
        /// <param name="lienSiteUtilisateur">Lien site-utilisateur</param>
        private void OuvrirUtilisateurAction(LienSiteUtilisateur lienSiteUtilisateur)
        {
            OuvrirUtilisateur(lienSiteUtilisateur);
        }

        /// <summary>
        /// Contient l'action sur un unique objet <see cref="SupprimerUtilisateur()"/>
        /// </summary>
        /// <param name="lienSiteUtilisateur">Lien site-utilisateur</param>
        private void SupprimerUtilisateurAction(LienSiteUtilisateur lienSiteUtilisateur)
        {    
            // Nothing is deleted unless the user answers Yes; any other result leaves the session
            // untouched.
            DialogResult result = MessageBox.Show(String.Format("Etes-vous sûr de vouloir supprimer l'utilisateur {0} ?", lienSiteUtilisateur.Utilisateur.ToString()),
                                  "Suppression utilisateur",
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                UsrDAO usrDAO = new UsrDAO();
                var session = usrDAO.GetSession();
                // Role rows and the user are deleted in one transaction so that a failed commit
                // leaves neither removed.
                session.BeginTransaction();

                //supprimer les franchises (usr_alimentation)
                List<Usr_Alimentation> usrs = usrDAO.getUsrByUtilisateurEtSite(lienSiteUtilisateur.Utilisateur, lienSiteUtilisateur.Site);
                // Role rows for this user and site are deleted before the user itself, inside the
                // same transaction.
                foreach (Usr_Alimentation usr in usrs)
                {
                    session.Delete(usr);
                }

                // Cela permet de modifier les ObjetPere des fenêtres filles au moment de la destruction de l'utilisateur
                DraverexController.ObjetPere = lienSiteUtilisateur.Site;

                // This instance is never used below; the delete goes through the session obtained
                // from UsrDAO.
                UtilisateurDAO userDAO = new UtilisateurDAO();
                session.Delete(lienSiteUtilisateur.Utilisateur);

                // A commit failure is taken to mean the user is still referenced elsewhere; any
                // exception here shows the same message and the deletion is abandoned.
                try
                {
                    session.Transaction.Commit();
                    // The views are refreshed only after a successful commit, so a failed delete
                    // leaves the lists unchanged.
                    DraverexController.refreshDelete(lienSiteUtilisateur);
                }
                catch
                {
                    MessageBox.Show("L'utilisateur est utilisé ailleurs (autre élevage, pharmacie, ...).\n"+
                                    "Il ne peut donc pas être supprimé.", 
                                    "Suppression impossible", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                }
                finally
                {
                    // The transaction is disposed and the session cleared on both paths, so
                    // entities marked for deletion do not linger in the session for later flushes.
                    session.Transaction.Dispose();
                    session.Clear();
                }
            }
        }

        /// <summary>
        /// Contient l'action sur un unique objet <see cref="NouveauRole()"/>
        /// </summary>
        /// <param name="lienSiteUtilisateur">Lien site-utilisateur</param> 
        private void NouveauRoleAction(LienSiteUtilisateur lienSiteUtilisateur)
        {
            // The new role starts pre-filled with the link's site and user; its Role is left for
            // the user to choose in UsrForm.
            Usr_Alimentation usr = new Usr_Alimentation
            {
                Site = lienSiteUtilisateur.Site,
                Utilisateur = lienSiteUtilisateur.Utilisateur
            };
            // ObjetPere is set to the link, not the site, so the form refers back to this user
            // link when it refreshes.
            DraverexController.ObjetPere = lienSiteUtilisateur;
            UsrForm usrForm = new UsrForm { MdiParent = Form.ActiveForm, Usr = usr };
            usrForm.Show();
        }

        /// <summary>
        /// Contient l'action sur un unique objet <see cref="CopierUtilisateurs()"/>
        /// </summary>
        /// <param name="liensSiteUtilisateur">Liste des liens site-utilisateur</param>
        private void CopierUtilisateursAction(IList<LienSiteUtilisateur> liensSiteUtilisateur)
        {
            // All role rows of every selected link are merged into one list; a selection with no
            // roles puts an empty list on the clipboard.
            UsrDAO usrDAO = new UsrDAO();
            List<Usr_Alimentation> listeUsrs = new List<Usr_Alimentation>();
            foreach (LienSiteUtilisateur lien in liensSiteUtilisateur)
            {
                List<Usr_Alimentation> usrs = usrDAO.getUsrByUtilisateurEtSite(lien.Utilisateur, lien.Site);
                listeUsrs.AddRange(usrs);
            }
            // Copying replaces whatever the copy manager held before, whatever its type.
            GestionnaireCopie.ObjetACopier = listeUsrs;
        }

        /// <summary>
        /// Contient l'action sur un unique objet <see cref="CollerAffectations()"/>
        /// </summary>
        /// <param name="lienSiteUtilisateur">Lien site-utilisateur</param>
        private void CollerAffectationsAction(LienSiteUtilisateur lienSiteUtilisateur)
        {
            object objetACopier = GestionnaireCopie.ObjetACopier; 
            // Paste does nothing unless the clipboard holds a role list, the same test that
            // enables the Coller menu items.
            if (objetACopier != null && objetACopier is IList<Usr_Alimentation>)
            {
                DraverexController.ObjetPere = lienSiteUtilisateur;
                UsrDAO usrDAO = new UsrDAO();
                Usr_Alimentation usr;
                foreach (var usrCopie in (IList<Usr_Alimentation>)objetACopier)
                {
                    // Only the Role is taken from each copied row; site and user come from the
                    // target link, so the same role list can be pasted onto several users.
                    usr = new Usr_Alimentation();
                    usr.Site = lienSiteUtilisateur.Site;
                    usr.Utilisateur = lienSiteUtilisateur.Utilisateur;
                    usr.Role = usrCopie.Role;
                    // Each row is saved on its own, with no transaction around the loop; a failure
                    // midway leaves earlier rows saved, and pasting twice saves the same roles
                    // twice.
                    usrDAO.save(usr);
                }
            }
        }
    }

}

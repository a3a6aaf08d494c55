/*
 * Opens, deletes and copies the role assignments selected in a window, each through the base
 * class's single-object or list execution. Deletion asks for confirmation and sets a parent object
 * before removing each assignment. Copying only stores the selection in GestionnaireCopie, where
 * SiteUtilisateursActions reads it when pasting onto a site.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.dao;


namespace sime.commun_alimentation.form.actions
{
    public class AffectationsActions : AbstractActionsSurObjets<Usr_Alimentation>
    {
        protected override string LibelleObjet => "rôle";
          
        protected override bool IsLibelleObjetMasculin => true;

        public AffectationsActions(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Usr_Alimentation>> getAffectationsSelectionnees) : base(fenetreExecution, conteneurObjets, getAffectationsSelectionnees)
        {

        }

        /// <summary>
        /// Static so it can be called without an actions instance; the form opens as an MDI child
        /// of whichever form is active at the call.
        /// </summary>
        public static void OuvrirAffectation(Usr_Alimentation affectation)
        {
            UsrForm uf = new UsrForm();
            uf.MdiParent = Form.ActiveForm;
            uf.Usr = affectation;

            // si je suis responsable élevage ou si j'accède a mon solde
            if (!Gestionnaire.IsResponsableElevage(affectation.Site) && !Gestionnaire.UtilisateurConnecteAlimentation.Equals(affectation.Utilisateur))
            {
                // je suis pas responsable élevage, je suis pas les donn sur moi

                foreach (Control c in uf.Controls)
                {
                    // Disabling each top-level control also disables the controls nested in it, so
                    // the form is read-only for anyone who is neither the site's breeding manager
                    // nor the assignment's own user.
                    c.Enabled = false;
                }
            }

            uf.Show();
        }

        public void OuvrirAffectation()
        {
            ExecutionActionSurUnObjet(OuvrirAffectationAction, false);
        }

        public void SupprimerAffectations()
        {
            ExecutionActionSurListeObjets(SupprimerAffectationsAction);
        }

        public void CopierAffectations()
        {
            ExecutionActionSurListeObjets(CopierAffectationsAction);
        }

        #region actions

        private void OuvrirAffectationAction(Usr_Alimentation affectation)
        {
            OuvrirAffectation(affectation);
        }

        private void SupprimerAffectationsAction(IList<Usr_Alimentation> affectations)
        {
            // One assignment is named; otherwise the count is shown, so three selected assignments
            // give "les 3 rôles sélectionnés".
            string libelleAffectations = affectations.Count == 1 ? string.Format("le rôle {0}", affectations[0].ToString()) : string.Format("les {0} rôles sélectionnés", affectations.Count);

            DialogResult dr = MessageBox.Show(string.Format("Etes-vous sûr de vouloir supprimer {0} ?", libelleAffectations), "Suppression rôle", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                UsrDAO dao = new UsrDAO();

                foreach (Usr_Alimentation affectation in affectations)
                {
                    DRAVEREXBusiness pere = null;

                    // If the user holds exactly one assignment on this site, the site is the
                    // parent; zero or several assignments give the site-user link instead.
                    if (dao.getUsrByUtilisateurEtSite(affectation.Utilisateur, affectation.Site).Count == 1)
                    {
                        //un seul utlisateur, pas de suppression de la relation
                        pere = affectation.Site;
                    }
                    else
                    {
                        pere = new LienSiteUtilisateur(affectation.Site, affectation.Utilisateur);
                    }

                    // Set just before each delete, so each deletion sees the parent chosen for its
                    // own assignment.
                    DraverexController.ObjetPere = pere;

                    dao.delete(affectation);
                }
            }
        }

        private void CopierAffectationsAction(IList<Usr_Alimentation> affectations)
        {
            // Stores the list itself, not copies of its items; pasting reads it back.
            GestionnaireCopie.ObjetACopier = affectations;
        }

        #endregion
    }
}

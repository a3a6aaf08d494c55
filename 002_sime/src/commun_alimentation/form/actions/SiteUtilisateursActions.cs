/*
 * Site-level actions that add a user to the selected site or paste copied role assignments onto
 * it. Pasting reads the list that AffectationsActions.CopierAffectations left in GestionnaireCopie
 * and saves a new assignment on the target site for each copied one. It then refreshes the window
 * on the link of the first copied user.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.form.actions
{
    public class SiteUtilisateursActions : AbstractSitesActions
    {
        public SiteUtilisateursActions(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Site_Alimentation>> getSitesSelectionnes) : base(fenetreExecution, conteneurObjets, getSitesSelectionnes)
        {

        }

        public void NouvelUtilisateur()
        {
            ExecutionActionSurUnObjet(NouvelUtilisateurAction, false);
        }

        public void CollerUtilisateur()
        {
            ExecutionActionSurUnObjet(CollerUtilisateurAction, false);
        }

        #region actions

        private void NouvelUtilisateurAction(Site_Alimentation site)
        {
            // Opens the link form with a new, empty user attached to the site.
            LiensSiteUtilisateurActions.OuvrirUtilisateur(new LienSiteUtilisateur(site, new Utilisateur_Alimentation()));
        }

        private void CollerUtilisateurAction(Site_Alimentation site)
        {
            object objetsACopier = GestionnaireCopie.ObjetACopier;

            // Does nothing unless the copy buffer holds a non-empty list of assignments; any other
            // copied object is ignored.
            if (objetsACopier != null && objetsACopier is IList<Usr_Alimentation> && ((IList<Usr_Alimentation>)objetsACopier).Count > 0)
            {
                IList<Usr_Alimentation> affectations = (IList<Usr_Alimentation>)objetsACopier;

                //copier un utilisateur
                Utilisateur_Alimentation utilisateur = affectations[0].Utilisateur;

                // Cleared before the saves, so they are made with no parent object.
                DraverexController.ObjetPere = null;
                //Pas de gestion de la notification lors de cette sauvegarde 

                UsrDAO dao = new UsrDAO();

                foreach (Usr_Alimentation affectation in affectations)
                {
                    // Each copied assignment gives a fresh one that keeps its user and role but
                    // takes the target site; the copied list stays in place, so it can be pasted
                    // again.
                    Usr_Alimentation nouvelleAffectation = new Usr_Alimentation();
                    nouvelleAffectation.Site = site;
                    nouvelleAffectation.Utilisateur = affectation.Utilisateur;
                    nouvelleAffectation.Role = affectation.Role;
                    dao.save(nouvelleAffectation);
                }

                //rafraichissement 
                ConteneurObjets.refreshNew(new LienSiteUtilisateur(site, utilisateur));
            }
        }

        #endregion
    }
}

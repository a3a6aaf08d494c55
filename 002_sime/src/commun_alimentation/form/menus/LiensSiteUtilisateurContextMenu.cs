using System;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao;
using sime.commun_alimentation.form.actions;
using System.Windows.Forms;
using System.Collections.Generic;
using sime.commun.helper;

namespace sime.commun_alimentation.form.menus
{
    /// <summary>
    /// Menu contextuel (click droit) pour les liens site - utilisateurs 
    /// </summary>
    public class LiensSiteUtilisateurContextMenu : AbstractDraverexContextMenuSurObjets<LienSiteUtilisateur>
    {
        /// <summary>
        /// Retourne les actions associées au menu contextuel
        /// </summary>
        private LiensSiteUtilisateurActions Actions
        {
            get { return base.Actions as LiensSiteUtilisateurActions; }
        }


        /// <summary>
        /// Constructeur pour les menus contextuels.
        /// </summary>
        /// <param name="fenetreExecution">Fenêtre d'exécution de cette action</param>
        /// <param name="conteneurObjets">Conteneur des objets sur lesquels s'appliquent les actions</param>
        /// <param name="getLiensSiteUtilisateurSelectionnes">Fonction retournant les liens site-utilisateur sélectionnés</param>
        public LiensSiteUtilisateurContextMenu(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<LienSiteUtilisateur>> getLiensSiteUtilisateurSelectionnes)
            : base(new LiensSiteUtilisateurActions(fenetreExecution, conteneurObjets, getLiensSiteUtilisateurSelectionnes))
       {
       }


        /// <summary>
        /// Création du menu contextuel sur les objets sélectionnés
        /// </summary>
        protected override void InitMenuItems()
        {
            MenuItem itemOpen = new MenuItem();
            itemOpen.Text = "Propriétés";
            itemOpen.Click += new EventHandler(OuvrirUtilisateur);
            this.MenuItems.Add(itemOpen);

            // Rights come from the first selected link's site; other selected links are not
            // checked.
            if (Gestionnaire.IsResponsableElevage(Actions.GetObjetsSelectionnes()[0].Site))
            {
                this.MenuItems.Add("-");

                MenuItem itemDelete = new MenuItem();
                itemDelete.Text = "Supprimer Utilisateur";
                itemDelete.Click += new EventHandler(SupprimerUtilisateur);
                this.MenuItems.Add(itemDelete);
                this.MenuItems.Add("-");

                MenuItem itemNewRole = new MenuItem();
                itemNewRole.Text = "Nouveau rôle";
                itemNewRole.Click += new EventHandler(NouveauRole);
                this.MenuItems.Add(itemNewRole);
                this.MenuItems.Add("-");

                MenuItem itemCopy = new MenuItem();
                itemCopy.Text = "Copier";
                itemCopy.Click += new EventHandler(CopierUtilisateurs);
                this.MenuItems.Add(itemCopy);

                // Coller stays disabled unless a role list has been copied, matching the type test
                // the paste action applies itself.
                MenuItem itemPaste = new MenuItem();
                itemPaste.Text = "Coller";
                itemPaste.Click += new EventHandler(CollerRoles);
                itemPaste.Enabled = (GestionnaireCopie.ObjetACopier != null) && (GestionnaireCopie.ObjetACopier is IList<Usr_Alimentation>);
                this.MenuItems.Add(itemPaste);
            }
        }


        #region events

        /// <summary> Event handler pour l'event OuvrirUtilisateur </summary>
        private void OuvrirUtilisateur(Object sender, EventArgs e)
        {
            Actions.OuvrirUtilisateur();
        }

        /// <summary> Event handler pour l'event SupprimerUtilisateurs </summary>
        private void SupprimerUtilisateur(Object sender, EventArgs e)
        {
            Actions.SupprimerUtilisateur();
        }

        /// <summary> Event handler pour l'event NouveauRole </summary>
        private void NouveauRole(Object sender, EventArgs e)
        {
            Actions.NouveauRole();
        }

        /// <summary> Event handler pour l'event CopierUtilisateurs </summary>
        private void CopierUtilisateurs(Object sender, EventArgs e)
        {
            Actions.CopierUtilisateurs();
        }

        /// <summary> Event handler pour l'event CollerRoles </summary>
        private void CollerRoles(Object sender, EventArgs e)
        {
            // The paste action runs once per target user link and copies the roles onto it.
            Actions.CollerAffectations();
        }
        #endregion events
   }
}

using System;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao;
using sime.commun_alimentation.form.actions;
using sime.commun_alimentation.draverex;
using System.Windows.Forms;
using System.Collections.Generic;
using sime.commun.helper;

namespace sime.commun_alimentation.form.menus
{
    /// <summary>
    /// Menu pour la gestion sur les liste d'utilisateurs liés à des sites
    /// </summary>
    public class SitesUtilisateursContextMenu : AbstractDraverexContextMenuSurObjets<Site_Alimentation>
    {
        /// <summary>
        /// Retourne les actions associées au menu contextuel
        /// </summary>
        private SiteUtilisateursActions Actions
        {
            get { return base.Actions as SiteUtilisateursActions; }
        }


        /// <summary>
        /// Construction des menus pour une liste d'utilisateurs liés à des sites
        /// </summary>
        /// <param name="fenetreExecution">Fenêtre d'exécution pour les actions</param>
        /// <param name="conteneurObjets">Conteneur des séances des utilisateurs concernées</param>
        /// <param name="getSitesSelectionnes">Fonction retournant les sites sélectionnés</param>
        public SitesUtilisateursContextMenu(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Site_Alimentation>> getSitesSelectionnes)
            : base(new SiteUtilisateursActions(fenetreExecution, conteneurObjets, getSitesSelectionnes))
        { }


        /// <summary>
        /// Construction des menus pour une liste d'utilisateurs liés à des sites
        /// </summary>
        protected override void InitMenuItems()
        {
            // Only the first selected site decides which items appear.
            var siteSelectionne = Actions.GetObjetsSelectionnes()[0];
            if (Gestionnaire.IsResponsableElevage(siteSelectionne))
            {
                MenuItem itemNew = new MenuItem();
                itemNew.Text = "Nouvel Utilisateur";
                itemNew.Click += new EventHandler(NouvelUtilisateur);
                this.MenuItems.Add(itemNew);
                this.MenuItems.Add("-");
                   
                MenuItem itemPaste = new MenuItem();
                itemPaste.Text = "Coller";
                itemPaste.Click += new EventHandler(CollerUtilisateur);
                // Coller is shown but greyed when the clipboard is empty or holds something other
                // than a role list.
                itemPaste.Enabled =    (GestionnaireCopie.ObjetACopier != null)
                                    && (GestionnaireCopie.ObjetACopier is IList<Usr_Alimentation>);
                this.MenuItems.Add(itemPaste);
            }
        }

        #region events

        /// <summary> Event handler pour l'event NouvelUtilisateur </summary>
        private void NouvelUtilisateur(Object sender, EventArgs e)
        {
            Actions.NouvelUtilisateur();
        }

        /// <summary> Event handler pour l'event CollerUtilisateur </summary>
        private void CollerUtilisateur(Object sender, EventArgs e)
        {
            Actions.CollerUtilisateur();
        }

        #endregion events
    }
}

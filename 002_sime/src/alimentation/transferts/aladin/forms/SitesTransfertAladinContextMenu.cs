/*
 * Builds a context menu with a single entry whose click is forwarded to a
 * SitesTransfertAladinActions. That actions object is built once from the same window, refresh
 * container and selected-sites callback that the menu receives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form.actions;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.transferts.aladin.forms
{
    /// <summary>
    /// Menu pour transférer les alimentations Aladin du site
    /// </summary>
    public class SitesTransfertAladinContextMenu : ContextMenu
    {
        /// <summary>
        /// Created once per menu, so every click reuses the same window, container and selection
        /// callback.
        /// </summary>
        private SitesTransfertAladinActions actions;

        public SitesTransfertAladinContextMenu(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Site_Alimentation>> getSitesSelectionnes)
        {
            actions = new SitesTransfertAladinActions(fenetreExecution, conteneurObjets, getSitesSelectionnes);

            MenuItem itemMenu = new MenuItem();
            itemMenu.Text = "Lancer le transfert Aladin";
            itemMenu.Click += TransfertAladin;
            MenuItems.Add(itemMenu);
        }

        private void TransfertAladin(object sender, EventArgs e)
        {
            actions.TransfertAladin();
        }
    }
}

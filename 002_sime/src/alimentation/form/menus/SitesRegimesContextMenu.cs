/*
 * Builds a right-click menu for selected feeding sites with a single entry, which creates a new
 * diet through a SitesRegimesActions instance built from the window, the refreshable container and
 * the selection and date getters.
 */
using sime.alimentation.dao;
using sime.alimentation.form.actions;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.alimentation.form.menus
{
    public class SitesRegimesContextMenu : ContextMenu
    {
        #region Fields

        private SitesRegimesActions actions;

        #endregion

        #region CTOR + Initialisation

        public SitesRegimesContextMenu(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Site_Alimentation>> getSitesSelectionnes, Func<DateTime> getDateTravail)
        {
            // Created once per menu and kept in the field so the click handler can reach it; the
            // getters are passed as delegates rather than evaluated here.
            this.actions = new SitesRegimesActions(fenetreExecution, conteneurObjets, getSitesSelectionnes, getDateTravail);
            
            MenuItem menuNouveaux = new MenuItem();
            menuNouveaux.Text = "Nouveau régime";
            menuNouveaux.Click += new EventHandler(NouveauRegime);
            this.MenuItems.Add(menuNouveaux);
        }

        #endregion

        #region Click Objet

        private void NouveauRegime(System.Object sender, System.EventArgs e)
        {
            this.actions.NouveauRegime();
        }

        #endregion
    }
}

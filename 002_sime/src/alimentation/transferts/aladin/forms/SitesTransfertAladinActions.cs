/*
 * Opens the Aladin transfer window for a site. TransfertAladin hands TransfertAladinAction to the
 * base class's ExecutionActionSurUnObjet, and the base class is given the window, the refresh
 * container and the selected-sites callback at construction.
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
    /// Actions de transfert Aladin du site
    /// </summary>
    public class SitesTransfertAladinActions : AbstractSitesActions
    {
        public SitesTransfertAladinActions(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Site_Alimentation>> getSitesSelectionnes)
            : base(fenetreExecution, conteneurObjets, getSitesSelectionnes)
        {
        }

        public void TransfertAladin()
        {
            ExecutionActionSurUnObjet(TransfertAladinAction, false);
        }

        private void TransfertAladinAction(Site_Alimentation site)
        {
            // The form becomes an MDI child of whichever form is active when the action runs and
            // is shown modelessly, so the action returns right away.
            TransfertAladinForm form = new TransfertAladinForm(site)
                                     {
                                         MdiParent = Form.ActiveForm,
                                         StartPosition = FormStartPosition.CenterScreen
                                     };
            form.Show();
        }
    }
}

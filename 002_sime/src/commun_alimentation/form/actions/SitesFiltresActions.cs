/*
 * Filter and cancel-filter actions run on the selected site, using a filter object fetched through
 * GetFiltres at each call rather than one kept from construction. After either action, the
 * window's AfterActionFiltres is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.filter;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.form.actions
{
    public class SitesFiltresActions<T> : AbstractSitesActions
    {
        public Func<IFiltres<T>> GetFiltres { get; private set; }

        public SitesFiltresActions(IFenetreFiltres fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Site_Alimentation>> getSitesSelectionnes, Func<IFiltres<T>> getFiltres) :
            base(fenetreExecution, conteneurObjets, getSitesSelectionnes)
        {
            GetFiltres = getFiltres;
        }

        public void Filtrer()
        {
            ExecutionActionSurUnObjet(FiltrerAction, false);
        }

        public void AnnulerFiltre()
        {
            ExecutionActionSurUnObjet(AnnulerFiltreAction, false);
        }

        private void FiltrerAction(Site_Alimentation site)
        {
            // The filter form is modal, so the window is notified only after the form closes.
            FormHelper.OuvrirFenetreModale(FormExecution, GetFiltres().GetFiltresForm(), FormStartPosition.CenterParent);
            ((IFenetreFiltres)FenetreExecution).AfterActionFiltres();
        }

        private void AnnulerFiltreAction(Site_Alimentation site)
        {
            GetFiltres().AnnulerFiltres();
            ((IFenetreFiltres)FenetreExecution).AfterActionFiltres();
        }
    }
}

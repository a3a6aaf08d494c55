using sime.alimentation.form.distribution.regime;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form.actions;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.alimentation.form.actions
{
    public class SitesRegimesActions : AbstractSitesActions

    {
        /// <summary>
        /// This is read when the action runs, not when the object is built.
        /// </summary>
        public Func<DateTime> GetDateTravail { get; private set; }


        public SitesRegimesActions(IWin32Window fenetreExecution, IRafraichissable conteneurObjets,
            Func<IList<Site_Alimentation>> getSitesSelectionnes, Func<DateTime> getDateTravail)
            : base(fenetreExecution, conteneurObjets, getSitesSelectionnes)
        {
            GetDateTravail = getDateTravail;
        }

        public void NouveauRegime()
        {
            ExecutionActionSurUnObjet(NouveauRegimeAction, false);
        }

        private void NouveauRegimeAction(Site_Alimentation site)
        {
            // Unlike the group actions, the diet form opens without being modal. The active form
            // must be an MDI container, otherwise assigning MdiParent throws.
            // Le régime enregistré s'ajoute à la liste du site (objet père des vues).
            DraverexController.ObjetPere = site;
            RegimeForm RegimeForm = new RegimeForm(GetDateTravail(), site);
            RegimeForm.MdiParent = Form.ActiveForm;
            RegimeForm.StartPosition = FormStartPosition.CenterScreen;
            RegimeForm.Show();
        }
    }
}

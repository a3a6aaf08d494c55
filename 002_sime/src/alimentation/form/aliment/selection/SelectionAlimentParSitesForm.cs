/*
 * Dialog for picking a single aliment by going through the links between sites and aliments at a
 * work date. It hands a SelectionAlimentParSitesVue, optionally limited to one site, to the
 * generic base form, and returns the chosen link's aliment.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.vues.aliment.selection;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using System;
using System.Windows.Forms;

namespace sime.alimentation.form.aliment.selection
{
    public class SelectionAlimentParSitesForm : AbstractSelectionAlimentForm<DRAVEREXBusiness, LienSiteAliment>
    {
        public override Aliment AlimentSelectionne
        {
            get
            {
                return ElementSelectionne.Aliment;
            }
        }

        public SelectionAlimentParSitesForm(DateTime dateTravail, Site_Alimentation site = null) : base(new SelectionAlimentParSitesVue(dateTravail, site)) { }
    }
}

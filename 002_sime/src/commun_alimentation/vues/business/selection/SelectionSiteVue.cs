/*
 * Single-site selection dialog whose tree of units and sites is built for the working date. Units
 * appear as branches, and the chosen item is typed Site_Alimentation.
 */
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.business.arborescence;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Windows.Forms;

namespace sime.commun_alimentation.vues.business.selection
{
    public class SelectionSiteVue : AbstractSelectionElementUniqueFromArborescenceVue<Unite_Alimentation, DRAVEREXBusiness, Site_Alimentation>
    {
        /// <summary>
        /// The two flags are passed as true, while the multiple-site dialog uses true and false.
        /// </summary>
        public SelectionSiteVue(DateTime dateTravail)
            : base(dateTravail, new ArborescenceUnitesSitesVue(dateTravail, true, true)) { }
    }
}

/*
 * Multiple-site selection dialog, tied to one linked element, over a tree of units and sites.
 * Sites can be preselected, and some can be passed as disabled. Both lists may be null, and the
 * choice and result types are both Site_Alimentation.
 */
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.business.arborescence;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.commun_alimentation.vues.business.selection
{
    public class SelectionSitesVue<TypeElementLie> : AbstractSelectionElementsMultiplesFromArborescenceVue<
        TypeElementLie, Unite_Alimentation, DRAVEREXBusiness, Site_Alimentation, Site_Alimentation>
    {
        /// <summary>
        /// The tree's second flag and the base's flag are false here, whereas the single-site
        /// dialog and the ingredient dialog pass true.
        /// </summary>
        public SelectionSitesVue(DateTime dateTravail, TypeElementLie elementLie,
            IEnumerable<Site_Alimentation> sitesSelectionnes = null, IEnumerable<Site_Alimentation> sitesDesactives = null)
            : base(new ArborescenceUnitesSitesVue(dateTravail, true, false), elementLie, false,
            sitesSelectionnes, sitesDesactives)
        {
        }
    }
}

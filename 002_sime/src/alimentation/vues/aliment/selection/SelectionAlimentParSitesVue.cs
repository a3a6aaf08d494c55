/*
 * Dialog model for choosing one site-to-food link. It browses a food tree built for the given
 * working date and site, with no site passed when site is left null.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun_alimentation.business;
using sime.commun_alimentation.vues.business.selection;
using System;

namespace sime.alimentation.vues.aliment.selection
{
    /// <summary>
    /// The type argument ties the selected item to LienSiteAliment, which must satisfy the
    /// AbstractLienSiteElement constraint of the base.
    /// </summary>
    public class SelectionAlimentParSitesVue : AbstractSelectionElementUniqueParSitesVue<LienSiteAliment>
    {
        public SelectionAlimentParSitesVue(DateTime dateTravail, Site_Alimentation site = null)
            : base(dateTravail, new ArborescenceAlimentsSiteVue(dateTravail, site)) { }
    }
}

/*
 * Base for single-choice dialogs over a site tree, where the selected item must be a site link, an
 * AbstractLienSiteElement.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.business.arborescence;
using sime.commun_alimentation.vues.util.classes;
using System;

namespace sime.commun_alimentation.vues.business.selection
{
    /// <summary>
    /// Both tree type parameters are fixed to DRAVEREXBusiness, and the constructor accepts only an
    /// AbstractArborescenceSiteVue.
    /// </summary>
    public abstract class AbstractSelectionElementUniqueParSitesVue<TypeSelection> :
        AbstractSelectionElementUniqueFromArborescenceVue<DRAVEREXBusiness, DRAVEREXBusiness, TypeSelection>
        where TypeSelection : AbstractLienSiteElement
    {
        public AbstractSelectionElementUniqueParSitesVue(
            DateTime dateTravail,
            AbstractArborescenceSiteVue vueArborescence) : base(dateTravail, vueArborescence)
        { }
    }
}

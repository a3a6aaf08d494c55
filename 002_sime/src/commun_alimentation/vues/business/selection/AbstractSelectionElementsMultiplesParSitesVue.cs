/*
 * Generic base for multiple-selection views whose choices come from a tree of site elements. It
 * fixes both intermediate tree type parameters to the shared business type and requires each
 * choice to be a site-element link. The constructor only takes a site tree view and passes every
 * argument through to the tree-based selection base.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using sime.commun_alimentation.vues.business.arborescence;
using sime.commun_alimentation.vues.util.classes;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.business.selection
{
    public abstract class AbstractSelectionElementsMultiplesParSitesVue<TypeElementLie, TypeChoix, TypeSelection>
        : AbstractSelectionElementsMultiplesFromArborescenceVue<TypeElementLie, draverex.DRAVEREXBusiness, draverex.DRAVEREXBusiness,
                TypeChoix, TypeSelection>
            where TypeChoix : AbstractLienSiteElement
    {
        public AbstractSelectionElementsMultiplesParSitesVue(AbstractArborescenceSiteVue vueArborescence, 
                                            TypeElementLie elementLie,
                                            bool isSelectionObligatoire,
                                            IEnumerable<TypeSelection> elementsSelectionnes = null,
                                            IEnumerable<TypeSelection> elementsDesactives = null) 
            : base(vueArborescence, elementLie, isSelectionObligatoire, elementsSelectionnes, elementsDesactives) { }
    }
}

/*
 * Lets the user choose the feeds of a regime from the tree of feeds available on the regime's site
 * at a working date. The regime's current feeds are preselected, and a selection is required. Both
 * directions of conversion, from site-feed links to regime feeds and back, are done by the regime
 * service; the reverse one uses the working date held by the base class.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.regime;
using sime.alimentation.services;
using sime.alimentation.services.distribution;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun_alimentation.business;
using sime.commun_alimentation.vues.business.selection;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.distribution.regime
{
    public class SelectionAlimentsRegimeVue : AbstractSelectionElementsMultiplesParSitesVue<Regime, LienSiteAliment, AlimentRegime>
    {
        
        /// <summary>
        /// Used by both conversion overrides; one instance per view.
        /// </summary>
        private IRegimeService regimeService = ServicesAlimentation.GetRegimeService();
        
        public SelectionAlimentsRegimeVue(DateTime dateTravail, Regime regime)
            : base(new ArborescenceAlimentsSiteVue(dateTravail, regime.Site, true), 
                    regime,
                    true, 
                    regime.Aliments) { }
        public override IEnumerable<AlimentRegime> GetElementsSelectionFromChoix(IEnumerable<LienSiteAliment> elementsChoix)
        {
            // ElementLie is the regime given to the constructor, so the service builds the feeds
            // for that regime.
            return regimeService.GetAlimentsRegimeFromLiensSiteAliment(ElementLie, elementsChoix);
        }
        public override IEnumerable<LienSiteAliment> GetElementsChoixFromSelection(IEnumerable<AlimentRegime> elementsSelection)
        {
            return regimeService.GetLiensSiteAlimentFromAlimentsRegime(elementsSelection, DateTravail);
        }
    }
}

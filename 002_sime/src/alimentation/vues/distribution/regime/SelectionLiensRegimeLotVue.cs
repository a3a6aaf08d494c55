/*
 * Lets the user choose which animal lots of a regime's site follow that regime. Lots are listed at
 * the regime's start date, and the regime's current lot links are preselected. The overrides turn
 * chosen lots into new regime-lot links and turn links back into their lots.
 */
using sime.alimentation.business.distribution.regime;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.vues.business.selection;
using System.Collections.Generic;
using System.Linq;


namespace sime.alimentation.vues.distribution.regime
{
    public class SelectionLiensRegimeLotVue : SelectionLotsAnimauxSiteVue<Regime, LienRegimeLot>
    {
        public SelectionLiensRegimeLotVue(Regime regimeLie)
            : base(regimeLie.Site, regimeLie.DateDebut, regimeLie, regimeLie.LiensRegimeLot) { }
        public override IEnumerable<LienRegimeLot> GetElementsSelectionFromChoix(IEnumerable<AbstractLotAnimaux> elementsChoix)
        {
            // Null input gives an empty list; otherwise a new LienRegimeLot is created for every
            // lot, even one that was already linked.
            return elementsChoix == null ? new List<LienRegimeLot>()
                                : elementsChoix.Select( lot => new LienRegimeLot(ElementLie, lot));
        }
        public override IEnumerable<AbstractLotAnimaux> GetElementsChoixFromSelection(IEnumerable<LienRegimeLot> elementsSelection)
        {
            // Casts each link's Entite to a lot, so a link whose entity is not a lot would throw
            // here.
            return elementsSelection == null ? new List<AbstractLotAnimaux>()
                                : elementsSelection.Select( lien => (AbstractLotAnimaux)lien.Entite );
        }
    }
}

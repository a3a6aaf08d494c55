/*
 * Lets the user choose which feeds of a regime belong to one of its diet periods. The candidates
 * come from a list of the regime's feeds. The current feeds of the period are preselected, and a
 * selection is required. The two overrides convert between the regime feeds shown in the list and
 * the period-feed links stored on the period.
 */
using sime.alimentation.business.distribution.regime;
using sime.commun_alimentation.vues.util.classes;
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.vues.business.liste;

namespace sime.alimentation.vues.distribution.regime
{
    public class SelectionAlimentsPeriodeRegimeVue : AbstractSelectionElementsMultiplesFromListeVue<PeriodeRegime, AlimentRegime, AlimentPeriodeRegime>
    {
        public SelectionAlimentsPeriodeRegimeVue(PeriodeRegime periodeRegime) 
            : base(new ListeAlimentsRegimeVue(periodeRegime.LienRegimeLot.Regime), 
                    periodeRegime,
                    true,
                    periodeRegime.AlimentsPeriodeRegime) { }
        
        public override IEnumerable<AlimentPeriodeRegime> GetElementsSelectionFromChoix(IEnumerable<AlimentRegime> elementsChoix)
        {
            // Null input gives an empty list. Each call builds new AlimentPeriodeRegime objects
            // linked to ElementLie, the period, so links that were selected before are not reused.
            return elementsChoix == null ? new List<AlimentPeriodeRegime>() :
                                        elementsChoix.Select( alimentRegime => 
                                                        new AlimentPeriodeRegime(ElementLie, alimentRegime) );
        }
        public override IEnumerable<AlimentRegime> GetElementsChoixFromSelection(IEnumerable<AlimentPeriodeRegime> elementsSelection)
        {
            // Null input gives an empty list; otherwise each link maps back to its regime feed.
            return elementsSelection == null ? new List<AlimentRegime>() :
                                        elementsSelection.Select(alimentPeriodeRegime => alimentPeriodeRegime.AlimentRegime);
        }
    }
}

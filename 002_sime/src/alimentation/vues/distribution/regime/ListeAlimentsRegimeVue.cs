/*
 * Lists the feeds of one diet, read from the diet on each access, and uses the diet's start date
 * as the working date.
 */
using sime.alimentation.business.distribution.regime;
using sime.commun_alimentation.vues.util.classes;
using System.Collections.Generic;

namespace sime.alimentation.vues.distribution.regime
{
    public class ListeAlimentsRegimeVue : AbstractListeVue<AlimentRegime>
    {
        public override IEnumerable<AlimentRegime> Objets
        {
            get
            {
                return regime.Aliments;
            }
        }

        private Regime regime;

        /// <summary>
        /// regime must not be null, since its start date is read before the field is set.
        /// </summary>
        public ListeAlimentsRegimeVue(Regime regime) : base(regime.DateDebut, true)
        {
            this.regime = regime;
        }
    }
}

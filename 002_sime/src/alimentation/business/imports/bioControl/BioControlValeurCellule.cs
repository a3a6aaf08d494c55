using sime.alimentation.business.distribution.lignes;
using System.Collections.Generic;


namespace sime.alimentation.business.imports.bioControl
{
    public class BioControlValeurCellule
    {

        public ValeurCellule ValeurCellule { get; private set; }

        public IEnumerable<BioControlNumeroAuge> NumerosAuges { get; private set; }

        /// <summary>
        /// NumerosAuges stays null when this constructor is used.
        /// </summary>
        public BioControlValeurCellule(ValeurCellule valeurCellule)
        {
            ValeurCellule = valeurCellule;
        }

        public BioControlValeurCellule(ValeurCellule valeurCellule, IEnumerable<BioControlNumeroAuge> numerosAuges)
            : this(valeurCellule)
        {
            NumerosAuges = numerosAuges;
        }
    }
}

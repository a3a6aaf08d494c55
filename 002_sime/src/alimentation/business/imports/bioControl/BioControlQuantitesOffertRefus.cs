using System;
using System.Collections.Generic;


namespace sime.alimentation.business.imports.bioControl
{
    /// <summary>
    /// Immutable group of offered and refused quantities, their timestamps and the troughs
    /// involved.
    /// </summary>
    public class BioControlQuantitesOffertRefus
    {

        public decimal Offert { get; private set; }

        public decimal Refus { get; private set; }

        public DateTime DateHeureOffert { get; private set; }

        public DateTime DateHeureRefus { get; private set; }

        public IEnumerable<BioControlNumeroAuge> Auges { get; private set; }

        public BioControlQuantitesOffertRefus(decimal offert, decimal refus, DateTime dateHeureOffert, DateTime dateHeureRefus, IEnumerable<BioControlNumeroAuge> auges)
        {
            Offert = offert;
            Refus = refus;
            DateHeureOffert = dateHeureOffert;
            DateHeureRefus = dateHeureRefus;
            Auges = auges;
        }
    }
}

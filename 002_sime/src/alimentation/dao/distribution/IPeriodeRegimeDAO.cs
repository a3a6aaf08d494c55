using sime.alimentation.business.distribution.regime;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Interface de la gestion des périodes de régimes
    /// </summary>
    public interface IPeriodeRegimeDAO : IParentDAO<PeriodeRegime>
    {
        /// <summary>
        /// Loads diet periods matching the conditions, with the listed relations.
        /// </summary>
        IEnumerable<PeriodeRegime> GetPeriodesRegime(IList<ICondition> conditions, IList<Relation> relations);
    }
}

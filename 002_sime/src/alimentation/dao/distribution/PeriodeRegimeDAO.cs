using System.Collections.Generic;
using System.Linq;

using sime.alimentation.business.distribution.regime;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Gestionnaire d'accès aux données des périodes de régimes.
    /// </summary>
    public sealed class PeriodeRegimeDAO : ParentDAO<PeriodeRegime>, IPeriodeRegimeDAO
    {
        /// <summary>
        /// Récupère la liste des périodes de régimes qui correspondent aux vérificateurs et relations données.
        /// </summary>
        /// <param name="conditions">Les vérificateurs.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>
        /// <returns>La liste des périodes de régimes.</returns>
        public IEnumerable<PeriodeRegime> GetPeriodesRegime(IList<ICondition> conditions, IList<Relation> relations)
        {
            // Sorting is always null here, and Distinct removes periods repeated by loaded
            // relations.
            return CommunDAO.GetObjects<PeriodeRegime>(conditions, relations, null).Distinct();
        }
    }
}

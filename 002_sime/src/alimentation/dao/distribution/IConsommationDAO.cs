/*
 * Data-access contract for consumption records, filtered by conditions and loaded with the
 * requested relations.
 */
using sime.alimentation.business.distribution.consommation;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Interface de la gestion des consommations
    /// </summary>
    public interface IConsommationDAO : IParentDAO<Consommation>
    {
        /// <summary>
        /// Sorting is optional, since tris defaults to null.
        /// </summary>
        IEnumerable<Consommation> GetConsommations(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null);
    }
}

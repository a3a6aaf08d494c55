using sime.alimentation.business.distribution.consommation;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Interface de la gestion des lieux de consommation
    /// </summary>
    public interface ILieuConsommationDAO : IParentDAO<LieuConsommation>
    {
        /// <summary>
        /// Loads consumption places matching the conditions, with relations, sorted when asked.
        /// </summary>
        IEnumerable<LieuConsommation> GetLieuxConsommation(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null);
    }
}

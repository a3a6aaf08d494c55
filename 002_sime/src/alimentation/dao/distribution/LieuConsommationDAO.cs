using System.Collections.Generic;

using sime.alimentation.business.distribution.consommation;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Fournit des accès aux données persistantes des lieux de consommation.
    /// </summary>
    /// <seealso cref="LieuConsommation"/>
    public class LieuConsommationDAO : ParentDAO<LieuConsommation>, ILieuConsommationDAO
    {
        /// <summary>
        /// Gets the lieux de consommation.
        /// </summary>
        /// <param name="conditions">The conditions.</param>
        /// <param name="relations">The relations.</param>
        /// <param name="tris">The tris.</param>
        public IEnumerable<LieuConsommation> GetLieuxConsommation(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null)
        {
            // Arguments are passed through as is; duplicate places are not removed.
            return CommunDAO.GetObjects<LieuConsommation>(conditions, relations, tris);
        }
    }
}

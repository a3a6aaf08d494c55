using sime.alimentation.business.distribution;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Interface de la gestion des liens de sites à types de distribution
    /// </summary>
    public interface ILienSiteTypeDistributionDAO : IParentDAO<LienSiteTypeDistribution>
    {
        /// <summary>
        /// Loads site links to distribution types with relations, in store order when no sort list
        /// is passed.
        /// </summary>
        IEnumerable<LienSiteTypeDistribution> GetLiensSiteTypeDistribution(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null);
    }
}

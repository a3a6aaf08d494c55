using sime.commun_alimentation.dao.util;
using sime.alimentation.business.distribution;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Gestionnaire d'accès aux données des liens entre sites et types de distribution.
    /// </summary>
    public class LienSiteTypeDistributionDAO : ParentDAO<LienSiteTypeDistribution>, ILienSiteTypeDistributionDAO
    {
        /// <summary>
        /// Récupère une liste des liens entre sites et types de distribution en fonction des verificateurs de conditions.
        /// </summary>
        /// <param name="conditions">Les conditions à appliquer pour filtrer les résultats.</param>
        /// <param name="relations">Les relations à appliquer aux résultats.</param>
        /// <param name="tris">Les triages à appliquer aux résultats.</param>
        /// <returns>Une liste des liens entre sites et types de distribution correspondant aux paramètres.</returns>
        public IEnumerable<LienSiteTypeDistribution> GetLiensSiteTypeDistribution(IList<ICondition> conditions,
                                                                                  IList<Relation> relations,
                                                                                  IList<Tri> tris = null)
        {
            // Loaded relations can duplicate links, so Distinct keeps one per entity. Evaluation
            // is deferred until enumeration.
            return CommunDAO.GetObjects<LienSiteTypeDistribution>(conditions, relations, tris).Distinct();
        }
    }
}

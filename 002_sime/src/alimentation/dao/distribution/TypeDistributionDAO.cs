using System.Collections.Generic;

using sime.alimentation.business.distribution;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Gestionnaire d'accès aux données des types de distribution.
    /// </summary>
    public sealed class TypeDistributionDAO : ParentDAO<TypeDistribution>, ITypeDistributionDAO
    {
        /// <summary>
        /// Récupère la liste de tous les types de distribution de nourriture.
        /// </summary>
        /// <param name="tris">Le format de tri des résultats.</param>
        /// <returns>La liste des types de distribution.</returns>
        public IList<TypeDistribution> GetTypesDistribution(params Tri[] tris)
        {
            // With no arguments, an empty sort array is passed and every distribution type is
            // returned.
            return CommunDAO.GetAll<TypeDistribution>(tris);
        }
    }
}

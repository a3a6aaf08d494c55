using System.Collections.Generic;

using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.aliment
{
    /// <summary>
    /// Fournit des accès aux données persistantes pour les liens entre les sites et les aliments.</summary>
    /// <seealso cref="LienSiteAliment" />
    public class LienSiteAlimentDAO : ParentDAO<LienSiteAliment>, ILienSiteAlimentDAO
    {
        /// <summary>
        /// Récupère la liste des liens entre les sites et les aliments correspondant aux vérificateurs.
        /// </summary>
        /// <param name="conditions">Les vérificateurs des résultats.</param>
        /// <returns>La liste des liens entre les sites et les aliments.</returns>
        public IList<LienSiteAliment> GetLiensSiteAliment(params ICondition[] conditions)
        {
            // No relations are requested. An empty argument list sends an empty condition array.
            return CommunDAO.GetObjects<LienSiteAliment>(conditions, null);
        }

        /// <summary>
        /// Renvoie la liste des liens entre les sites et les aliments.
        /// </summary>
        /// <param name="conditions">Les vérificateurs des résultats.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>
        /// <returns>La liste des liens entre les sites et les aliments.</returns>
        public IList<LienSiteAliment> GetLiensSiteAliment(IList<ICondition> conditions, IList<Relation> relations)
        {
            // Sorting is always null here, so the order is whatever the query yields.
            return CommunDAO.GetObjects<LienSiteAliment>(conditions, relations, null);
        }
    }
}

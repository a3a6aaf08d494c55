using System.Collections.Generic;

using sime.alimentation.business.distribution.regime;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Gestionnaire d'accès aux données des régimes.
    /// </summary>
    public sealed class RegimeDAO : ParentDAO<Regime>, IRegimeDAO
    {
        /// <summary>
        /// Récupère la liste des régime qui correspondent aux vérificateurs, relations et tris donnés.
        /// </summary>
        /// <param name="conditions">Les vérificateurs.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>
        /// <param name="tris">Informations de tri.</param>
        /// <returns>La liste des régimes.</returns>
        public IList<Regime> GetRegimes(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null)
        {
            // Unlike the period and session methods, duplicates are not removed here.
            return CommunDAO.GetObjects<Regime>(conditions, relations, tris);
        }
    }
}

using System.Collections.Generic;

using sime.alimentation.business.distribution.consommation;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Fournit des accès aux données persistantes pour les données de consommation.
    /// </summary>
    /// <seealso cref="Consommation"/>
    public class ConsommationDAO : ParentDAO<Consommation>, IConsommationDAO
    {
        /// <summary>
        /// Récupère la liste des données de consommation correspondant aux vérificateurs.
        /// </summary>
        /// <param name="conditions">Les vérificateurs des résultats.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>
        /// <param name="tris">Le format de tri des vérificateurs. Null par défaut.</param>
        /// <returns>La liste des consommations.</returns>
        public IEnumerable<Consommation> GetConsommations(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null)
        {
            // The return type is declared as a sequence, but the underlying call produces the
            // loaded list without removing duplicates.
            return CommunDAO.GetObjects<Consommation>(conditions, relations, tris);
        }
    }
}

using System.Collections.Generic;
using System.Linq;

using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.aliment
{
    /// <summary>
    /// Gestionnaire d'accès aux données des liens entre espèces et catégories d'aliment.
    /// </summary>
    public class LienEspeceCategorieAlimentDAO : ParentDAO<LienEspeceCategorieAliment>, ILienEspeceCategorieAlimentDAO
    {
        /// <summary>
        /// Récupère une liste des liens entre espèces et catégories d'aliments en fonction des verificateurs de conditions.
        /// </summary>
        /// <param name="conditions">Les conditions à appliquer pour filtrer les résultats.</param>
        /// <param name="relations">Les relations à appliquer aux résultats.</param>
        /// <param name="tris">Les triages à appliquer aux résultats.</param>
        /// <returns>Une liste des liens entre espèces et catégories d'aliments correspondant aux paramètres.</returns>
        public IEnumerable<LienEspeceCategorieAliment> GetLiensEspeceCategorieAliment(IList<ICondition> conditions,
                                                                                      IList<Relation> relations,
                                                                                      IList<Tri> tris = null)
        {
            // Loading relations can return the same link more than once, so Distinct keeps one of
            // each according to the entity's equality. The result is a deferred sequence,
            // evaluated on enumeration.
            return CommunDAO.GetObjects<LienEspeceCategorieAliment>(conditions, relations, tris).Distinct();
        }
    }
}

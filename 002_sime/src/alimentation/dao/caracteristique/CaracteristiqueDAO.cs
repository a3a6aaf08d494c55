using System.Collections.Generic;

using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.caracteristique
{
    /// <summary>
    /// Gestionnaire d'accès aux données des caractéristiques.
    /// </summary>
    public sealed class CaracteristiqueDAO : ParentDAO<Caracteristique>, ICaracteristiqueDAO
    {
        /// <summary>
        /// Récupère la liste des caractéristiques qui correspondent aux vérificateurs donnés.
        /// </summary>
        /// <param name="conditions">Les vérificateurs.</param>
        /// <param name="tris">Informations de tri.</param>
        /// <returns>La liste des caractéristiques.</returns>
        public IList<Caracteristique> GetCaracteristiques(IList<ICondition> conditions, IList<Tri> tris = null)
        {
            // Only filtering and sorting apply; related entities are not requested.
            return CommunDAO.GetObjects<Caracteristique>(conditions, tris);
        }
    }
}

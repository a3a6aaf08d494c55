using System.Collections.Generic;

using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.aliment
{
    /// <summary>
    /// Gestionnaire d'accès aux données des matières premières.
    /// </summary>
    public sealed class MatierePremiereDAO : ParentDAO<MatierePremiere>, IMatierePremiereDAO
    {
        /// <summary>
        /// Récupère la liste des matières premières qui correspondent aux vérificateurs donnés.
        /// </summary>
        /// <param name="conditions">Les vérificateurs.</param>
        /// <param name="tris">Informations de tri.</param>
        /// <returns>La liste des matières premières.</returns>
        public IList<MatierePremiere> GetMatieresPremieres(IList<ICondition> conditions, IList<Tri> tris = null)
        {
            // Only filtering and sorting apply here; no related entities are requested. A null
            // sort list is passed through unchanged.
            return CommunDAO.GetObjects<MatierePremiere>(conditions, tris);
        }
    }
}

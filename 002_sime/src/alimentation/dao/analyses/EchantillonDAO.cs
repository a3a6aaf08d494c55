using System.Collections.Generic;

using sime.alimentation.business.analyses;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.analyses
{
    /// <summary>
    /// Gestionnaire d'accès aux données des échantillons.
    /// </summary>
    public sealed class EchantillonDAO : ParentDAO<Echantillon>, IEchantillonDAO
    {
        /// <summary>
        /// Récupère la liste des échantillons qui correspondent aux vérificateurs donnés.
        /// </summary>
        /// <param name="conditions">Les vérificateurs.</param>
        /// <param name="tris">Informations de tri.</param>
        /// <returns>La liste des échantillons.</returns>
        public IList<Echantillon> GetEchantillons(IList<ICondition> conditions, IList<Tri> tris = null)
        {
            // No relations are loaded. A null sort list is passed on as is.
            return CommunDAO.GetObjects<Echantillon>(conditions, tris);
        }
    }
}

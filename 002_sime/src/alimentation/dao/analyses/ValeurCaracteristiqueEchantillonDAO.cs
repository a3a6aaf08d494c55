using System.Collections.Generic;

using sime.alimentation.business.analyses;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.analyses
{
    /// <summary>
    /// Gestionnaire d'accès aux données des valeurs de caractéristiques d'échantillons.
    /// </summary>
    public class ValeurCaracteristiqueEchantillonDAO : ParentDAO<ValeurCaracteristiqueEchantillon>, IValeurCaracteristiqueEchantillonDAO
    {
        /// <summary>
        /// Récupère les valeurs de caractéristiques d'échantillon correspondant aux vérificateurs spécifiés.
        /// </summary>
        /// <param name="conditions">Les vérificateurs.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats</param>
        /// <param name="tris">Les informations de tri.</param>
        /// <returns>La liste des valeurs de caractéristiques d'échantillon.</returns>
        public IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesEchantillon(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null)
        {
            // Conditions, relations and sorting are passed through unchanged. Unlike some sibling
            // methods, duplicates are not removed.
            return CommunDAO.GetObjects<ValeurCaracteristiqueEchantillon>(conditions, relations, tris);
        }
    }
}

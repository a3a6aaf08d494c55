using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.caracteristique
{
    /// <summary>
    /// Fournit des accès aux données persistantes des valeurs de caractéristiques d'aliments.
    /// </summary>
    /// <seealso cref="ValeurCaracteristiqueAliment"/>
    public class ValeurCaracteristiqueAlimentDAO : ParentDAO<ValeurCaracteristiqueAliment>, IValeurCaracteristiqueAlimentDAO
    {
        /// <summary>
        /// Récupère une valeur de caractéristique d'aliment correspondant aux conditions spécifiées.
        /// </summary>
        /// <param name="conditions">Les conditions.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>
        /// <returns>La valeur de caractéristique d'aliment.</returns>
        public ValeurCaracteristiqueAliment GetValeurCaracteristiqueAliment(IList<ICondition> conditions, IList<Relation> relations)
        {
            // A single object is returned, so the conditions should match at most one value.
            return CommunDAO.GetObject<ValeurCaracteristiqueAliment>(conditions, relations);
        }
    }
}

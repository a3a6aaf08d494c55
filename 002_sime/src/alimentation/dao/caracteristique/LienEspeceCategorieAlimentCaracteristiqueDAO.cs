using System.Collections.Generic;

using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.caracteristique
{
    /// <summary>
    /// Fournit des accès aux données persistantes pour les relations entre une espèce, une catégorie d'aliment et une caractéristique.
    /// </summary>
    /// <seealso cref="LienEspeceCategorieAlimentCaracteristique"/>
    public class LienEspeceCategorieAlimentCaracteristiqueDAO : ParentDAO<LienEspeceCategorieAlimentCaracteristique>, ILienEspeceCategorieAlimentCaracteristiqueDAO
    {
        /// <summary>
        /// Récupère la liste des liens entre les espèces, catégories d'aliment et caractéristiques correspondant aux vérificateurs.
        /// </summary>
        /// <param name="conditions">Les vérificateurs des résultats.</param>
        /// <returns>La liste des liens.</returns>
        public IList<LienEspeceCategorieAlimentCaracteristique> GetLiensEspeceCategorieAlimentCaracteristique(params ICondition[] conditions)
        {
            // No relations are loaded and no order is applied.
            return CommunDAO.GetObjects<LienEspeceCategorieAlimentCaracteristique>(conditions, null);
        }

        /// <summary>
        /// Récupère la liste des liens espèces, catégories d'aliment et caractéristiques correspondant aux vérificateurs.
        /// </summary>
        /// <param name="conditions">Les vérificateurs des résultats.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>
        /// <returns>La liste des liens.</returns>
        public IList<LienEspeceCategorieAlimentCaracteristique> GetLiensEspeceCategorieAlimentCaracteristique(IList<ICondition> conditions, IList<Relation> relations)
        {
            // Sorting is always null here, so results come in query order.
            return CommunDAO.GetObjects<LienEspeceCategorieAlimentCaracteristique>(conditions, relations, null);
        }
    }
}

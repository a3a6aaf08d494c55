using System.Collections.Generic;

using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.caracteristique
{
    /// <summary>
    /// Gestionnaire d'accès aux données des unités de mesure.
    /// </summary>
    public sealed class UniteMesureDAO : ParentDAO<UniteMesure>, IUniteMesureDAO
    {
        /// <summary>
        /// Récupère la liste de toutes les unités de mesure.
        /// </summary>
        /// <returns>La liste des unités de mesure.</returns>
        public IList<UniteMesure> GetUnitesMesure()
        {
            // A null sort list means no order is applied to the full list of units.
            return CommunDAO.GetAll<UniteMesure>(null);
        }

        /// <summary>
        /// Récupère la liste des unités de mesure qui correspondent aux vérificateurs donnés.
        /// </summary>
        /// <param name="conditions">Les vérificateurs.</param>
        /// <returns>La liste des unités de mesure.</returns>
        public IList<UniteMesure> GetUnitesMesure(params ICondition[] conditions)
        {
            // An empty argument list gives an empty condition array. No order is applied.
            return CommunDAO.GetObjects<UniteMesure>(conditions, null);
        }
    }
}

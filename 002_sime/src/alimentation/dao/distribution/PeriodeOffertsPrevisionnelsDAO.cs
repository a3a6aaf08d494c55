using System.Collections.Generic;
using System.Linq;

using sime.alimentation.business.distribution.offertRefus;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Gestionnaire d'accès aux données des périodes d'offerts prévisionnels.
    /// </summary>
    public sealed class PeriodeOffertsPrevisionnelsDAO : ParentDAO<PeriodeOffertsPrevisionnels>, IPeriodeOffertsPrevisionnelsDAO
    {

        /// <summary>
        /// Récupère la liste des périodes d'offerts prévisionnels qui correspondent aux vérificateurs et relations données.
        /// </summary>
        /// <param name="conditions">Les vérificateurs.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>
        /// <param name="tris">Informations de tri.</param>
        /// <returns>La liste des périodes d'offerts prévisionnels.</returns>
        public IEnumerable<PeriodeOffertsPrevisionnels> GetPeriodesOffertsPrevisionnels(IList<ICondition> conditions,
                                                                                        IList<Relation> relations,
                                                                                        IList<Tri> tris = null)
        {
            // Loading relations can repeat a period, so Distinct keeps one of each. The sequence
            // is deferred.
            return CommunDAO.GetObjects<PeriodeOffertsPrevisionnels>(conditions, relations, tris).Distinct();
        }
    }
}

/*
 * Data-access contract for forecast-offer periods, queried by conditions with the requested
 * relations loaded.
 */
using sime.alimentation.business.distribution.offertRefus;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Interface de la gestion des périodes d'offerts prévisionnels
    /// </summary>
    public interface IPeriodeOffertsPrevisionnelsDAO : IParentDAO<PeriodeOffertsPrevisionnels>
    {
        /// <summary>
        /// tris defaults to null, so callers may skip sorting, and results come back as an
        /// IEnumerable.
        /// </summary>
        IEnumerable<PeriodeOffertsPrevisionnels> GetPeriodesOffertsPrevisionnels(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null);
    }
}

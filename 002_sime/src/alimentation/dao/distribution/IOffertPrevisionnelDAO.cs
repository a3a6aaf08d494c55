/*
 * Data-access contract for forecast offers: a bulk save and a condition-based lookup.
 */
using sime.alimentation.business.distribution.offertRefus;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{
	public interface IOffertPrevisionnelDAO : IParentDAO<OffertPrevisionnel>
	{
		/// <summary>
		/// Takes an ISet, so the set's equality keeps duplicates out.
		/// </summary>
		void Enregistrer(ISet<OffertPrevisionnel> offertsPrevisionnels);
		IList<OffertPrevisionnel> GetOffertsPrevisionnels(params ICondition[] conditions);
	}
}

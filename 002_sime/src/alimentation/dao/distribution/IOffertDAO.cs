/*
 * Data-access contract for offered quantities, with a filtered query and a bulk save.
 */
using sime.alimentation.business.distribution.offertRefus;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{

	/// <summary>
	/// Interface de la gestion des offerts
	/// </summary>
	public interface IOffertDAO : IParentDAO<Offert>
	{
		IEnumerable<Offert> GetOfferts(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null);
		/// <summary>
		/// Saves a whole list of offers in one call.
		/// </summary>
		void Enregistrer(IList<Offert> offerts);
	}
}

using sime.alimentation.business.distribution.session;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{
	/// <summary>
	/// Interface de la gestion des sessions d'offerts
	/// </summary>
	public interface ISessionOffertsDAO : IParentDAO<SessionOfferts>
	{
		/// <summary>
		/// Loads offer sessions matching the conditions with relations, sorted when asked.
		/// </summary>
		IEnumerable<SessionOfferts> GetSessionsOfferts(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null);
	}
}

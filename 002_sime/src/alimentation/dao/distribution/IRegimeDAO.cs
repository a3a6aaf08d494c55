using sime.alimentation.business.distribution.regime;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{
	/// <summary>
	/// Interface de la gestion des régimes
	/// </summary>
	public interface IRegimeDAO : IParentDAO<Regime>
	{
		/// <summary>
		/// Loads diets matching the conditions with the given relations, sorted when a sort list is
		/// passed.
		/// </summary>
		IList<Regime> GetRegimes(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null);
	}
}

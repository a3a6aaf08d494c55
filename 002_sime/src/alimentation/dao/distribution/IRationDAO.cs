/*
 * Data-access contract for rations, typed on AbstractRation, with separate lookups for the simple
 * and mixed subtypes.
 */
using sime.alimentation.business.distribution.ration;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{
	/// <summary>
	/// Interface de la gestion des rations
	/// </summary>
	public interface IRationDAO : IParentDAO<AbstractRation>
	{
		/// <summary>
		/// Single-result lookups for each subtype take conditions plus the relations to load.
		/// </summary>
		RationSimple GetRationSimple(IList<ICondition> conditions, IList<Relation> relations);
		RationMelangee GetRationMelangee(IList<ICondition> conditions, IList<Relation> relations);

		/// <summary>
		/// Returns the abstract base type and takes only conditions, with no relations.
		/// </summary>
		IList<AbstractRation> GetRations(params ICondition[] conditions);
		IList<RationSimple> GetRationsSimples(IList<ICondition> conditions, IList<Relation> relations);
		IList<RationMelangee> GetRationsMelangees(IList<ICondition> conditions, IList<Relation> relations);
	}
}

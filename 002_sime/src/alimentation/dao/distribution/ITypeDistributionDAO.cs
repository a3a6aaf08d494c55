using sime.alimentation.business.distribution;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{
	/// <summary>
	/// Interface de la gestion des types de distribution
	/// </summary>
	public interface ITypeDistributionDAO : IParentDAO<TypeDistribution>
	{
		/// <summary>
		/// Returns every distribution type, sorted by the sorts passed, if any.
		/// </summary>
		IList<TypeDistribution> GetTypesDistribution(params Tri[] tris);
	}
}

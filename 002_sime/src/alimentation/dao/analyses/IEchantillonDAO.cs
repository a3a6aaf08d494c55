using sime.alimentation.business.analyses;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.analyses
{
	/// <summary>
	/// Interface de la gestion des échantillons
	/// </summary>
	public interface IEchantillonDAO : IParentDAO<Echantillon>
	{
		/// <summary>
		/// Returns samples matching all conditions, sorted only when a sort list is passed.
		/// </summary>
		IList<Echantillon> GetEchantillons(IList<ICondition> conditions, IList<Tri> tris = null);
	}
}

using sime.alimentation.business.common;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.numerotation
{
	/// <summary>
	/// Interface de la gestion des numéros bloqués
	/// </summary>
	public interface INumeroBloqueDAO : IParentDAO<NumeroBloque>
	{
		/// <summary>
		/// Returns blocked numbers matching the conditions, sorted only when a sort list is passed.
		/// </summary>
		IEnumerable<NumeroBloque> GetNumerosBloques(IList<ICondition> conditions, IList<Tri> tris = null);
	}
}

/*
 * Data-access contract for raw materials, queried with a list of conditions.
 */
using System.Collections.Generic;
using sime.commun_alimentation.dao.util;
using sime.alimentation.business.aliment;

namespace sime.alimentation.dao.aliment
{
	public interface IMatierePremiereDAO : IParentDAO<MatierePremiere>
	{
		/// <summary>
		/// tris may be left null.
		/// </summary>
		IList<MatierePremiere> GetMatieresPremieres(IList<ICondition> conditions, IList<Tri> tris = null);
	}
}

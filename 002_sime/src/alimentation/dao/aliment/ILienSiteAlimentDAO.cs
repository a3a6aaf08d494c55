using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.aliment
{
	/// <summary>
	/// Interface de la gestion des liens de sites à aliments
	/// </summary>
	public interface ILienSiteAlimentDAO : IParentDAO<LienSiteAliment>
	{
		/// <summary>
		/// Loads site links matching every condition given.
		/// </summary>
		IList<LienSiteAliment> GetLiensSiteAliment(params ICondition[] conditions);
		/// <summary>
		/// Same search, also loading the listed relations with the links.
		/// </summary>
		IList<LienSiteAliment> GetLiensSiteAliment(IList<ICondition> conditions, IList<Relation> relations);
	}
}

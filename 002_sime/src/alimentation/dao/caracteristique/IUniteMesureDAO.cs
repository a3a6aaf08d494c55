using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.caracteristique
{
	/// <summary>
	/// Interface de la gestion des unités de mesure
	/// </summary>
	public interface IUniteMesureDAO : IParentDAO<UniteMesure>
	{
		/// <summary>
		/// Returns every measurement unit, with no filter.
		/// </summary>
		IList<UniteMesure> GetUnitesMesure();
		/// <summary>
		/// Returns only the units matching every condition passed.
		/// </summary>
		IList<UniteMesure> GetUnitesMesure(params ICondition[] conditions);
	}
}

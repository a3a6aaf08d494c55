using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.caracteristique
{
	/// <summary>
	/// Interface de la gestion des caractéristiques
	/// </summary>
	public interface ICaracteristiqueDAO : IParentDAO<Caracteristique>
	{
		/// <summary>
		/// Returns characteristics matching the conditions, sorted only when a sort list is passed.
		/// </summary>
		IList<Caracteristique> GetCaracteristiques(IList<ICondition> conditions, IList<Tri> tris = null);
	}
}

using sime.alimentation.business.analyses;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.analyses
{
	/// <summary>
	/// Interface de la gestion des valeurs de caractéristiques d'échantillon
	/// </summary>
	public interface IValeurCaracteristiqueEchantillonDAO : IParentDAO<ValeurCaracteristiqueEchantillon>
	{
		/// <summary>
		/// Loads sample characteristic values with the given relations, sorted when a sort list is
		/// passed.
		/// </summary>
		IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesEchantillon(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null);
	}
}

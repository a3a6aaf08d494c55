using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.caracteristique
{
	/// <summary>
	/// Interface de la gestion des valeurs de caractéristiques d'aliment
	/// </summary>
	public interface IValeurCaracteristiqueAlimentDAO : IParentDAO<ValeurCaracteristiqueAliment>
	{
		/// <summary>
		/// Returns a single value, so the conditions should identify at most one feed value.
		/// </summary>
		ValeurCaracteristiqueAliment GetValeurCaracteristiqueAliment(IList<ICondition> conditions, IList<Relation> relations);
	}
}

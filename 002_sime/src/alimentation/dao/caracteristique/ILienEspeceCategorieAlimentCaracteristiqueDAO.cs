using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.caracteristique
{
	/// <summary>
	/// Interface de la gestion des liens espèce catégorie aliment à caractéristiques
	/// </summary>
	public interface ILienEspeceCategorieAlimentCaracteristiqueDAO : IParentDAO<LienEspeceCategorieAlimentCaracteristique>
	{
		/// <summary>
		/// Returns links matching every condition, without loading related objects.
		/// </summary>
		IList<LienEspeceCategorieAlimentCaracteristique> GetLiensEspeceCategorieAlimentCaracteristique(params ICondition[] conditions);

		/// <summary>
		/// Same search, also loading the listed relations, so callers can walk them afterwards.
		/// </summary>
		IList<LienEspeceCategorieAlimentCaracteristique> GetLiensEspeceCategorieAlimentCaracteristique(IList<ICondition> conditions, IList<Relation> relations);
	}
}

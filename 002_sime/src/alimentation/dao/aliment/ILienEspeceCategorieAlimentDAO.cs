using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.aliment
{
	/// <summary>
	/// Interface de la gestion des liens d'espèces à catégories d'aliments
	/// </summary>
	public interface ILienEspeceCategorieAlimentDAO : IParentDAO<LienEspeceCategorieAliment>
	{
		/// <summary>
		/// Returns links matching the conditions, with the relations loaded; with no sort list the
		/// order is left to the store.
		/// </summary>
		IEnumerable<LienEspeceCategorieAliment> GetLiensEspeceCategorieAliment(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null);
	}
}

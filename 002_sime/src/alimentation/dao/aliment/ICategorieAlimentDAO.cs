/*
 * Declares the data-access contract for food categories, layered on the generic parent DAO, with
 * lookups by id, root categories and species-based filters.
 */
using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.aliment
{
	/// <summary>
	/// Interface de la gestion des catégories d'aliments
	/// </summary>
	public interface ICategorieAlimentDAO : IParentDAO<CategorieAliment>
	{
		/// <summary>
		/// niveauHierarchie defaults to 0, and the relations array may be left empty.
		/// </summary>
		CategorieAliment GetCategorieAliment(int id, int niveauHierarchie = 0, params Relation[] relations);
		IList<CategorieAliment> GetCategoriesAliments(params Relation[] relations);
		IList<CategorieAliment> GetCategoriesRacines(int niveauHierarchie = 0, params Relation[] relations);
		IList<CategorieAliment> GetCategoriesAlimentsFromEspeces(
			bool distinct,
			IList<ICondition> conditions,
			IList<Relation> relations,
			IList<Tri> tris = null);
		/// <summary>
		/// Builds the Relation used to load sorted sub-categories down to the given depth.
		/// </summary>
		Relation GetRelationSousCategoriesTriees(int niveauHierarchie);

	}
}

/*
 * Data-access contract for characteristic categories: all categories, one category by id, or only
 * the root categories.
 */
using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.caracteristique
{
	/// <summary>
	/// Interface de la gestion des catégories de caractéristiques
	/// </summary>
	public interface ICategorieCaracteristiqueDAO : IParentDAO<CategorieCaracteristique>
	{
		IList<CategorieCaracteristique> GetCategoriesCaracteristiques(params Relation[] relations);


		/// <summary>
		/// niveauHierarchie defaults to 0, and the relations array may be empty.
		/// </summary>
		CategorieCaracteristique GetCategorieCaracteristique(int id, int niveauHierarchie = 0, params Relation[] relations);


		/// <summary>
		/// Root categories are returned as an IEnumerable rather than an IList.
		/// </summary>
		IEnumerable<CategorieCaracteristique> GetCategoriesCaracteristiquesRacines(int niveauHierarchie = 0, params Relation[] relations);




	}
}

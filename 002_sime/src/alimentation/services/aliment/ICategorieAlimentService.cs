/*
 * Food category service contract: it fetches categories by id or by parametrisation code, loads
 * them for forms, walks root and sub-categories, lists site links, validates, saves and deletes.
 */
using sime.alimentation.business.aliment;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.services.aliment
{
	/// <summary>
	/// Interface du service de catégorie d'aliment
	/// </summary>
	public interface ICategorieAlimentService
	{
		/// <summary>
		/// Same signature as the DAO lookup, with niveauHierarchie defaulting to 0.
		/// </summary>
		CategorieAliment GetCategorieAliment(int id, int niveauHierarchie = 0, params Relation[] relations);
		/// <summary>
		/// This overload is keyed by a parametrisation code string instead of an id.
		/// </summary>
		CategorieAliment GetCategorieAliment(string codeParametrage);
		CategorieAliment GetCategorieAlimentAvecMatieresPremieres(int id);
		CategorieAliment LoadCategorieAlimentForm(CategorieAliment categorieAliment);
		CategorieAliment LoadCategorieAlimentPourFenetreAliment(CategorieAliment categorieAliment, Utilisateur_Alimentation utilisateur);
		CategorieAliment LoadCategorieParente(CategorieAliment categorieAliment);
		/// <summary>
		/// limiterASitesUtilisateur defaults to true in this listing and in the next two.
		/// </summary>
		IEnumerable<CategorieAliment> GetCategoriesAliment(Utilisateur_Alimentation utilisateur, bool limiterASitesUtilisateur = true);
		IEnumerable<CategorieAliment> GetCategoriesAlimentRacines(Utilisateur_Alimentation utilisateur, bool limiterASitesUtilisateur = true);
		IEnumerable<CategorieAliment> GetSousCategoriesAliment(CategorieAliment categorieParente, Utilisateur_Alimentation utilisateur, bool limiterASitesUtilisateur = true);
		/// <summary>
		/// Site links are returned for the root categories here, and for the sub-categories of a
		/// given category on the next line.
		/// </summary>
		IEnumerable<LienSiteCategorieAliment> GetLiensSiteCategoriesAlimentsRacines(Site_Alimentation site);
		IEnumerable<LienSiteCategorieAliment> GetLiensSiteSousCategoriesAliments(CategorieAliment categorieAliment, Site_Alimentation site);

		/// <summary>
		/// Same validation pattern as for foods: a bool result, with errors and warnings returned
		/// in out dictionaries.
		/// </summary>
		bool IsCategorieAlimentOK(CategorieAliment categorieAliment, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings);
		bool IsSuppressionPossible(CategorieAliment categorieAliment, out string message);
		bool SaveIsNew(CategorieAliment categorieAliment);
		void Supprimer(CategorieAliment categorieAliment);
	}
}

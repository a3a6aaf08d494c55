/*
 * Food service contract: it loads foods for forms, lists them by category, site, user and optional
 * date range, validates, saves and deletes them.
 */
using sime.alimentation.business.aliment;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System;
using System.Collections.Generic;

namespace sime.alimentation.services.aliment
{
	/// <summary>
	/// Interface du service d'aliment
	/// </summary>
	public interface IAlimentService
	{
		Relation RelationIngredients { get; }
		Aliment LoadAlimentForm(Aliment aliment, Utilisateur_Alimentation utilisateur);
		Aliment LoadAlimentAvecIngredients(Aliment aliment);
		/// <summary>
		/// dateDebut and dateFin are optional and default to null in every GetAliments and
		/// GetLiensSiteAliment overload.
		/// </summary>
		IEnumerable<Aliment> GetAliments(CategorieAliment categorieAliment, Utilisateur_Alimentation utilisateur, bool limiterASitesUtilisateur, DateTime? dateDebut = null, DateTime? dateFin = null);
		IEnumerable<Aliment> GetAliments(Site_Alimentation site, DateTime? dateDebut = null, DateTime? dateFin = null);
		IEnumerable<Aliment> GetAliments(CategorieAliment categorieAliment, Site_Alimentation site, DateTime? dateDebut = null, DateTime? dateFin = null);
		IList<LienSiteAliment> GetLiensSiteAliment(CategorieAliment categorieAliment, Site_Alimentation site, DateTime? dateDebut = null, DateTime? dateFin = null);

		/// <summary>
		/// Returns a bool and reports errors and warnings through two dictionaries keyed by string.
		/// </summary>
		bool IsAlimentOK(Aliment aliment, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings);
		/// <summary>
		/// The explanation comes back through the out message.
		/// </summary>
		bool IsSuppressionPossible(Aliment aliment, out string message);
		bool SaveIsNew(Aliment aliment);
		void Supprimer(Aliment aliment);
	}
}

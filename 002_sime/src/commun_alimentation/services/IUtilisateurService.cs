/*
 * Declares user lookups by LDAP identifier or by site, a user's assignments on a site, and the
 * edit cycle of a user's work site: loading, validating, saving and deleting.
 */
using sime.commun_alimentation.business;
using System.Collections.Generic;

namespace sime.commun_alimentation.services {
    public interface IUtilisateurService {

		#region Méthodes

		Utilisateur_Alimentation GetUtilisateurAvecAffectationsActives(string ldap);

		IList<Utilisateur_Alimentation> GetUtilisateurs(Site_Alimentation site);
		IEnumerable<LienSiteUtilisateur> GetLiensSiteUtilisateurs(Site_Alimentation site);
		IList<Usr_Alimentation> GetAffectations(Utilisateur_Alimentation utilisateur, Site_Alimentation site);

		SiteTravailUtilisateur LoadSiteTravailUtilisateurForm(SiteTravailUtilisateur siteTravailUtilisateur);
		bool IsSiteTravailUtilisateurOK(SiteTravailUtilisateur siteTravailUtilisateur, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings);
		bool SaveIsNew(SiteTravailUtilisateur siteTravailUtilisateur);
		/// <summary>
		/// Takes no argument, unlike the other work-site methods, which each receive a
		/// SiteTravailUtilisateur.
		/// </summary>
		void SupprimerSiteTravailUtilisateur();
		#endregion
	}
}

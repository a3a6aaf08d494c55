using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.dao.business {

    /// <summary>
    /// Interface du DAO de la BD distante associé à la classe Utilisateur.
    /// </summary>
    public interface IUtilisateurDAO : IParentDAO<Utilisateur_Alimentation>
    {
        #region Methodes

        /// <summary>
        /// Searches by directory login; the listed relations are loaded on the user.
        /// </summary>
        Utilisateur_Alimentation GetUtilisateurByLdap(string ldap, params Relation[] relations);
        IList<Utilisateur_Alimentation> GetUtilisateurs(Site_Alimentation site);
		/// <summary>
		/// Assignments are scoped to one user on one site.
		/// </summary>
		IList<Usr_Alimentation> GetAffectations(Utilisateur_Alimentation utilisateur, Site_Alimentation site);

		#endregion
	}
}

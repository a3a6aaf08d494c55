/*
 * Declares unit and site lookups by user, by species set or by a list of string identifiers.
 */
using sime.commun_alimentation.business;
using System.Collections.Generic;

namespace sime.commun_alimentation.services
{

	/// <summary>
	/// Interface des méthodes appellables pour le métier des unités et sites.
	/// </summary>
	public interface IUniteSiteService
    {
        #region Méthodes

        // Unites

        IEnumerable<Unite_Alimentation> GetUnites(Utilisateur_Alimentation utilisateur, bool limiterAuxAffectations = true);
		/// <summary>
		/// Selects units from a set of species rather than from a user.
		/// </summary>
		IEnumerable<Unite_Alimentation> GetUnites(ISet<Espece_Alimentation> especes);

		// Sites

		IEnumerable<Site_Alimentation> GetSites(Utilisateur_Alimentation utilisateur, Unite_Alimentation unite = null, bool limiterAuxAffectations = true);
        /// <summary>
        /// Both parameters default to null, so it can be called with no arguments.
        /// </summary>
        IList<Site_Alimentation> GetSites(Unite_Alimentation unite = null, ISet<Espece_Alimentation> especes = null);
        IList<Site_Alimentation> GetSites(IEnumerable<string> listeId);
        #endregion
    }
}

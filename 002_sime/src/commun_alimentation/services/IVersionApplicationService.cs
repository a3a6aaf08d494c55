namespace sime.commun_alimentation.services {
    /// <summary>
    /// Interface des méthodes appellables pour le métier des versions de l'applications.
    /// </summary>
    public interface IVersionApplicationService {
        
		#region Méthodes

		/// <summary>
		/// Looks a version up by its number.
		/// </summary>
		sime.commun.business.VersionApplication GetVersionApplication(int numero);
        /// <summary>
        /// Returns the highest version, for comparison with the running one.
        /// </summary>
        sime.commun.business.VersionApplication GetDerniereVersionApplication();
        #endregion
    }
}

using sime.commun_alimentation.business;
using System.Collections.Generic;

namespace sime.commun_alimentation.services{
    /// <summary>
    /// Interface des méthodes appellables pour le métier des fenêtres de l'application.
    /// </summary>
    public interface IFenetreService
    {
        #region Méthodes

		/// <summary>
		/// Lists the windows to which rights can be attached.
		/// </summary>
		IList<Fenetre> GetFenetres();

        #endregion
    }
}

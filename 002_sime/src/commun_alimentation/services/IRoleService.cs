using sime.commun_alimentation.business;
using System.Collections.Generic;

namespace sime.commun_alimentation.services {
    /// <summary>
    /// Interface des méthodes appellables pour le métier des rôles.
    /// </summary>
	public interface IRoleService
    {
        #region Méthodes

        /// <summary>
        /// Lists all roles.
        /// </summary>
        IList<Role_Alimentation> GetRoles();

        #endregion
    }
}

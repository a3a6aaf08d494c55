using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.dao.business {

    /// <summary>
    /// Interface du DAO de la BD distante associé à la classe Role.
    /// </summary>
	public interface IRoleDAO : IParentDAO<Role_Alimentation>
    {
        #region Methodes

        /// <summary>
        /// Roles are returned in the given order; with no sort list, in query order.
        /// </summary>
        IList<Role_Alimentation> GetRoles(IList<Tri> tris = null);

        #endregion
    }
}

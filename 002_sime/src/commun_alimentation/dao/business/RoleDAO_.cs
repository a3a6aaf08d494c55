/*
 * Lists every role record through CommunDAO with no filter. The roles are in the order given by
 * tris, or unsorted when tris is null.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.business
{
    public class RoleDAO_ : ParentDAO<Role_Alimentation>, IRoleDAO
    {
        public IList<Role_Alimentation> GetRoles(IList<Tri> tris = null)
        {
            return CommunDAO.GetObjects<Role_Alimentation>(null, tris);
        }
    }
}

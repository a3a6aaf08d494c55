/*
 * Passes role lookups straight through to the shared simeCommunDao inherited from SuperDao: all
 * roles, every role a user has held, or only the roles whose Usr links are still in force.
 */
using System.Collections.Generic;
using sime.commun_alimentation.business;

namespace sime.commun_alimentation.dao
{
    public class RoleDAO : SuperDao
    {
        public List<Role_Alimentation> getRoles()
        {
            return simeCommunDao.getRoles();
        }

        public List<Role_Alimentation> getRoleByUser(Utilisateur_Alimentation user) 
        {
        	return simeCommunDao.getRolesByUser(user);
        }
        public List<Role_Alimentation> getRolesActifByUser(Utilisateur_Alimentation user)
        {
            return simeCommunDao.getRolesActifByUser(user);
        }
    }
}

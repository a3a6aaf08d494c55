/*
 * Passes role lookups on to the simeCommunDao inherited from SuperDao: every role, every role ever
 * assigned to a user, or only that user's roles that are still in effect.
 */
using System.Collections.Generic;
using sime.commun.helper;
using sime.commun.business;
using Spring.Context.Support;
using Spring.Context;


namespace sime.commun.dao
{
    /// <summary>
    /// Description résumée de RoleDAO
    /// </summary>
    public class RoleDAO : SuperDao
    {
        public List<Role> getRoles()
        {
            return simeCommunDao.getRoles();

        }

        public List<Role> getRoleByUser(Utilisateur user)
        {
            return simeCommunDao.getRolesByUser(user);
        }

        /// <summary>
        /// In effect means an assignment whose DateFin holds the minimum date or falls after today.
        /// </summary>
        public List<Role> getRolesActifByUser(Utilisateur user)
        {
            return simeCommunDao.getRolesActifByUser(user);

        }
    }
}

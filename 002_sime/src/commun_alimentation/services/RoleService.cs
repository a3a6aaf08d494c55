/*
 * Returns every role from an injected DAO, sorted by label; nothing here assigns the DAO.
 */
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.services
{
    public class RoleService : IRoleService
    {
        private IRoleDAO RoleDAO { get; set; }

        public IList<Role_Alimentation> GetRoles()
        {
            Tri triLibelle = new Tri(Role_Alimentation.CHAMP_LIBELLE);
            IList<Tri> tris = new List<Tri>{triLibelle};
            return RoleDAO.GetRoles(tris);
        }
    }
}

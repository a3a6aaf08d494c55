/*
 * Lists every window record through CommunDAO with no filter condition. The records are in the
 * order given by tris, or unsorted when tris is null.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.business
{
    public class FenetreDAO : ParentDAO<Fenetre>, IFenetreDAO
    {
        public IList<Fenetre> GetFenetres(IList<Tri> tris = null)
        {
            return CommunDAO.GetObjects<Fenetre>(null, tris);
        }
    }
}

/*
 * Reads window-rights records through CommunDAO. One method filters by any number of conditions
 * without sorting, and the other loads every record with the given relations and an optional sort
 * order.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.business
{
    public class DroitsFenetreDAO : ParentDAO<DroitsFenetre>, IDroitsFenetreDAO
    {
        public IList<DroitsFenetre> GetDroitsFenetre(params ICondition [] conditions)
        {
            return CommunDAO.GetObjects<DroitsFenetre>(conditions, null);
        }

        public IList<DroitsFenetre> GetDroitsFenetres(IList<Relation> relations, IList<Tri> tris = null)
        {
            return CommunDAO.GetAll<DroitsFenetre>(relations, tris);
        }
    }
}

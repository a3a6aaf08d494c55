/*
 * Declares window-rights lookups on top of the generic IParentDAO operations, one filtered by
 * conditions and one by relations with optional sorting.
 */
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.dao.business{

    public interface IDroitsFenetreDAO : IParentDAO<DroitsFenetre>
    {
        #region Methodes

        IList<DroitsFenetre> GetDroitsFenetre(params ICondition[] conditions);
        IList<DroitsFenetre> GetDroitsFenetres(IList<Relation> relations, IList<Tri> tris = null);

        #endregion
    }


}

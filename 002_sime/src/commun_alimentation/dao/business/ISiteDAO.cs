/*
 * Adds to IParentDAO a site listing filtered by a params array of conditions, which may also be
 * empty.
 */
using System.Collections.Generic;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.business;

namespace sime.commun_alimentation.dao.business
{
    public interface ISiteDAO : IParentDAO<Site_Alimentation>
    {
        #region Methodes
        IList<Site_Alimentation> GetSites(params ICondition[] conditions);
        #endregion
    }
}

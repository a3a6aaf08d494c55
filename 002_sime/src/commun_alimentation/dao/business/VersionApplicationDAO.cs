/*
 * Reads application version records, an entity from sime.commun.business, through CommunDAO. It
 * returns either one record that matches the conditions or every matching record, unsorted.
 */
using sime.commun.business;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.business
{
    public class VersionApplicationDAO : ParentDAO<VersionApplication>, IVersionApplicationDAO
    {
        public VersionApplication GetVersionApplication(params ICondition[] conditions)
        {
            return CommunDAO.GetObject<VersionApplication>(conditions);
        }

        public IList<VersionApplication> GetVersionsApplication(params ICondition[] conditions)
        {
            return CommunDAO.GetObjects<VersionApplication>(conditions, null);
        }
    }
}

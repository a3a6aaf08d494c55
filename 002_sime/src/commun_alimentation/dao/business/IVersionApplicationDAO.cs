/*
 * Adds single and list lookups of application versions, both filtered by conditions; the entity
 * type comes from sime.commun.business, not from commun_alimentation.
 */
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.dao.business {
    public interface IVersionApplicationDAO : IParentDAO<sime.commun.business.VersionApplication> {
        #region Methodes

        sime.commun.business.VersionApplication GetVersionApplication(params ICondition[] conditions);
        IList<sime.commun.business.VersionApplication> GetVersionsApplication(params ICondition[] conditions);

        #endregion
    }
}

/*
 * Declares the data access contract for SessionRefus, adding nothing to IParentDAO.
 */
using sime.alimentation.business.distribution.session;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.distribution
{
	public interface ISessionRefusDAO : IParentDAO<SessionRefus>
	{
	}
}

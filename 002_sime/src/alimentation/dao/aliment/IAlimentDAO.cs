/*
 * Declares the data access contract for Aliment, adding nothing to IParentDAO.
 */
using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.aliment
{
	public interface IAlimentDAO : IParentDAO<Aliment>
	{
	}
}

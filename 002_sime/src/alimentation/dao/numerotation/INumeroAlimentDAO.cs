/*
 * Declares the data access contract for NumeroAliment, adding nothing to IParentDAO.
 */
using sime.alimentation.business.numerotation;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.numerotation
{
	public interface INumeroAlimentDAO : IParentDAO<NumeroAliment>
	{
	}
}

/*
 * Declares the data access contract for ValeurDiscrete, adding nothing to IParentDAO.
 */
using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.caracteristique
{
	public interface IValeurDiscreteDAO : IParentDAO<ValeurDiscrete>
	{
	}
}

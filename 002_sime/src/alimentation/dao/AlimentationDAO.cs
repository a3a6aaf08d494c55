/*
 * Concrete sealed data-access class that adds nothing to CommunDAO.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using sime.alimentation.business.numerotation;
namespace sime.alimentation.dao
{
    public sealed class AlimentationDAO : CommunDAO
    {
    }
}

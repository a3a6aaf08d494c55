/*
 * Data access for NumeroApprovisionnement that only has the behaviour inherited from ParentDAO.
 */
using sime.commun_alimentation.dao.util;
using sime.alimentation.business.numerotation;

namespace sime.alimentation.dao.numerotation
{
    public sealed class NumeroApprovisionnementDAO : ParentDAO<NumeroApprovisionnement>, INumeroApprovisionnementDAO
    {
    }
}

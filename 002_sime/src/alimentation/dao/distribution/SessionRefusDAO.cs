using sime.alimentation.business.distribution.session;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Gestionnaire d'accès aux données des sessions de refus.
    /// </summary>
    public sealed class SessionRefusDAO : ParentDAO<SessionRefus>, ISessionRefusDAO
    {
    }
}

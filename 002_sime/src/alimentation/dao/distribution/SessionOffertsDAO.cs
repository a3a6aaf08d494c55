using System.Collections.Generic;
using System.Linq;

using sime.alimentation.business.distribution.session;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Gestionnaire d'accès aux données des sessions d'offerts.
    /// </summary>
    public sealed class SessionOffertsDAO : ParentDAO<SessionOfferts>, ISessionOffertsDAO
    {
        /// <summary>
        /// Récupère une collection de sessions d'offerts en focntion d'une liste de conditions et de relations.
        /// </summary>
        /// <param name="conditions">Les conditions à appliquer pour filter les résultats.</param>
        /// <param name="relations">Les relations à appliquer aux résultats.</param>
        /// <param name="tris">Les triages à appliquer pour trier les résultats.</param>
        public IEnumerable<SessionOfferts> GetSessionsOfferts(IList<ICondition> conditions, IList<Relation> relations,
                                                              IList<Tri> tris = null)
        {
            // Loaded relations can repeat a session, so Distinct keeps one per entity. Evaluation
            // is deferred.
            return CommunDAO.GetObjects<SessionOfferts>(conditions, relations, tris).Distinct();
        }
    }
}

/*
 * Data access for Offert entities: it reads them through the shared condition, relation and sort
 * helpers and saves lists of them one at a time.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using sime.alimentation.business.distribution.offertRefus;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.distribution
{
    public sealed class OffertDAO : ParentDAO<Offert>, IOffertDAO
    {
        #region Methods

        public IEnumerable<Offert> GetOfferts(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null)
        {
            // Distinct drops repeated entries from the loaded sequence using Offert's equality,
            // and it is evaluated lazily when the result is enumerated.
            return CommunDAO.GetObjects<Offert>(conditions, relations, tris).Distinct();
        }
        public void Enregistrer (IList<Offert> offerts)
        {
            // Each offer is saved separately, and an empty list saves nothing.
            foreach (Offert o in offerts)
            {                    
                    SaveIsNew(o);
            }
        }

        #endregion
    }
}

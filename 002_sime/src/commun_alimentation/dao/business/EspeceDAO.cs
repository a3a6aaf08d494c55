/*
 * Reads species records through CommunDAO. It returns one record that matches the conditions, or a
 * list: every record, every record with the given relations, or a filtered list with optional
 * sorting.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.business
{
    public sealed class EspeceDAO : ParentDAO<Espece_Alimentation>, IEspeceDAO
    {
        public Espece_Alimentation GetEspece(params ICondition[] conditions)
        {
            return CommunDAO.GetObject<Espece_Alimentation>(conditions);
        }

        public IList<Espece_Alimentation> GetEspeces()
        {
            return CommunDAO.GetAll<Espece_Alimentation>();
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless GetEspeces, not to this params
        /// overload.
        /// </summary>
        public IList<Espece_Alimentation> GetEspeces(params Relation[] relations)
        {
            return CommunDAO.GetAll<Espece_Alimentation>(relations);
        }

        public IList<Espece_Alimentation> GetEspeces(IList<ICondition> conditions, IList<Tri> tris = null)
        {
            return CommunDAO.GetObjects<Espece_Alimentation>(conditions, tris);
        }
    }
}

/*
 * Reads measurement units through the shared DAO helpers, always sorted by name.
 */
using NHibernate.Criterion;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.business;
using sime.commun_alimentation.dao.util;
using Spring.Context.Support;
using System.Collections.Generic;
using System.Linq;

namespace sime.commun_alimentation.dao.business
{
    public class UniteDAO_ : ParentDAO<Unite_Alimentation>, IUniteDAO
    {
        /// <summary>
        /// A new list is built on each read, so a caller changing the sort list cannot affect later
        /// queries.
        /// </summary>
        private IList<Tri> TriNom
        {
            get { return new List<Tri>() { new Tri(Unite_Alimentation.CHAMP_NOM) }; }
        }

        public IList<Unite_Alimentation> GetUnites()
        {
            return CommunDAO.GetAll<Unite_Alimentation>(TriNom);
        }

        /// <summary>
        /// No filter conditions are given. The requested relations are loaded with the units, and
        /// Distinct removes repeated units from the result.
        /// </summary>
        public IEnumerable<Unite_Alimentation> GetUnites(params Relation[] relations)
        {
            return CommunDAO.GetObjects<Unite_Alimentation>(null, relations, TriNom).Distinct();
        }
    }
}

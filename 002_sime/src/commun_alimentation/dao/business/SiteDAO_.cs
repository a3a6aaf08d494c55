/*
 * Lists the sites that match the given conditions through CommunDAO, always sorted by unit name
 * and then by site name.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.business
{
    public class SiteDAO_ : ParentDAO<Site_Alimentation>, ISiteDAO
    {
        /// <summary>
        /// Example: the sites of unit A come before those of unit B, and within one unit the sites
        /// are ordered by their own name.
        /// </summary>
        private IList<Tri> TrisNom
        {
            get
            {
                return new List<Tri>()
                {
                    new Tri(Site_Alimentation.CHAMP_UNITE + "." + Unite_Alimentation.CHAMP_NOM),
                    new Tri(Site_Alimentation.CHAMP_NOM)
                };
            }
        }

        public IList<Site_Alimentation> GetSites(params ICondition[] conditions)
        {
            return CommunDAO.GetObjects<Site_Alimentation>(conditions, this.TrisNom);
        }
    }
}

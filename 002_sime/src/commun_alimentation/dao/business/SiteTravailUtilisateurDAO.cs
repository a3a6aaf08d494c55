/*
 * Fetches a single user work-site record through CommunDAO. It passes the given conditions and
 * relations straight through.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.business
{
    public class SiteTravailUtilisateurDAO : ParentDAO<SiteTravailUtilisateur>, ISiteTravailUtilisateurDAO
    {
        public SiteTravailUtilisateur GetSiteTravailUtilisateur(IList<ICondition> conditions, IList<Relation> relations)
        {
            return CommunDAO.GetObject<SiteTravailUtilisateur>(conditions, relations);
        }
    }
}

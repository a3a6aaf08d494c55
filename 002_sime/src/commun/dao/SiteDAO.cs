/*
 * Gives site lookups to callers, mostly by passing them to the shared simeCommunDao, and switches
 * to the full per-unit list when Gestionnaire reports a super user.
 */
using System.Collections.Generic;
using sime.commun.helper;
using sime.commun.business;


namespace sime.commun.dao
{
    /// <summary>
    /// Description résumée de SiteDAO
    /// </summary>
    public class SiteDAO:SuperDao
    {
       

        public List<Site> getSitesByUnite(Unite unite)
        {
            return simeCommunDao.getSitesByUnite(unite);
        }



        public List<string> getWsByUser(Utilisateur user)
        {
            return simeCommunDao.getWsByUser(user);
        }

        public List<Site> getSitesByUniteEtUser(Unite unite, Utilisateur user)
        {
            
            // A super user gets every site of the unit that has a NomBD, with no assignment or
            // working-site filter, and the user argument is ignored.
            if(Gestionnaire.isSuper())
            {
                return getSitesByUnite(unite);
            }
            return simeCommunDao.getSitesByUniteEtUser(unite, user);
        }

        public List<Site> getTousLesSitesByUniteEtUser(Unite unite, Utilisateur user)
        {

            // Differs from getSitesByUniteEtUser only for users who are not super, who here skip
            // the working-site filter.
            if (Gestionnaire.isSuper())
            {
                return getSitesByUnite(unite);
            }
            return simeCommunDao.getTousLesSitesByUniteEtUser(unite, user);
        }

        public List<Site> getSitesByUser(Utilisateur user)
        {
            return simeCommunDao.getSitesByUser(user);
        }
    }
}

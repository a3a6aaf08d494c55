/*
 * Passes unit lookups to the shared simeCommunDao: getUnites limits them to the connected user's
 * sites unless that user is super, and getToutesUnites returns every unit.
 */
using System.Collections.Generic;
using sime.commun.helper;
using sime.commun.business;


namespace sime.commun.dao
{
    /// <summary>
    /// Description résumée de UniteDAO
    /// </summary>
    public class UniteDAO : SuperDao
    {

        

        public List<Unite> getUnites()
        {
            return simeCommunDao.getUnites();

        }

        public List<Unite> getToutesUnites()
        {
            return simeCommunDao.getToutestUnites();

        }
    }
}

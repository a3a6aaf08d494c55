/*
 * Declares a lot DAO that only inherits from SuperSanitaireDao.
 */
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    public class LotDAO : SuperSanitaireDao
    {
        
    }
}

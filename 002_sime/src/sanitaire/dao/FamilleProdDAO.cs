using sime.sanitaire.business;
using System.Collections.Generic;

namespace sime.sanitaire.dao
{
    /// <summary>
    /// Loads every product family through aldarenDao.
    /// </summary>
    public class FamilleProdDAO : SuperSanitaireDao
    {
        public List<FamilleProd> getFamillesProd()
        {
            return aldarenDao.getFamillesProd();
        }
    }
}

/*
 * Returns the list of product units straight from aldarenDao.getUnitesProd, with no filtering or
 * post-processing here.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using sime.sanitaire.business;
using sime.commun.helper;
using System.Windows.Forms;
using draverex;

namespace sime.sanitaire.dao
{
    public class UniteProdDAO : SuperSanitaireDao
    {
        public List<UniteProd> getUnitesProd()
        {
            return aldarenDao.getUnitesProd();
        }
    }
}

/*
 * Returns the VoieAdm list from aldarenDao.getVoiesAdm as is, with no filtering or ordering added
 * here.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using sime.sanitaire.business;
using sime.commun.helper;
using System.Windows.Forms;
using draverex;

namespace sime.sanitaire.dao
{
    public class VoieAdmDAO : SuperSanitaireDao
    {
        public List<VoieAdm> getVoiesAdm()
        {
            return aldarenDao.getVoiesAdm();
        }

    }
}

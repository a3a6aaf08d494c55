/*
 * Returns reference products through aldarenDao.getRefProduits, passing the result straight to the
 * caller without change.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using sime.sanitaire.business;
using sime.commun.helper;
using System.Windows.Forms;

namespace sime.sanitaire.dao
{
    class RefProduitDAO : SuperSanitaireDao
    {
        public List<RefProduit> getProduitsSansDetail()
        {
            return aldarenDao.getRefProduits();
        }
    }
}

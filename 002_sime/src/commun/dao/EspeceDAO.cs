using System.Collections.Generic;

using sime.commun.business;
using sime.commun.dao;

namespace sime.commun.dao
{
    /// <summary>
    /// Species lookups are passed straight through to the shared DAO.
    /// </summary>
    public class EspeceDAO : SuperDao
    {
        /// <summary>
        /// Méthode pour récuperer la liste des especes
        /// </summary>
        /// <returns>La liste des espèces</returns>
        public List<Espece> getEspeces()
        {
            return simeCommunDao.getEspeces();
        }

        /// <summary>
        /// Méthode pour récuperer une espece grace à son code
        /// </summary>
        /// <param name="code">Le code de l'espèce</param>
        /// <returns>L'espece</returns>
        public Espece getEspeceByCode(string code)
        {
            // The code is passed on as given. What happens for a missing code depends on
            // ISimeCommunDAO.
            return simeCommunDao.getEspeceByCode(code);
        }
    }
}

/*
 * Gets the laboratories of a unit by passing the unit to aldarenDao.
 */
using System.Collections.Generic;
using sime.sanitaire.business;
using sime.commun.business;

namespace sime.sanitaire.dao
{
    class LaboDAO : SuperSanitaireDao
    {
        public List<Labo> getLaboByUnite(Unite unite)
        {
            return aldarenDao.getLaboByUnite(unite);
        }
    }
}

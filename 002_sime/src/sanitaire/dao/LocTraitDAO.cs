/*
 * Gets every LocTrait entry from aldarenDao, with no filter.
 */
using System.Collections.Generic;
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    public class LocTraitDAO : SuperSanitaireDao
    {
        public List<LocTrait> getLocTraits()
        {
            return aldarenDao.getLocTraits();
        }

    }
}

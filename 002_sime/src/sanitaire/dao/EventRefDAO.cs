/*
 * Gets the event references of an event family by passing the family to aldarenDao.
 */
using System.Collections.Generic;
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    public class EventRefDAO : SuperSanitaireDao
    {
        public List<EventRef> getEventRefByFamilleEvent(FamilleEvent famille)
        {
            return aldarenDao.getEventRefByFamilleEvent(famille);
        }
    }
}

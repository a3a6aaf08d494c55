/*
 * Gets the history entries of an event by passing the event to aldarenDao.
 */
using System.Collections.Generic;
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    public class HistoEventDAO : SuperSanitaireDao
    {
        public List<HistoEvent> getHistosByEvent(Evenement eve)
        {
            return aldarenDao.getHistosByEvent(eve);
        }
    }
}

using System.Collections.Generic;
using sime.sanitaire.business;
using sime.commun.business;

namespace sime.sanitaire.dao
{
    /// <summary>
    /// Thin wrapper that hands the farm links of a hospital site to aldarenDao.
    /// </summary>
    public class ElevageAssocieDAO : SuperSanitaireDao
    {
        /// <summary>
        /// Returns the link records, while getElevagesByHopital returns the linked sites
        /// themselves.
        /// </summary>
        public List<ElevageAssocie> getElevagesAssociesByHopital(Site hopital)
        {
            return aldarenDao.getElevagesAssociesByHopital(hopital);
        }

        public List<Site> getElevagesByHopital(Site hopital)
        {
            return aldarenDao.getElevagesByHopital(hopital);
        }
    }
}

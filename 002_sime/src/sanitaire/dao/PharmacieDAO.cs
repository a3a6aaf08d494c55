/*
 * Passes pharmacy lookups to aldarenDao, either for the pharmacies of one site or for those of a
 * unit.
 */
using System.Collections.Generic;
using sime.sanitaire.business;
using sime.commun.business;

namespace sime.sanitaire.dao
{
    class PharmacieDAO : SuperSanitaireDao
    {
        public List<Pharmacie> getPharmacieBySite(Site site)
        {
            return aldarenDao.getPharmacieBySite(site);
        }

        public List<Pharmacie> getPharmaciesByUnite(Unite unite)
        {
            return aldarenDao.getPharmaciesByUnite(unite);
        }
    }
}

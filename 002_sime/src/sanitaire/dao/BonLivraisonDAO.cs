using System.Collections.Generic;
using sime.sanitaire.business;
using sime.commun.business;

namespace sime.sanitaire.dao
{
    /// <summary>
    /// Loads the delivery notes of a site.
    /// </summary>
    class BonLivraisonDAO : SuperSanitaireDao
    {
        public List<BonLivraison> getBonLivraisonBySite(Site site)
        {
            return aldarenDao.getBonLivraisonBySite(site);
        }
    }
}

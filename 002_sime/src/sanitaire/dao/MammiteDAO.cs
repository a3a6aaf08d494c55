/*
 * Reads mastitis records and their teats through aldarenDao. The site-and-dates query also
 * attaches each record's event to its Animal, resolved through Gestionnaire.getAnimalByBdEtId.
 */
using System;
using System.Collections.Generic;
using sime.sanitaire.business;
using sime.commun.business;
using sime.commun.helper;

namespace sime.sanitaire.dao
{
    public class MammiteDAO : SuperSanitaireDao
    {
        public Mammite getMammiteByEvenement(Evenement evenement)
        {
            return aldarenDao.getMammiteByEvenement(evenement);
        }
        
        public List<Trayon> getTrayonsByMammite(Mammite mammite)
        {
            return aldarenDao.getTrayonsByMammite(mammite);
        }

        /// <summary>
        /// A null result from aldarenDao is returned unchanged. Each Mammite must carry its
        /// Evenement, which is dereferenced to read AnimalBD and AnimalID.
        /// </summary>
        public List<Mammite> getMammitesBySiteAndDates(Site site, DateTime dateDebut, DateTime dateFin)
        {
            List<Mammite> lstMa = aldarenDao.getMammitesBySiteAndDates(site, dateDebut, dateFin);
            if (lstMa != null)
            {
                foreach (Mammite ma in lstMa)
                {
                    ma.Evenement.Animal = Gestionnaire.getAnimalByBdEtId(ma.Evenement.AnimalBD, ma.Evenement.AnimalID);
                }
            }
            return lstMa;
        }
    }
}

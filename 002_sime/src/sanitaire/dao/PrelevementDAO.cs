/*
 * Loads Prelevement lists through the inherited aldarenDao. For three of the five queries, it also
 * fills each sample's Animal from Gestionnaire.getAnimalByBdEtId, using the sample's AnimalBD and
 * AnimalID pair. The by-animal and by-lot queries also sort the result. The dated by-site query
 * attaches animals without sorting. The undated by-site query and the delivery-note query return
 * the lookup result untouched. A null list from any lookup is passed back as null.
 */
using System;
using System.Collections.Generic;
using sime.sanitaire.business;
using sime.commun.business;
using sime.commun.helper;
using sime.commun;

namespace sime.sanitaire.dao
{
    public class PrelevementDAO : SuperSanitaireDao
    {
        public List<Prelevement> getPrelevementByAnimal(Animal animal)
        {
            List<Prelevement> prelevements = aldarenDao.getPrelevementByAnimal(animal);
            if (prelevements != null)
            {
                // Each sample's Animal is set to the one Gestionnaire resolves from the stored
                // database key and id, so callers can read prel.Animal directly.
                foreach (Prelevement prel in prelevements)
                    prel.Animal = Gestionnaire.getAnimalByBdEtId(prel.AnimalBD, prel.AnimalID);
            }
            // Sort runs only when the list is not null, so a null from the lookup is returned
            // as is.
            if (prelevements != null) prelevements.Sort();
            return prelevements;
        }

        public List<Prelevement> getPrelevementsLiesParLot(Prelevement prelevement)
        {
            List<Prelevement> prelevements = aldarenDao.getPrelevementsLiesParLot(prelevement);
            if (prelevements != null)
            {
                foreach (Prelevement prel in prelevements)
                    prel.Animal = Gestionnaire.getAnimalByBdEtId(prel.AnimalBD, prel.AnimalID);
            }
            if (prelevements != null) prelevements.Sort();
            return prelevements;
        }

        public List<Prelevement> getPrelevementsBySite(Site site, DateTime dateDebut, DateTime dateFin)
        {
            List<Prelevement> prelevements = aldarenDao.getPrelevementsBySite(site, dateDebut, dateFin);
            if (prelevements != null)
            {
                foreach (Prelevement prel in prelevements)
                    prel.Animal = Gestionnaire.getAnimalByBdEtId(prel.AnimalBD, prel.AnimalID);
            }
            return prelevements;
        }

        /// <summary>
        /// Unlike the dated overload, samples here come back without their Animal being resolved.
        /// </summary>
        public List<Prelevement> getPrelevementsBySite(Site site)
        {
            return aldarenDao.getPrelevementsBySite(site);
        }

        public List<Prelevement> getPrelevementsByBonLivraison(BonLivraison bonLivraison)
        {
            return aldarenDao.getPrelevementByBonLiv(bonLivraison);                
        }
    }
}

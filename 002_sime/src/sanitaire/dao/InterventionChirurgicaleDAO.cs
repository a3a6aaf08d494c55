using System.Collections.Generic;
using sime.commun.business;
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    /// <summary>
    /// Interventions chirurgicales de l'hôpital : lectures par site et par animal à travers le DAO
    /// aldaren ; save et delete sont ceux de la base.
    /// </summary>
    public class InterventionChirurgicaleDAO : SuperSanitaireDao
    {
        public List<InterventionChirurgicale> getInterventionsBySite(Site site)
        {
            return aldarenDao.getInterventionsBySite(site);
        }

        public List<InterventionChirurgicale> getInterventionsChirByAnimal(Animal animal)
        {
            return aldarenDao.getInterventionsChirByAnimal(animal);
        }
    }
}

/*
 * Base for unit and site trees that show animals. It gets the animal service only when
 * Program.IsRunning is true, and otherwise AnimalService stays null and subclass lookups must not
 * be called.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using System;

namespace sime.commun_alimentation.vues.business.arborescence
{
    public abstract class AbstractArborescenceAnimauxParUnitesSitesVue : ArborescenceUnitesSitesVue
    {
        protected IAnimalService AnimalService { get; private set; }

        public AbstractArborescenceAnimauxParUnitesSitesVue(DateTime dateTravail)
            : base(dateTravail, true, true)
        {
            if (Program.IsRunning)
            {
                AnimalService = ServicesCommun.GetAnimalService();
            }
        }
    }
}

/*
 * Read-only list of the animal lots of one site, queried at the working date. The service runs
 * again on each read of Objets, so a changed DateTravail takes effect on the next read.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.services;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.business.liste
{
    public class ListeLotsAnimauxSiteVue : AbstractListeVue<AbstractLotAnimaux>
    {
        public override IEnumerable<AbstractLotAnimaux> Objets
        {
            get { return animalService.GetLotsAnimaux(site, DateTravail); }
        }

        private Site_Alimentation site;

        /// <summary>
        /// Field initialisers run before the base constructor, whereas site is assigned only after
        /// it returns.
        /// </summary>
        private IAnimalService animalService = ServicesCommun.GetAnimalService();

        public ListeLotsAnimauxSiteVue(Site_Alimentation site, DateTime dateTravail)
            : base(dateTravail)
        {
            this.site = site;
        }
    }
}

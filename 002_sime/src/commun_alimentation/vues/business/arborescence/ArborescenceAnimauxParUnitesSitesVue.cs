/*
 * Unit and site tree in which each site's children are the animals the animal service returns for
 * that site on the view's working date.
 */
using System;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using System.Collections.Generic;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.vues.business.arborescence
{
    public class ArborescenceAnimauxParUnitesSitesVue : AbstractArborescenceAnimauxParUnitesSitesVue
    {
        public ArborescenceAnimauxParUnitesSitesVue(DateTime dateTravail)
            : base(dateTravail)
        {            
        }

        /// <summary>
        /// The date is a parameter here, while GetSousElements always passes DateTravail.
        /// </summary>
        public IEnumerable<Animal> GetAnimaux(Site_Alimentation site, DateTime date)
        {
            return AnimalService.GetAnimauxBySiteAndDate(site, date);
        }

        #region Overrides de AbstractArborescenceVue

        /// <summary>
        /// Only sites are expanded into animals; units and any other element go to the base class.
        /// </summary>
        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            IEnumerable<DRAVEREXBusiness> retour;

            if (element is Site_Alimentation)
            {
                retour = GetAnimaux((Site_Alimentation)element, DateTravail);
            }
            else
            {
                retour = base.GetSousElements(element);
            }

            return retour;
        }
        #endregion
    }
}

/*
 * Unit and site tree with three levels under a site: animal types, then the lots of each type,
 * then the animals of a lot. A site's lots grouped by type are loaded once from the animal service
 * and kept in mapSiteTypeLots. Type links and lot sets are read from that cache, while animals are
 * fetched again on each request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.vues.business.arborescence
{
    public class ArborescenceLotsAnimauxParUnitesSitesVue : AbstractArborescenceAnimauxParUnitesSitesVue
    {
        /// <summary>
        /// Filled per site on the first GetLiensSiteTypeLotAnimaux call for that site and kept for
        /// the life of the view.
        /// </summary>
        private IDictionary<Site_Alimentation, IDictionary<TypeEntiteAnimal, ISet<AbstractLotAnimaux>>> mapSiteTypeLots = new Dictionary<Site_Alimentation, IDictionary<TypeEntiteAnimal, ISet<AbstractLotAnimaux>>>();
    
        public ArborescenceLotsAnimauxParUnitesSitesVue(DateTime dateTravail)
            : base(dateTravail)
        {            
        }

        public IEnumerable<LienSiteTypeEntiteAnimal> GetLiensSiteTypeLotAnimaux(Site_Alimentation site)
        {
            if (!mapSiteTypeLots.ContainsKey(site))
            {
                mapSiteTypeLots.Add(site, AnimalService.GetLotsAnimauxParTypes(site, DateTravail));
            }

            // Yields one link per animal type found for the site, created as the result is
            // enumerated.
            return mapSiteTypeLots[site].Keys.Select(type => new LienSiteTypeEntiteAnimal(site, type));
        }

        public ISet<AbstractLotAnimaux> GetLotsAnimaux(LienSiteTypeEntiteAnimal lienSiteTypeLotAnimaux)
        {
            // Needs GetLiensSiteTypeLotAnimaux to have been called for the same site first, and
            // the type must be one of its keys, otherwise the dictionary throws
            // KeyNotFoundException.
            return mapSiteTypeLots[lienSiteTypeLotAnimaux.Site][lienSiteTypeLotAnimaux.TypeEntiteAnimal];
        }

        public IEnumerable<Animal> GetAnimaux(AbstractLotAnimaux lot)
        {
            // Not cached: each call asks the service again for the lot and its animals on the
            // working date.
            return AnimalService.GetLotAvecAnimaux(lot, DateTravail).Animaux;
        }

        #region Overrides de AbstractArborescenceVue

        /// <summary>
        /// A site gives its type links, a type link gives its lots, and everything else, lots
        /// included, goes to the base class.
        /// </summary>
        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            IEnumerable<DRAVEREXBusiness> retour;

            if (element is Site_Alimentation)
            {
                retour = GetLiensSiteTypeLotAnimaux((Site_Alimentation)element);
            }
            else if (element is LienSiteTypeEntiteAnimal)
            {
                retour = GetLotsAnimaux((LienSiteTypeEntiteAnimal)element);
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

/*
 * Builds the unit, site and food-category hierarchy: a site's children are its root category
 * links, and a link's children are the subcategory links of the same category on the same site,
 * while units still expand to sites through the base class. Links carry both category and site, so
 * each next level is looked up for that pair.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.business.arborescence;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.aliment.arborescence
{
    public class ArborescenceCategoriesAlimentsParUnitesSitesVue : ArborescenceUnitesSitesVue
    {
        private ICategorieAlimentService categorieAlimentService;

        #region Constructeurs
        public ArborescenceCategoriesAlimentsParUnitesSitesVue(DateTime dateTravail, bool limiterAuxAffectations = true, bool limiterAuSiteDeTravail = true)
            : base(dateTravail, limiterAuxAffectations, limiterAuSiteDeTravail)
        {
            // The category service is only set while the program runs; outside that it stays null
            // and the lookups below cannot work.
            if (sime.Program.IsRunning)
            {
                this.categorieAlimentService = ServicesAlimentation.GetCategorieAlimentService();              
            }
        }
        #endregion

        #region Récupération des éléments depuis la service
        
        public IEnumerable<LienSiteCategorieAliment> GetLiensSiteCategoriesRacines(Site_Alimentation site)
        {
            return categorieAlimentService.GetLiensSiteCategoriesAlimentsRacines(site);
        }

        public IEnumerable<LienSiteCategorieAliment> GetLiensSiteSousCategories(CategorieAliment categorieAliment, Site_Alimentation site)
        {
            return categorieAlimentService.GetLiensSiteSousCategoriesAliments(categorieAliment, site);
        }
        #endregion

        #region Surcharges méthodes HÉRITÉES

        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            IEnumerable<DRAVEREXBusiness> sousElements;

            if (element is Site_Alimentation)
            {
                sousElements = GetLiensSiteCategoriesRacines((Site_Alimentation)element);
            }
            else if (element is LienSiteCategorieAliment)
            {
                LienSiteCategorieAliment lienSiteCategorieAliment = (LienSiteCategorieAliment)element;

                // A link for category C on site S yields the links of C's subcategories on S.
                sousElements = GetLiensSiteSousCategories(lienSiteCategorieAliment.CategorieAliment, lienSiteCategorieAliment.Site);
            }
            else
            {
                // Units get their sites from the base; any other element gets the base's empty
                // list.
                sousElements = base.GetSousElements(element);
            }

            return sousElements;
        }
        #endregion  
    }
}

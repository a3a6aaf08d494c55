/*
 * Extends the category tree of units and sites so that, when categories are not shown separately,
 * each site-category link also lists its aliments after its subcategory links. Aliments come from
 * the aliment service, with the working date passed only when UtiliserDateTravail is set.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.vues.aliment.arborescence
{
    public class ArborescenceAlimentsParUnitesSitesVue : ArborescenceCategoriesAlimentsParUnitesSitesVue
    {
       
        private IAlimentService alimentService;
        private bool isCategoriesAlimentsSepares = true;

        #region Constructeurs
        public ArborescenceAlimentsParUnitesSitesVue(DateTime dateTravail, bool isCategoriesAlimentsSepares, bool limiterAuxAffectations, bool limiterAuSiteDeTravail)
            : base(dateTravail, limiterAuxAffectations, limiterAuSiteDeTravail)
        {
            // The service is only obtained while the program runs; otherwise it stays null and
            // GetAliments cannot be used.
            if (sime.Program.IsRunning)
            {
                this.alimentService = ServicesAlimentation.GetAlimentService();
            }
            this.isCategoriesAlimentsSepares = isCategoriesAlimentsSepares;
        }    
        #endregion

        #region Récupération des éléments depuis la service

        public IEnumerable<Aliment> GetAliments(CategorieAliment categorieAliment, Site_Alimentation site)
        {
            // Passes the day-only DateTravail, or null when UtiliserDateTravail is false.
            return alimentService.GetAliments(categorieAliment, site, UtiliserDateTravail ? DateTravail : (DateTime?)null);
        }
        #endregion

        #region Surcharges méthodes HÉRITÉES

        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            IEnumerable<DRAVEREXBusiness> sousElements = base.GetSousElements(element);

            // With separated categories the link keeps only the subcategory links from the base;
            // otherwise Concat appends the aliments lazily, so they are fetched again each time
            // the result is enumerated.
            if (element is LienSiteCategorieAliment && !isCategoriesAlimentsSepares)
            {
                LienSiteCategorieAliment lienSiteCategorieAliment = (LienSiteCategorieAliment)element;

                var aliments = GetAliments(lienSiteCategorieAliment.CategorieAliment, lienSiteCategorieAliment.Site);

                sousElements = sousElements.Concat(aliments);
            }

            return sousElements;
        }
        #endregion  
    }
}

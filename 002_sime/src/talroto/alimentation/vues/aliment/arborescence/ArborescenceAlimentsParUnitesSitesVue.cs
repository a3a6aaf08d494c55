using talroto.alimentation.business.aliment;
using talroto.alimentation.services;
using talroto.alimentation.services.aliment;
using talroto.commun_alimentation.business;
using talroto.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace talroto.alimentation.vues.aliment.arborescence
{
    public class ArborescenceAlimentsParUnitesSitesVue : ArborescenceCategoriesAlimentsParUnitesSitesVue
    {
       
        private IAlimentService alimentService;
        private bool isCategoriesAlimentsSepares = true;

        #region Constructeurs
        public ArborescenceAlimentsParUnitesSitesVue(DateTime dateTravail, bool isCategoriesAlimentsSepares, bool limiterAuxAffectations, bool limiterAuSiteDeTravail)
            : base(dateTravail, limiterAuxAffectations, limiterAuSiteDeTravail)
        {
            if (talroto.Program.IsRunning)
            {
                this.alimentService = ServicesAlimentation.GetAlimentService();
            }
            this.isCategoriesAlimentsSepares = isCategoriesAlimentsSepares;
        }    
        #endregion

        #region Récupération des éléments depuis la service

        public IEnumerable<Aliment> GetAliments(CategorieAliment categorieAliment, Site_Alimentation site)
        {
            return alimentService.GetAliments(categorieAliment, site, UtiliserDateTravail ? DateTravail : (DateTime?)null);
        }
        #endregion

        #region Surcharges méthodes HÉRITÉES

        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            IEnumerable<DRAVEREXBusiness> sousElements = base.GetSousElements(element);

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

/*
 * Builds the food tree for one site: root category links, then sub-category links under each
 * category link, and in the subclass the site's food links for that category. The generic tree
 * base asks for children through GetSousElements. The subclass calls the parent's override first,
 * so a category's sub-categories come before its foods. Both constructors fetch their service only
 * when Program.IsRunning is true; otherwise the fields stay null.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.enums;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.business.arborescence;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.vues.aliment.arborescence
{
    /// <summary>
    /// Category-only tree. Every non-root level is found from the category and site carried by a
    /// LienSiteCategorieAliment.
    /// </summary>
    public class ArborescenceCategoriesAlimentsSiteVue : AbstractArborescenceSiteVue
    {
        /// <summary>
        /// Recomputed on every read from the base class's Site. It is not cached, so a new Site
        /// gives new roots.
        /// </summary>
        public override IEnumerable<DRAVEREXBusiness> Roots
        {
            get { return GetLiensSiteCategoriesRacines(Site); }
        }

        private ICategorieAlimentService categorieAlimentService;

        public ArborescenceCategoriesAlimentsSiteVue(DateTime dateTravail, Site_Alimentation site, bool utiliserDateTravail = true)
            : base(dateTravail, site, utiliserDateTravail)
        {
            // Outside a running program the service field stays null, and any lookup below would
            // then fail on it.
            if (Program.IsRunning)
            {
                categorieAlimentService = ServicesAlimentation.GetCategorieAlimentService();
            }
        }

        public IEnumerable<LienSiteCategorieAliment> GetLiensSiteCategoriesRacines(Site_Alimentation site)
        {
            return categorieAlimentService.GetLiensSiteCategoriesAlimentsRacines(site);
        }

        public IEnumerable<LienSiteCategorieAliment> GetLiensSiteSousCategories(CategorieAliment categorieAliment, Site_Alimentation site)
        {
            return categorieAlimentService.GetLiensSiteSousCategoriesAliments(categorieAliment, site);
        }

        /// <summary>
        /// A category link expands into the links of its sub-categories for the same site. Any
        /// other element type falls back to the base tree's behaviour.
        /// </summary>
        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            if (element is LienSiteCategorieAliment)
            {
                LienSiteCategorieAliment lsca = (LienSiteCategorieAliment)element;
                return GetLiensSiteSousCategories(lsca.CategorieAliment, lsca.Site);
            }
            else
            {
                return base.GetSousElements(element);
            }
        }
    }

    /// <summary>
    /// Adds food links as leaves under each category link, after that category's sub-categories.
    /// </summary>
    public class ArborescenceAlimentsSiteVue : ArborescenceCategoriesAlimentsSiteVue
    {
        private IAlimentService alimentService;

        public ArborescenceAlimentsSiteVue(DateTime dateTravail, Site_Alimentation site, bool utiliserDateTravail = true)
            : base(dateTravail, site, utiliserDateTravail)
        {
            if (Program.IsRunning)
            {
                alimentService = ServicesAlimentation.GetAlimentService();
            }
        }

        /// <summary>
        /// Example: a category with sub-categories A and B and foods X and Y gives A, B, X, Y. The
        /// food lookup is filtered by DateTravail only when UtiliserDateTravail is true; otherwise
        /// null is passed and no date filter is asked for. Non-category elements get only what the
        /// parent returns.
        /// </summary>
        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            IEnumerable<DRAVEREXBusiness> enfants = base.GetSousElements(element);
            if (element is LienSiteCategorieAliment)
            {
                LienSiteCategorieAliment lsca = (LienSiteCategorieAliment)element;
                IEnumerable<LienSiteAliment> lienSiteAliments = alimentService.
                    GetLiensSiteAliment(lsca.CategorieAliment, lsca.Site, (UtiliserDateTravail ? (DateTime?)DateTravail : null));
                enfants = enfants.Concat(lienSiteAliments);
            }
            return enfants;
        }
    }
}

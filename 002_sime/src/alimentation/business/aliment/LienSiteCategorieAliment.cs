/*
 * Links a food category to a site by storing the category in the base link's Element slot. Static
 * helpers turn link collections into the categories or sites they hold, or turn sites into new
 * links. For null or empty input they return an empty list; otherwise they return deferred LINQ
 * sequences.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.business.aliment
{
    public class LienSiteCategorieAliment : AbstractLienSiteElement
    {
        #region Proprietes

        public virtual CategorieAliment CategorieAliment
        {
            // The cast expects Element to hold a CategorieAliment; any other element type set
            // through the base makes this getter throw InvalidCastException.
            get { return (CategorieAliment)Element; }
            set { Element = value; }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public LienSiteCategorieAliment()
        {
        }

        /// <summary>
        /// Constructeur avec l'ensemble des parametres
        /// </summary>
        /// <param name="site"></param>
        /// <param name="categorieAliment"></param>

        public LienSiteCategorieAliment(Site_Alimentation site, CategorieAliment categorieAliment)
            : base(site, categorieAliment)
        {
        }
        
		/// <summary>
		/// Constructeur avec l'ensemble des parametres
		/// </summary>
        /// <param name="id"></param>
		/// <param name="site"></param>
		/// <param name="categorieAliment"></param>
        public LienSiteCategorieAliment(int id, Site_Alimentation site, CategorieAliment categorieAliment)
            : base(id, site, categorieAliment)
        {
        }
        
        #endregion

        #region Methodes statiques

        public static IEnumerable<CategorieAliment> GetCategoriesAliments(IEnumerable<LienSiteCategorieAliment> liensSiteCategorieAliment)
        {
            // Null and empty input both yield an empty list, so callers never receive null. Any()
            // enumerates the input once before the projection does.
            if (liensSiteCategorieAliment == null || !liensSiteCategorieAliment.Any())
                return new List<CategorieAliment>();
            // The OrderBy is deferred, so each enumeration of the result re-reads the links and
            // sorts by category name.
            return liensSiteCategorieAliment.Select(lienSiteCategorieAliment => lienSiteCategorieAliment.CategorieAliment).OrderBy(a=>a.Nom);
        }

        public static IEnumerable<Site_Alimentation> GetSites(IEnumerable<LienSiteCategorieAliment> liensSiteCategorieAliment)
        {
            if (liensSiteCategorieAliment == null || !liensSiteCategorieAliment.Any())
                return new List<Site_Alimentation>();
            return liensSiteCategorieAliment.Select(lienSiteCategorieAliment => lienSiteCategorieAliment.Site).OrderBy(s => s.Nom);
        }

        public static IEnumerable<LienSiteCategorieAliment> GetLiensSiteCategorieAliment(CategorieAliment categorieAliment, IEnumerable<Site_Alimentation> sites)
        {
            if (sites == null || !sites.Any())
                return new List<LienSiteCategorieAliment>();
            // Select is deferred, so every enumeration of the result builds fresh link objects,
            // and two passes give distinct instances for the same site.
            return sites.Select(site => new LienSiteCategorieAliment(site, categorieAliment));
        }
        #endregion
    }
}

/*
 * Presents food categories as a tree, filtered by the connected user and, when asked, limited to
 * that user's sites. Roots and the children of each category node both come from the category
 * service. Nodes that are not categories fall back to the base tree's handling. Deletion checks
 * and deletions are passed on to the same service.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.aliment;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.vues.util.interfaces;

namespace sime.alimentation.vues.aliment.arborescence
{
    public class ArborescenceCategoriesAlimentsVue : AbstractArborescenceVue<CategorieAliment, DRAVEREXBusiness>, IArborescenceAvecSuppressionVue<CategorieAliment, DRAVEREXBusiness, CategorieAliment>
    {
        protected ICategorieAlimentService categorieAlimentService;

        protected bool LimiterASitesUtilisateur { get; private set; }

        public override IEnumerable<CategorieAliment> Roots
        {
            get { return categorieAlimentService.GetCategoriesAlimentRacines(Gestionnaire.UtilisateurConnecteAlimentation, LimiterASitesUtilisateur); }
        }

        /// <summary>
        /// limiterASitesUtilisateur is stored first so that Roots and GetSousElements pass it on
        /// every query. The service is only fetched while Program.IsRunning is true; otherwise the
        /// field stays null, and every member below that uses it depends on it.
        /// </summary>
        public ArborescenceCategoriesAlimentsVue(DateTime dateTravail, bool limiterASitesUtilisateur = true) : base(dateTravail, true)
        {
            LimiterASitesUtilisateur = limiterASitesUtilisateur;

            if (Program.IsRunning)
            {
                categorieAlimentService = ServicesAlimentation.GetCategorieAlimentService();
            }
        }

        public bool IsSuppressionPossible(CategorieAliment categorieAliment, out string message)
        {
            return categorieAlimentService.IsSuppressionPossible(categorieAliment, out message);
        }

        public string GetDescription(CategorieAliment categorieAliment)
        {
            // Builds the label used to name a category, e.g. Nom "Céréales" gives: la famille
            // "Céréales".
            return "la famille \"" + categorieAliment.Nom + "\"";
        }

        public void Supprimer(CategorieAliment categorieAliment)
        {
            categorieAlimentService.Supprimer(categorieAliment);
        }

        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            if (element is CategorieAliment)
            {
                // A category's children are its subcategories, filtered by the same user and site
                // flag as Roots.
                return categorieAlimentService.GetSousCategoriesAliment((CategorieAliment)element, Gestionnaire.UtilisateurConnecteAlimentation, LimiterASitesUtilisateur);
            }
            else
            {
                return base.GetSousElements(element);
            }
        }
    }
}

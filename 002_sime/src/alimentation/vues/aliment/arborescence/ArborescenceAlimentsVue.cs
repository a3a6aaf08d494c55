/*
 * Category tree view that can also hang each category's foods under it. Food lookup, the deletion
 * check and deletion go to the food service, and the base category walk is extended through
 * GetSousElements.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.vues.aliment.arborescence
{
    public class ArborescenceAlimentsVue : ArborescenceCategoriesAlimentsVue
    {
        protected readonly IAlimentService alimentService;
        private readonly bool isCategoriesAlimentsSepares;

        public ArborescenceAlimentsVue(DateTime dateTravail, bool isCategoriesAlimentsSepares, bool limiterASitesUtilisateur = true)
            : base(dateTravail, limiterASitesUtilisateur)
        {
            // Outside a running program the service stays null, so every method that uses it needs
            // the program running.
            if (Program.IsRunning)
            {
                alimentService = ServicesAlimentation.GetAlimentService();
            }

            this.isCategoriesAlimentsSepares = isCategoriesAlimentsSepares;
        }

        public IEnumerable<Aliment> GetAliments(CategorieAliment categorieAliment)
        {
            // The working date is passed only when the view is set to use it; otherwise null goes
            // to the service.
            return alimentService.GetAliments(categorieAliment, Gestionnaire.UtilisateurConnecteAlimentation, LimiterASitesUtilisateur, (UtiliserDateTravail ? (DateTime?)DateTravail : null));
        }

        public bool IsSuppressionPossible(Aliment aliment, out string message)
        {
            return alimentService.IsSuppressionPossible(aliment, out message);
        }

        public void Supprimer(Aliment aliment)
        {
            alimentService.Supprimer(aliment);
        }

        /// <summary>
        /// When categories and foods are shown together, a category's children are its base
        /// sub-elements followed by its foods; in separated mode, or for any non-category element,
        /// only the base result is returned.
        /// </summary>
        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            IEnumerable<DRAVEREXBusiness> sousElements = base.GetSousElements(element);

            if (element is CategorieAliment && !isCategoriesAlimentsSepares)
            {
                CategorieAliment categorieAliment = (CategorieAliment)element;
                IEnumerable<Aliment> alimentsCategorie = GetAliments(categorieAliment);

                sousElements = sousElements.Concat(alimentsCategorie);
            }

            return sousElements;
        }
    }
}

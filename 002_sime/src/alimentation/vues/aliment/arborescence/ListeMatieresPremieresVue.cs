/*
 * Extends the category tree so that each category node also lists its raw materials, after its
 * subcategories. The view always limits categories to the user's sites. It adds a second deletion
 * contract for raw materials alongside the inherited one for categories. The overload that runs is
 * picked by the argument's type.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.aliment;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.commun_alimentation.vues.util.interfaces;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.vues.aliment.arborescence
{
    public class ListeMatieresPremieresVue : ArborescenceCategoriesAlimentsVue, IArborescenceAvecSuppressionVue<CategorieAliment, DRAVEREXBusiness, MatierePremiere>
    {
        protected IMatierePremiereService matierePremiereService;

        /// <summary>
        /// Raw-material service is fetched only while Program.IsRunning is true, like the category
        /// service in the base constructor.
        /// </summary>
        public ListeMatieresPremieresVue(DateTime dateTravail) : base(dateTravail, true)
        {
            if (Program.IsRunning)
            {
                matierePremiereService = ServicesAlimentation.GetMatierePremiereService();
            }
        }

        public ISet<MatierePremiere> GetMatieresPremieres(CategorieAliment categorieAliment)
        {
            return matierePremiereService.GetMatieresPremieres(categorieAliment.Id);
        }

        public bool IsSuppressionPossible(MatierePremiere matierePremiere, out string message)
        {
            return matierePremiereService.IsSuppressionPossible(matierePremiere, out message);
        }

        public string GetDescription(MatierePremiere matierePremiere)
        {
            // For Nom "Blé" this returns: la matière première "Blé".
            return "la matière première \"" + matierePremiere.Nom + "\"";
        }

        public void Supprimer(MatierePremiere matierePremiere)
        {
            matierePremiereService.Supprimer(matierePremiere);
        }

        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            if (element is CategorieAliment)
            {
                // The category is reloaded by Id with its raw materials, and that copy supplies
                // the raw-material children.
                CategorieAliment categorieBD = categorieAlimentService.GetCategorieAlimentAvecMatieresPremieres(((CategorieAliment)element).Id);
                List<DRAVEREXBusiness> listeElements = new List<DRAVEREXBusiness>();
                // Subcategories come first, then raw materials, which sets the order of the
                // children in the tree.
                listeElements.AddRange(base.GetSousElements(element));
                listeElements.AddRange(categorieBD.MatieresPremieres);
                return listeElements;
            }
            else
            {
                return base.GetSousElements(element);
            }
        }
    }
}

using sime.alimentation.business.caracteristique;
using sime.alimentation.services;
using sime.alimentation.services.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.caracteristique
{
    /**
     * <summary>Vue de la liste des catégories de caractéristiques.</summary>
     */
    public class ListeCategoriesCaracteristiquesVue : AbstractArborescenceVue<CategorieCaracteristique, DRAVEREXBusiness>, IArborescenceAvecSuppressionVue<CategorieCaracteristique, DRAVEREXBusiness, CategorieCaracteristique>
    {
        /// <summary>
        /// Only assigned when Program.IsRunning is true; otherwise it stays null and every member
        /// below that uses it will throw.
        /// </summary>
        protected ICategorieCaracteristiqueService categorieCaracteristiqueService;

        /** <summary>See <see cref="IArborescenceVue{TypeRacine, TypeArborescence}.Roots" />.</summary> */
        public override IEnumerable<CategorieCaracteristique> Roots
        {
            // Roots are fetched from the service on every read, so nothing is cached and each
            // enumeration queries again.
            get { return categorieCaracteristiqueService.GetCategoriesCaracteristiquesRacines(); }
        }

        /**
         * <summary>Constructeur de la classe.</summary>
         * 
         * <param name="dateTravail">La date de travail de la vue.</param>
         */
        public ListeCategoriesCaracteristiquesVue(DateTime dateTravail)
            : base(dateTravail, true)
        {
            // Service lookup is skipped when the program is not running, so the view can be built
            // without the service registry.
            if (Program.IsRunning)
            {
                categorieCaracteristiqueService = ServicesAlimentation.GetCategorieCaracteristiqueService();
            }
        }

        /** <summary>See <see cref="IArborescenceAvecSuppressionVue{TypeRacine, TypeArborescence, TypeSuppression}.IsSuppressionPossible(TypeSuppression, out string)" />.</summary> */
        public bool IsSuppressionPossible(CategorieCaracteristique categorieCaracteristique, out string message)
        {
            return categorieCaracteristiqueService.IsSuppressionPossible(categorieCaracteristique, out message);
        }

        /** <summary>See <see cref="IArborescenceAvecSuppressionVue{TypeRacine, TypeArborescence, TypeSuppression}.GetDescription(TypeSuppression)" />.</summary> */
        public string GetDescription(CategorieCaracteristique categorieCaracteristique)
        {
            // Used to build the text of the delete confirmation; Nom goes in as is, so a null name
            // gives empty quotes.
            return "la famille \"" + categorieCaracteristique.Nom + "\"";
        }

        /** <summary>See <see cref="IArborescenceAvecSuppressionVue{TypeRacine, TypeArborescence, TypeSuppression}.Supprimer(TypeSuppression)" />.</summary> */
        public void Supprimer(CategorieCaracteristique categorieCaracteristique)
        {
            categorieCaracteristiqueService.Supprimer(categorieCaracteristique);
        }

        /** <summary>See <see cref="ISuppressionVue{TypeSuppression}.Refresh(ref TypeSuppression)" />.</summary> */
        public void Refresh(ref CategorieCaracteristique categorieCaracteristique)
        {
            // Replaces the caller's reference with a freshly loaded copy by Id, so any unsaved
            // changes held on the old instance are no longer seen by the caller.
            categorieCaracteristique = categorieCaracteristiqueService.GetCategorieCaracteristique(categorieCaracteristique.Id);
        }

        /** <summary>Méthode à surcharger pour retourner les sous-éléments d'un élément.</summary> */
        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            // Si l'élément est une catégorie de caractéristiques, on recherche les sous-catégories de cette catégorie
            if (element is CategorieCaracteristique)
            {
                // Categories only list their subcategories here; characteristics are added by
                // ListeCaracteristiquesVue.
                return categorieCaracteristiqueService.GetSousCategories(((CategorieCaracteristique)element).Id);
            }

            // Sinon, on retourne les sous-éléments par défaut
            else
            {
                return base.GetSousElements(element);
            }
        }
    }
}

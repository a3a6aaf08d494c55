using sime.alimentation.business.caracteristique;
using sime.alimentation.services;
using sime.alimentation.services.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.caracteristique
{
    /**
     * <summary>Vue de la liste des caractéristiques.</summary>
     */
    public class ListeCaracteristiquesVue : ListeCategoriesCaracteristiquesVue, IArborescenceAvecSuppressionVue<CategorieCaracteristique, DRAVEREXBusiness, Caracteristique>
    {
        /// <summary>
        /// Like the base service field, this is null unless Program.IsRunning was true when the
        /// view was built.
        /// </summary>
        protected ICaracteristiqueService caracteristiqueService;

        /**
         * <summary>Constructeur de la classe.</summary>
         * 
         * <param name="dateTravail">La date de travail de la vue.</param>
         */
        public ListeCaracteristiquesVue(DateTime dateTravail)
            : base(dateTravail)
        {
            if (Program.IsRunning)
            {
                caracteristiqueService = ServicesAlimentation.GetCaracteristiqueService();
            }
        }

        /** <summary>Retourne les caractéristiques de la catégorie de caractéristiques passée en paramètre.</summary> */
        public ISet<Caracteristique> GetCaracteristiques(CategorieCaracteristique categorieCaracteristique)
        {
            return caracteristiqueService.GetCaracteristiques(categorieCaracteristique.Id);
        }

        /** <summary>See <see cref="IArborescenceAvecSuppressionVue{TypeRacine, TypeArborescence, TypeSuppression}.IsSuppressionPossible(TypeSuppression, out string)" />.</summary> */
        public bool IsSuppressionPossible(Caracteristique caracteristique, out string message)
        {
            return caracteristiqueService.IsSuppressionPossible(caracteristique, out message);
        }

        /** <summary>See <see cref="IArborescenceAvecSuppressionVue{TypeRacine, TypeArborescence, TypeSuppression}.GetDescription(TypeSuppression)" />.</summary> */
        public string GetDescription(Caracteristique caracteristique)
        {
            // Super users see NomAdmin, everyone else sees Nom, so the delete description follows
            // the same naming the user sees in the tree.
            return "la caractéristique \"" + (Gestionnaire.UtilisateurConnecteAlimentation.IsSuper ? caracteristique.NomAdmin : caracteristique.Nom) + "\"";
        }

        /** <summary>See <see cref="IArborescenceAvecSuppressionVue{TypeRacine, TypeArborescence, TypeSuppression}.Supprimer(TypeSuppression)" />.</summary> */
        public void Supprimer(Caracteristique caracteristique)
        {
            caracteristiqueService.Supprimer(caracteristique);
        }

        /** <summary>Méthode à surcharger pour retourner les sous-éléments d'un élément.</summary> */
        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            // Si l'élément est une catégorie de caractéristiques, on recherche les caractéristiques et les catégories de caractéristiques de cette catégorie
            if (element is CategorieCaracteristique)
            {
                // Reloads the category together with its characteristics, so the tree does not
                // rely on the collections of the node instance already shown.
                var categorieCaracteristique = categorieCaracteristiqueService.GetCategorieCaracteristiqueAvecCaracteristiques(((CategorieCaracteristique)element).Id);
                var list = new List<DRAVEREXBusiness>();
                // Subcategories are added before characteristics, so in each category node the
                // child categories always come first.
                list.AddRange(categorieCaracteristique.SousCategories);
                list.AddRange(categorieCaracteristique.Caracteristiques);

                return list;
            }

            // Sinon, on retourne les sous-éléments par défaut
            else
            {
                return base.GetSousElements(element);
            }
        }
    }
}

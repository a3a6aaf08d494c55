using System;
using sime.alimentation.business.caracteristique;
using sime.alimentation.vues.caracteristique;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;

namespace sime.alimentation.vues.aliment.selection
{
    /**
     * <summary>Composant de vue permettant de selectionner une catégorie de caractéristique.</summary>
     */
    public class SelectionCategorieCaracteristiqueVue : AbstractSelectionElementUniqueFromArborescenceVue<CategorieCaracteristique, DRAVEREXBusiness, CategorieCaracteristique>
    {
        /**
         * <summary>Constructeur de la classe.</summary>
         * 
         * <param name="dateTravail">La date de travail.</param>
         */
        public SelectionCategorieCaracteristiqueVue(DateTime dateTravail)
            : base(dateTravail, new ListeCategoriesCaracteristiquesVue(dateTravail))
		{
		}
    }
}

using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.caracteristique
{
    /**
     * <summary>Composant de vue permettant de choisir les catégories de caractéristiques.</summary>
     * 
     * <typeparam name="TypeElementLie">Le type de l'élément lié (représentant une sélection d'éléments multiple).</typeparam>
     */
    public class SelectionCategoriesCaracteristiquesVue<TypeElementLie> :
        AbstractSelectionElementsMultiplesFromArborescenceVue<TypeElementLie, CategorieCaracteristique, DRAVEREXBusiness, CategorieCaracteristique, CategorieCaracteristique>
    {
        /**
         * <summary>Constructeur de la classe.</summary>
         * 
         * <param name="dateTravail">La date de travail de la vue.</param>
         * <param name="elementLie">Le l'élément lié (représentant une sélection d'éléments multiple).</param>
         * <param name="categorieCaracteristiquesSelectionnes">Les catégories de caractéristiques sélectionnées s'il y en a.</param>
         */
        public SelectionCategoriesCaracteristiquesVue(DateTime dateTravail, TypeElementLie elementLie, IEnumerable<CategorieCaracteristique> categorieCaracteristiquesSelectionnes = null)
            : base(new ListeCategoriesCaracteristiquesVue(dateTravail), elementLie, false, categorieCaracteristiquesSelectionnes)
        {
        }

        /** <summary>See <see cref="AbstractSelectionElementsMultiplesVue{TypeElementLie,TypeChoix,TypeSelection}.IsSuppressionPossible" />.</summary> */
        public override bool IsSuppressionPossible(IEnumerable<CategorieCaracteristique> categoriesSupprimees, out string messageErreur)
        {
            // Removing categories from a selection is never blocked; the message is always empty.
            messageErreur = "";
            return true;
        }
    }
}

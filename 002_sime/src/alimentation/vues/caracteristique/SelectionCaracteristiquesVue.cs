using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.caracteristique
{
    /**
     * <summary>Composant de vue permettant de choisir les caractéristiques.</summary>
     * 
     * <typeparam name="TypeElementLie">Le type de l'élément lié (représentant une sélection d'éléments multiple).</typeparam>
     */
    public class SelectionCaracteristiquesVue<TypeElementLie> :
        AbstractSelectionElementsMultiplesFromArborescenceVue<TypeElementLie, CategorieCaracteristique, DRAVEREXBusiness, Caracteristique, Caracteristique>
    {
        /**
         * <summary>Constructeur de la classe.</summary>
         * 
         * <param name="dateTravail">La date de travail de la vue.</param>
         * <param name="elementLie">Le l'élément lié (représentant une sélection d'éléments multiple).</param>
         * <param name="caracteristiquesSelectionnes">Les caractéristiques sélectionnées s'il y en a.</param>
         */
        public SelectionCaracteristiquesVue(DateTime dateTravail, TypeElementLie elementLie, IEnumerable<Caracteristique> caracteristiquesSelectionnes = null)
            : base(new ListeCaracteristiquesVue(dateTravail), elementLie, false, caracteristiquesSelectionnes)
        {
        }

        /** <summary>See <see cref="AbstractSelectionElementsMultiplesVue{TypeElementLie,TypeChoix,TypeSelection}.IsSuppressionPossible" />.</summary> */
        public override bool IsSuppressionPossible(IEnumerable<Caracteristique> caracteristiquesSupprimees, out string messageErreur)
        {
            // Removing characteristics from a selection is never blocked; the message is empty and
            // the result is always true.
            messageErreur = "";
            return true;
        }
    }
}

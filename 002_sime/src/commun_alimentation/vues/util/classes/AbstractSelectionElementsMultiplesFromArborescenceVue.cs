using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.util.classes
{
    /**
     * <summary>Composant de vue permettant de choisir des éléments multiples dans une arborescence.</summary>
     * 
     * <typeparam name="TypeElementLie">Le type de l'élément lié (représentant une sélection d'éléments multiple).</typeparam>
     * <typeparam name="TypeRacine">Le type des racines de l'arborescence.</typeparam>
     * <typeparam name="TypeArborescence">Le type des élements de l'arborescence.</typeparam>
     * <typeparam name="TypeChoix">Le type d'un choix.</typeparam>
     * <typeparam name="TypeSelection">Le type d'un élément sélectionné.</typeparam>
     */
    public abstract class AbstractSelectionElementsMultiplesFromArborescenceVue<TypeElementLie, TypeRacine, TypeArborescence, TypeChoix, TypeSelection> :
        AbstractSelectionElementsMultiplesVue<TypeElementLie, TypeChoix, TypeSelection>, IArborescenceVue<TypeRacine, TypeArborescence>
        where TypeRacine : TypeArborescence
        where TypeChoix : TypeArborescence
    {
        /// <summary>
        /// The tree shape and the working date are held by this wrapped view; this class adds the
        /// multiple-choice selection around it.
        /// </summary>
        private AbstractArborescenceVue<TypeRacine, TypeArborescence> vueArborescence;

        /** <summary>See <see cref="IDateTravailVue.DateTravail" />.</summary> */
        public DateTime DateTravail
        {
            // The working date lives only in the wrapped view; setting it here changes what that
            // view loads.
            get { return vueArborescence.DateTravail; }
            set { vueArborescence.DateTravail = value; }
        }

        /** <summary>See <see cref="IDateTravailVue.UtiliserDateTravail" />.</summary> */
        public bool UtiliserDateTravail
        {
            get { return vueArborescence.UtiliserDateTravail; }
            // Forwarded too, so the tree and this selection always agree on whether the date is
            // used.
            set { vueArborescence.UtiliserDateTravail = value; }
        }

        /** <summary>See <see cref="IArborescenceVue{TypeArborescence, TypeElementArborescence}.Roots" />.</summary> */
        public IEnumerable<TypeRacine> Roots
        {
            get { return vueArborescence.Roots; }
        }

        /**
         * <summary>Constructeur de la classe.</summary>
         * 
         * <param name="vueArborescence">La vue d'arborescence contenant les éléments avec les feuilles.</param>
         * <param name="elementLie">Le l'élément lié (représentant une sélection d'éléments multiple).</param>
         * <param name="isSelectionObligatoire">Flag indiquant si la sélection d'éléments est obligatoire.</param>
         * <param name="elementsSelectionnes">Les éléments sélectionnés s'il y en a.</param>
         * <param name="elementsDesactives">Les éléments désactivés dans l'arborescence.</param>
         */
        public AbstractSelectionElementsMultiplesFromArborescenceVue(AbstractArborescenceVue<TypeRacine, TypeArborescence> vueArborescence, TypeElementLie elementLie,
                                                                     bool isSelectionObligatoire, IEnumerable<TypeSelection> elementsSelectionnes = null, IEnumerable<TypeSelection> elementsDesactives = null)
            : base(elementLie, isSelectionObligatoire, elementsSelectionnes, elementsDesactives)
        {
            // Set after the base constructor has run, so base code that runs during construction
            // cannot reach the tree yet.
            this.vueArborescence = vueArborescence;
        }

        /** <summary>See <see cref="IArborescenceVue{TypeRacine, TypeArborescence}.CanExpand(TypeArborescence)" />.</summary> */
        public bool CanExpand(TypeArborescence element)
        {
            // Expansion and children are both delegated, so the selection follows the tree's own
            // rules for what a node holds.
            return vueArborescence.CanExpand(element);
        }

        /** <summary>See <see cref="IArborescenceVue{TypeRacine, TypeArborescence}.GetChildren(TypeArborescence)" />.</summary> */
        public IEnumerable<TypeArborescence> GetChildren(TypeArborescence element)
        {
            return vueArborescence.GetChildren(element);
        }
    }
}

using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.util.classes
{
    /**
     * <summary>Composant de vue permettant de choisir un élément unique dans une arborescence.</summary>
     * 
     * <typeparam name="TypeRacine">Le type des racines de l'arborescence.</typeparam>
     * <typeparam name="TypeArborescence">Le type des élements de l'arborescence.</typeparam>
     * <typeparam name="TypeSelection">Le type de l'élément sélectionné (= type du choix).</typeparam>
     */
    public abstract class AbstractSelectionElementUniqueFromArborescenceVue<TypeRacine, TypeArborescence, TypeSelection> :
        AbstractArborescenceVue<TypeRacine, TypeArborescence>, ISelectionElementUniqueVue<TypeSelection>
        where TypeRacine : TypeArborescence
        where TypeSelection : TypeArborescence
    {
        /// <summary>
        /// Roots and children both come from this wrapped tree; this class keeps only the selection
        /// state.
        /// </summary>
        private AbstractArborescenceVue<TypeRacine, TypeArborescence> vueArborescence;

        /** <summary>See <see cref="IArborescenceVue{TypeRacine, TypeArborescence}.Roots" />.</summary> */
        public override IEnumerable<TypeRacine> Roots
        {
            // Reads through to the wrapped view, so the roots always match what that view returns.
            get { return vueArborescence.Roots; }
        }

        /** <summary>Retourne ou définit l'élément sélectionné.</summary> */
        public TypeSelection ElementSelectionne { get; set; }

        /** <summary>Retourne ou définit les éléments désactivés dans l'arborescence. (chaînage non effectué)</summary> */
        public IEnumerable<TypeSelection> ElementsDesactives { get; set; }

        /**
         * <summary>Constructeur de la classe.</summary>
         * 
         * <param name="dateTravail">La date de travail de la vue.</param>
         * <param name="vueArborescence">La vue d'arborescence contenant les éléments avec les feuilles.</param>
         * <param name="elementsDesactives">Les éléments désactivés dans l'arborescence.</param>
         */
        public AbstractSelectionElementUniqueFromArborescenceVue(DateTime dateTravail, AbstractArborescenceVue<TypeRacine, TypeArborescence> vueArborescence, IEnumerable<TypeSelection> elementsDesactives = null)
            : base(dateTravail, true)
        {
            this.vueArborescence = vueArborescence;
            // Stored as given, so it may be null; users of the property must handle null as
            // "nothing disabled".
            ElementsDesactives = elementsDesactives;
        }

        /** <summary>Méthode à surcharger pour retourner les sous-éléments d'un élément.</summary> */
        protected override IEnumerable<TypeArborescence> GetSousElements(TypeArborescence element)
        {
            // Calls the wrapped view's public GetChildren rather than its protected
            // GetSousElements, so whatever extra logic GetChildren applies is kept.
            return vueArborescence.GetChildren(element);
        }
    }
}

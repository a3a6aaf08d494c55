/*
 * Provides the choice side as a tree whose children are fetched from the view as nodes expand. The
 * base constructor uses the tree list as the choice list. On Load, InitTableauChoix hands the tree
 * the view's expand and children callbacks, then its roots, and makes checkboxes hierarchical when
 * asked.
 */
using BrightIdeasSoftware;
using sime.commun_alimentation.vues.util.classes;

namespace sime.commun_alimentation.form.selection
{
    public abstract class AbstractSelectionElementsMultiplesFromArborescenceForm<TypeElementLie, TypeRacine, TypeArborescence, TypeChoix, TypeSelection> : AbstractSelectionElementsMultiplesForm<TypeElementLie, TypeChoix, TypeSelection>
        where TypeRacine : TypeArborescence
        where TypeChoix : TypeArborescence
    {
        /// <summary>
        /// Kept with its full type because the base field only exposes the multi-selection view
        /// members, not the tree callbacks.
        /// </summary>
        private AbstractSelectionElementsMultiplesFromArborescenceVue<TypeElementLie, TypeRacine, TypeArborescence, TypeChoix, TypeSelection> vueArborescence;
        private bool choixHierarchique;

        protected override ObjectListView TableauChoix { get { return TableauChoixArborescence; } }

        public AbstractSelectionElementsMultiplesFromArborescenceForm(AbstractSelectionElementsMultiplesFromArborescenceVue<TypeElementLie, TypeRacine, TypeArborescence, TypeChoix, TypeSelection> vue, bool selectionEditable, bool choixHierarchique)
            : base(vue, selectionEditable)
        {
            vueArborescence = vue;
            // Stored only for InitTableauChoix; the base constructor runs before this line.
            this.choixHierarchique = choixHierarchique;
        }

        protected override void InitTableauChoix()
        {
            // Tree nodes arrive as object and are cast to the tree element type the view expects.
            TableauChoixArborescence.CanExpandGetter = (x =>
            {
                return vueArborescence.CanExpand((TypeArborescence)x);
            });

            TableauChoixArborescence.ChildrenGetter = (x =>
            {
                return vueArborescence.GetChildren((TypeArborescence)x);
            });

            // Roots are set after both callbacks, which the tree needs in order to expand them.
            TableauChoixArborescence.Roots = vueArborescence.Roots;
            TableauChoixArborescence.HierarchicalCheckboxes = choixHierarchique;
        }
    }
}

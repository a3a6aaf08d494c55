/*
 * Specializes the tree-based multi-selection dialog for ingredients. It passes the view to the
 * base with an editable selection list and hierarchical checkboxes in the choice tree, and sets
 * the window title. It also supplies the ingredient messages and the two selection columns: a
 * read-only aliment column and an editable percentage column. Subclasses expose the chosen
 * ingredients through IngredientsSelectionnes.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.vues.aliment.selection;
using sime.commun_alimentation.form.selection;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System.Collections.Generic;

namespace sime.alimentation.form.aliment.selection
{
    /// <summary>
    /// Formulaire de sélection d'ingrédients
    /// </summary>
    public abstract class AbstractSelectionIngredientsForm<TypeElementLie, TypeRacine, TypeChoix, TypeSelection> : AbstractSelectionElementsMultiplesFromArborescenceForm<TypeElementLie, TypeRacine, DRAVEREXBusiness, TypeChoix, TypeSelection>
        where TypeRacine : DRAVEREXBusiness
        where TypeChoix : DRAVEREXBusiness
        where TypeSelection : DRAVEREXBusiness
    {
        public abstract IEnumerable<Ingredient<TypeElementLie>> IngredientsSelectionnes { get; }

        /// <summary>
        /// The first true makes selection cells editable on a single click, which is what lets the
        /// user change percentages; the second makes checking a tree node check its descendants.
        /// </summary>
        public AbstractSelectionIngredientsForm(AbstractSelectionElementsMultiplesFromArborescenceVue<TypeElementLie, TypeRacine, DRAVEREXBusiness, TypeChoix, TypeSelection> vue)
            : base(vue, true, true)
        {
            Text = "Sélection d'ingrédients";
        }

        #region Message

        protected override string GetLabelSelection()
        {
            return "Cliquez sur un pourcentage pour le modifier.";
        }

        /// <summary>
        /// Replaces the base's single name column, so the selection list shows no icon column.
        /// </summary>
        protected override BrightIdeasSoftware.OLVColumn[] GetColonnesSelection()
        {
            return new[]
            {
                new BrightIdeasSoftware.OLVColumn
                {
                    // Read-only, so only the percentage column opens an editor on click.
                    AspectName = GetAlimentProperty(),
                    Text = "Ingrédient",
                    IsEditable = false
                },
                new SICPAOLVColumnPourcentage
                {
                    AspectName = GetPourcentageProperty(),
                    Text = "Pourcentage"
                }
            };
        }

        /// <summary>
        /// Virtual so a subclass whose rows expose the aliment under another property path can
        /// override it.
        /// </summary>
        protected virtual string GetAlimentProperty()
        {
            // ObjectListView follows the dotted aspect path, reading the aliment property and then
            // calling its ToString for the displayed text.
            return Ingredient<TypeElementLie>.CHAMP_ALIMENT_INGREDIENT + ".ToString";
        }

        protected virtual string GetPourcentageProperty()
        {
            return Ingredient<TypeElementLie>.CHAMP_POURCENTAGE;
        }

        protected override string GetMessageErreurChoix()
        {
            return "Veuillez sélectionner un ou plusieurs ingrédients à ajouter.";
        }

        protected override string GetMessageErreurSelection()
        {
            return "Veuillez sélectionner un ou plusieurs ingrédients à supprimer.";
        }

        #endregion MESSAGE
    }
}

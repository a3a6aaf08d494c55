/*
 * Multiple-selection dialog in which the user picks foods from a food tree and the result is kept
 * as ingredients tied to one linked element. The base class converts in both directions through
 * the ingredient service: chosen foods become ingredients, and existing ingredients passed to the
 * constructor become pre-chosen foods. The same service checks the final list before it is
 * accepted.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.business.arborescence;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.alimentation.vues.aliment.selection
{
    public class SelectionIngredientsVue<TypeElementLie> : AbstractSelectionElementsMultiplesFromArborescenceVue<
        TypeElementLie, CategorieAliment, DRAVEREXBusiness, Aliment, Ingredient<TypeElementLie>>
    {
        /// <summary>
        /// Unlike the tree views, this service is fetched unconditionally when the object is
        /// created.
        /// </summary>
        private IIngredientService ingredientService = ServicesAlimentation.GetIngredientService();

        public SelectionIngredientsVue(DateTime dateTravail, TypeElementLie elementLie,
            IEnumerable<Ingredient<TypeElementLie>> ingredients = null)
            : base(new ArborescenceAlimentsVue(dateTravail, false, true), elementLie, true, ingredients) { }

        /// <summary>
        /// Ingredients are built for the current ElementLie, so the same foods can give different
        /// ingredients depending on the linked element.
        /// </summary>
        public override IEnumerable<Ingredient<TypeElementLie>> GetElementsSelectionFromChoix(IEnumerable<Aliment> elementsChoix)
        {
            return ingredientService.GetIngredientsFromAliments(ElementLie, elementsChoix);
        }

        /// <summary>
        /// Inverse mapping, used to pre-select in the tree the foods behind ingredients that
        /// already exist.
        /// </summary>
        public override IEnumerable<Aliment> GetElementsChoixFromSelection(IEnumerable<Ingredient<TypeElementLie>> elementsSelection)
        {
            return ingredientService.GetAlimentsFromIngredients(elementsSelection);
        }

        /// <summary>
        /// Validates ElementsSelectionnes, the current selection and not the constructor's initial
        /// list. On failure the service fills messageErreur.
        /// </summary>
        public override bool IsListeElementsSelectionnesOK(out string messageErreur)
        {
            return ingredientService.IsListeIngredientsOK(ElementsSelectionnes, out messageErreur);
        }
    }
}

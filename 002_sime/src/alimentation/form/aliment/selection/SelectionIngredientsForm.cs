/*
 * Generic dialog for choosing the ingredients of a linked element, with aliments browsed by
 * category. The constructor builds a SelectionIngredientsVue from the work date, the linked
 * element and the current ingredients.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.vues.aliment.selection;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.alimentation.form.aliment.selection
{
    public class SelectionIngredientsForm<TypeElementLie> : AbstractSelectionIngredientsForm<TypeElementLie, CategorieAliment, Aliment, Ingredient<TypeElementLie>>
    {
        public override IEnumerable<Ingredient<TypeElementLie>> IngredientsSelectionnes
        {
            // The view's selections are already Ingredient<TypeElementLie>, so they are returned
            // as they are, unlike in the per-site variant.
            get { return vue.ElementsSelectionnes; }
        }

        public SelectionIngredientsForm(DateTime dateTravail, TypeElementLie elementLie, IEnumerable<Ingredient<TypeElementLie>> ingredients) : base(new SelectionIngredientsVue<TypeElementLie>(dateTravail, elementLie, ingredients)) { }
    }
}

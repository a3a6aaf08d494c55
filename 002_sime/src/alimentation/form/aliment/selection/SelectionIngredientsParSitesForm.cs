/*
 * Per-site variant of ingredient selection, in which the view lists links between sites and
 * aliments. Selections come back as LienSiteIngredient wrappers and are turned into plain
 * ingredients when read. Both property overrides prefix the base property paths so that bound
 * columns reach the fields through the wrapper.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.vues.aliment.selection;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.alimentation.form.aliment.selection
{
    public class SelectionIngredientsParSitesForm<TypeElementLie> : AbstractSelectionIngredientsForm<TypeElementLie, DRAVEREXBusiness, LienSiteAliment, LienSiteIngredient<TypeElementLie>>
    {
        public override IEnumerable<Ingredient<TypeElementLie>> IngredientsSelectionnes
        {
            // GetIngredients pulls the wrapped ingredient out of each selected link, so callers
            // never see the site links.
            get { return LienSiteIngredient<TypeElementLie>.GetIngredients(vue.ElementsSelectionnes); }
        }

        public SelectionIngredientsParSitesForm(DateTime dateTravail, Site_Alimentation site, TypeElementLie elementLie, IEnumerable<Ingredient<TypeElementLie>> ingredients) : base(new SelectionIngredientsParSitesVue<TypeElementLie>(dateTravail, site, elementLie, ingredients)) { }

        protected override string GetAlimentProperty()
        {
            // Builds a dotted path: CHAMP_INGREDIENT, then ".", then the base aliment property, so
            // the value is read on the wrapped ingredient and not on the link.
            return LienSiteIngredient<TypeElementLie>.CHAMP_INGREDIENT + "." + base.GetAlimentProperty();
        }

        protected override string GetPourcentageProperty()
        {
            return LienSiteIngredient<TypeElementLie>.CHAMP_INGREDIENT + "." + base.GetPourcentageProperty();
        }
    }
}

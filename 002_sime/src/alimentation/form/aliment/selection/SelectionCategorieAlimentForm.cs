/*
 * Category selection dialog whose view gets the work date and an optional set of categories to
 * disable. The set is passed to the view unchanged, null included. The chosen category is the
 * base's selected element.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.vues.aliment.selection;
using System;
using System.Collections.Generic;

namespace sime.alimentation.form.aliment.selection
{
    public class SelectionCategorieAlimentForm : AbstractSelectionCategorieAlimentForm<CategorieAliment, CategorieAliment>
    {
        public override CategorieAliment CategorieAlimentSelectionnee { get { return ElementSelectionne; } }

        public SelectionCategorieAlimentForm(DateTime dateTravail, IEnumerable<CategorieAliment> categoriesDesactivees = null)
            : base(new SelectionCategorieAlimentVue(dateTravail, categoriesDesactivees))
        {

        }
    }
}

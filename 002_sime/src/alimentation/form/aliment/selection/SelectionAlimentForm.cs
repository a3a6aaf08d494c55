/*
 * Single-aliment selection dialog whose view is built for the given work date and whose chosen
 * aliment is the base's selected element.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.vues.aliment.selection;
using System;

namespace sime.alimentation.form.aliment.selection
{
    public class SelectionAlimentForm : AbstractSelectionAlimentForm<CategorieAliment, Aliment>
    {
        public override Aliment AlimentSelectionne { get { return ElementSelectionne; } }

        public SelectionAlimentForm(DateTime dateTravail)
            : base(new SelectionAlimentVue(dateTravail))
        {

        }
    }
}

/*
 * Dialog for picking the foods of a regime period from the foods available. The given period is
 * handed to a SelectionAlimentsPeriodeRegimeVue, which holds the selection state. The caller reads
 * the chosen items through AlimentsPeriodeRegimeSelectionnes.
 */
using System.Collections.Generic;
using sime.commun_alimentation.form.selection;
using sime.alimentation.business.distribution.regime;
using sime.alimentation.vues.distribution.regime;

namespace sime.alimentation.form.distribution.regime
{
    /// <summary>
    /// Form de sélection des aliments d'une période de régime à partir des aliments disponibles
    /// </summary>
    public class SelectionAlimentsPeriodeRegimeForm : AbstractSelectionElementsMultiplesFromListeForm<PeriodeRegime, AlimentRegime, AlimentPeriodeRegime>
    {
        public IEnumerable<AlimentPeriodeRegime> AlimentsPeriodeRegimeSelectionnes
        {
            // Reads the view's selection at the time of the call and returns it as is.
            get { return vue.ElementsSelectionnes; }
        }
        public SelectionAlimentsPeriodeRegimeForm(PeriodeRegime periodeRegime)
            : base(new SelectionAlimentsPeriodeRegimeVue(periodeRegime), false)
        {
            Text = "Sélection d'aliments pour une période de régime";
        }

        protected override string GetMessageErreurChoix()
        {
            // Text asking the user to pick at least one food to add.
            return "Veuillez sélectionner un ou plusieurs aliments à ajouter.";
        }

        protected override string GetMessageErreurSelection()
        {
            // Text asking the user to pick at least one food to remove.
            return "Veuillez sélectionner un ou plusieurs aliments à supprimer.";
        }
    }
}

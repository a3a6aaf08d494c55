/*
 * Dialog for picking a regime's foods from a tree of available items. The view gets both the
 * regime and its start date. The caller reads the result through AlimentsRegimeSelectionnes.
 */
using System.Collections.Generic;
using sime.commun_alimentation.form.selection;
using sime.alimentation.business.distribution.regime;
using sime.alimentation.vues.distribution.regime;
using sime.commun_alimentation.draverex;
using sime.alimentation.business.aliment;

namespace sime.alimentation.form.distribution.regime
{
    /// <summary>
    /// Form de sélection des aliments d'un régime à partir des aliments disponibles
    /// </summary>
    public class SelectionAlimentsRegimeForm : AbstractSelectionElementsMultiplesFromArborescenceForm<Regime, DRAVEREXBusiness, DRAVEREXBusiness, LienSiteAliment, AlimentRegime>
    {
        public IEnumerable<AlimentRegime> AlimentsRegimeSelectionnes
        {
            // Returns the view's current selection unchanged.
            get { return vue.ElementsSelectionnes; }
        }
        /// <summary>
        /// The regime must not be null, because its DateDebut is read while the base call is being
        /// built.
        /// </summary>
        public SelectionAlimentsRegimeForm(Regime regime)
            : base(new SelectionAlimentsRegimeVue(regime.DateDebut, regime), false, false)
        {
            Text = "Sélection d'aliments pour un régime";
        }

        protected override string GetMessageErreurChoix()
        {
            return "Veuillez sélectionner un ou plusieurs aliments à ajouter.";
        }

        protected override string GetMessageErreurSelection()
        {
            return "Veuillez sélectionner un ou plusieurs aliments à supprimer.";
        }
    }
}

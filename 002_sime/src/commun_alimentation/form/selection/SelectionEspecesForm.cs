/*
 * Generic dialog for choosing Espece_Alimentation entries, where the view decides what type each
 * selection becomes. It sets a French title and error prompts and exposes the view's selected
 * elements.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.vues.business.selection;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.commun_alimentation.form.selection
{
    public class SelectionEspecesForm<TypeElementLie, TypeSelection> : AbstractSelectionElementsMultiplesFromListeForm<TypeElementLie, Espece_Alimentation, TypeSelection>
    {
        public IEnumerable<TypeSelection> EspecesSelectionnees
        {
            get { return vue.ElementsSelectionnes; }
        }


        /// <summary>
        /// Passes false as selectionEditable to the base form.
        /// </summary>
        public SelectionEspecesForm(SelectionEspecesVue<TypeElementLie, TypeSelection> vue) : base(vue, false)
        {
            Text = "Sélection d'espèces";
        }

        /// <summary>
        /// The prompt for adding with no species chosen, paired below with the prompt for removing
        /// with none selected.
        /// </summary>
        protected override string GetMessageErreurChoix()
        {
            return "Veuillez sélectionner une ou plusieurs espèces à ajouter.";
        }

        protected override string GetMessageErreurSelection()
        {
            return "Veuillez sélectionner une ou plusieurs espèces à supprimer.";
        }
    }
}

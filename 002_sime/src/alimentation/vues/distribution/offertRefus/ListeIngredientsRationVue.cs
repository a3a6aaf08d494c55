/*
 * Wraps a ration's ingredient list in the shared view base in visualisation mode. Validation goes
 * to the ingredient service, which fills the error and warning dictionaries.
 */
using sime.alimentation.business.distribution.ration;
using sime.alimentation.enums;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System.Collections;
using System.Collections.Generic;

namespace sime.alimentation.vues.distribution.offertRefus
{
    public class ListeIngredientsRationVue : AbstractDraverexBusinessBdVue
    {
        public ListeIngredientsRation ListeIngredientsRation { get { return (ListeIngredientsRation)DraverexBusinessBD; } }

        private IIngredientService ingredientService = ServicesAlimentation.GetIngredientService();

        public ListeIngredientsRationVue(ListeIngredientsRation listeIngredientsRation) : base(listeIngredientsRation, false, EnumModeAffichage.visualisation) { }

        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return ingredientService.IsListeIngredientsRationOK(ListeIngredientsRation, out erreurs, out warnings);
        }
        /// <summary>
        /// Saving writes nothing and always reports success.
        /// </summary>
        public override bool Enregistrer()
        {
            return true;
        }

        /// <summary>
        /// Returns the wrapped list itself, without asking the service to reload it.
        /// </summary>
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            return ListeIngredientsRation;
        }
    }
}

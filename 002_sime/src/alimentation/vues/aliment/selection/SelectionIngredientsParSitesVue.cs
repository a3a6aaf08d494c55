using sime.alimentation.business.aliment;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun_alimentation.business;
using sime.commun_alimentation.vues.business.selection;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.aliment.selection
{
    /// <summary>
    /// Vue permettant d'éditer la liste des ingrédients d'un élément à partir de leur référencement par site.
    /// </summary>
    /// <typeparam name="TypeElementLie">Le type de l'élément dont les ingrédients font partie.</typeparam>
    public class SelectionIngredientsParSitesVue<TypeElementLie> : AbstractSelectionElementsMultiplesParSitesVue<TypeElementLie, LienSiteAliment, LienSiteIngredient<TypeElementLie>>
    {
        /// <summary>
        /// The service is fetched once per view instance and shared by the conversion and
        /// validation overrides below.
        /// </summary>
        private IIngredientService ingredientService = ServicesAlimentation.GetIngredientService();

        /// <summary>
        /// Construit la vue pour un élément donné.
        /// </summary>
        /// <param name="dateTravail">La date de travail.</param>
        /// <param name="site">Le site auquel avoir accès (null si aucun site n'est défini).</param>
        /// <param name="elementLie">L'élément lié en construction/modification.</param>
        /// <param name="ingredients">Les ingrédients déjà liés à l'élément (null si élément vierge).</param>
        public SelectionIngredientsParSitesVue(DateTime dateTravail, Site_Alimentation site, TypeElementLie elementLie, IEnumerable<Ingredient<TypeElementLie>> ingredients = null)
            : base(new ArborescenceAlimentsSiteVue(dateTravail, site, true), elementLie, true, LienSiteIngredient<TypeElementLie>.GetLiensSiteIngredient(ingredients, site))
        {
        }

        /// <summary>
        /// A fournir : A partir de la liste d'éléments choisis constituée, fournit la représentation de ces éléments liée aux sites.
        /// </summary>
        /// <param name="elementsChoix">La liste d'éléments parmi laquelle ressortir les éléments liés.</param>
        /// <returns>La liste des couples site/élément correspondants aux éléments de la liste fournie.</returns>
        public override IEnumerable<LienSiteIngredient<TypeElementLie>> GetElementsSelectionFromChoix(IEnumerable<LienSiteAliment> elementsChoix)
        {
            // New choices enter the selection with a 0 percent share, so the list cannot pass
            // validation until shares are filled in.
            return ingredientService.GetLiensSiteIngredientFromLiensSiteAliment<TypeElementLie>(ElementLie, elementsChoix);
        }

        /// <summary>
        /// A fournir : A partir de la liste d'éléments sélectionnés, fournit la représentation de ces éléments liée à l'élément.
        /// </summary>
        /// <param name="elementsSelection">La liste d'éléments parmi laquelle ressortir les éléments liés.</param>
        /// <returns>La liste des éléments correspondants aux éléments de la liste fournie.</returns>
        public override IEnumerable<LienSiteAliment> GetElementsChoixFromSelection(IEnumerable<LienSiteIngredient<TypeElementLie>> elementsSelection)
        {
            // Converting back uses the view's working date as the start date of every site / feed
            // link.
            return ingredientService.GetLiensSiteAlimentFromLiensSiteIngredient<TypeElementLie>(elementsSelection, DateTravail);
        }

        /// <summary>
        /// Vérifie que les données fournies sont conformes et fournit un message d'erreur si elles ne le sont pas.
        /// </summary>
        /// <param name="messageErreur">
        /// A fournir en sortie : contiendra le message d'erreur à afficher lorsque la saisie n'est pas correcte.
        /// Les messages d'erreurs seront concaténées pour former le message d'erreur complet, la liste des erreurs doit donc être formulée au pluriel ou au singulier en conséquence.
        /// </param>
        /// <returns>True si tous les paramètres nécessaires sont renseignés, false s'ils ne le sont pas.</returns>
        public override bool IsListeElementsSelectionnesOK(out string messageErreur)
        {
            // Validation runs on the ingredients extracted from the site links, so the same feed
            // chosen for two sites counts as two ingredients.
            return ingredientService.IsListeIngredientsOK<TypeElementLie>(LienSiteIngredient<TypeElementLie>.GetIngredients(ElementsSelectionnes), out messageErreur);
        }
    }
}

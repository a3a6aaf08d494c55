/*
 * Declares mappings from aliments, or from site–aliment links, to ingredient forms tied to an
 * element of a caller-chosen type, and back again, plus two validity checks. The type parameter
 * belongs to each method, not to the interface, so every call fixes its own element type, usually
 * inferred from elementLie or from the ingredient sequence's element type.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.ration;

namespace sime.alimentation.services.aliment
{
    public interface IIngredientService
    {
        IEnumerable<Ingredient<TypeElementLie>> GetIngredientsFromAliments<TypeElementLie>(TypeElementLie elementLie, IEnumerable<Aliment> aliments);

        IEnumerable<LienSiteIngredient<TypeElementLie>> GetLiensSiteIngredientFromLiensSiteAliment<TypeElementLie>(TypeElementLie elementLie, IEnumerable<LienSiteAliment> liensSiteAliment);

        IEnumerable<Aliment> GetAlimentsFromIngredients<TypeElementLie>(IEnumerable<Ingredient<TypeElementLie>> ingredients);

        IEnumerable<LienSiteAliment> GetLiensSiteAlimentFromLiensSiteIngredient<TypeElementLie>(IEnumerable<LienSiteIngredient<TypeElementLie>> liensSiteIngredient, DateTime dateDebutUtilisation);

        bool IsListeIngredientsOK<TypeElementLie>(IEnumerable<Ingredient<TypeElementLie>> ingredients, out string messageErreur);

        /// <summary>
        /// Unlike the generic check above, this one reports errors and warnings separately as
        /// string-keyed dictionaries. Every implementation must assign both out values before
        /// returning, so callers can read them whatever the result.
        /// </summary>
        bool IsListeIngredientsRationOK(ListeIngredientsRation listeIngredientsRation, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings);
   
    }
}

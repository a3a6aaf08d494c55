using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.ration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.services.aliment
{
    /// <summary>
    /// Implémentation du service de gestion des ingrédients.
    /// </summary>
    public class IngredientService : IIngredientService
    {
        /// <summary>
        /// A partir de la liste des aliments, fournit une liste d'ingrédients avec un pourcentage initialisé à 0.
        /// </summary>
        /// <typeparam name="TypeElementLie">Le type de l'élément auquel est liée la liste d'ingrédients.</typeparam>
        /// <param name="elementLie">La référence de l'élément auquel sera liée la liste d'ingrédients fournie.</param>
        /// <param name="aliments">La liste des aliments parmi lesquels piocher les ingrédients.</param>
        /// <returns>La liste des ingrédients correspondants.</returns>
        public IEnumerable<Ingredient<TypeElementLie>> GetIngredientsFromAliments<TypeElementLie>(TypeElementLie elementLie, IEnumerable<Aliment> aliments)
        {
            // A null input yields an empty list rather than null, so callers can enumerate the
            // result directly.
            if (aliments == null) return new List<Ingredient<TypeElementLie>>();
            // The result is a lazy projection: each enumeration builds new Ingredient objects with
            // a 0 share, so callers that edit shares should materialize the list once.
            return aliments.Select(delegate(Aliment aliment) { return new Ingredient<TypeElementLie>(elementLie, aliment, 0); });
        }

        /// <summary>
        /// A partir de la liste des liens site / aliment, fournit une liste de liens site / ingrédient avec des pourcentages initialisés à 0.
        /// </summary>
        /// <typeparam name="TypeElementLie">Le type de l'élément auquel sont liées les ingrédients.</typeparam>
        /// <param name="elementLie">La référence de l'élément auquel seront liées les ingrédients.</param>
        /// <param name="liensSiteAliment">La liste des liens site / aliment parmi lesquels piocher les aliments.</param>
        /// <returns>La liste des correspondances site / ingrédient retrouvées.</returns>
        public IEnumerable<LienSiteIngredient<TypeElementLie>> GetLiensSiteIngredientFromLiensSiteAliment<TypeElementLie>(TypeElementLie elementLie, IEnumerable<LienSiteAliment> liensSiteAliment)
        {
            if (liensSiteAliment == null) return new List<LienSiteIngredient<TypeElementLie>>();
            // Each site link keeps its site and wraps its feed in a new ingredient at 0 percent,
            // bound to the given element; the result is also lazy.
            return liensSiteAliment.Select(delegate(LienSiteAliment lienSiteAliment) { return new LienSiteIngredient<TypeElementLie>(lienSiteAliment.Site, new Ingredient<TypeElementLie>(elementLie, lienSiteAliment.Aliment, 0)); });
        }

        /// <summary>
        /// Fournit la liste des aliments contenus dans une liste d'ingrédients.
        /// </summary>
        /// <typeparam name="TypeElementLie">Le type de l'élément auquel est liée la liste d'ingrédients.</typeparam>
        /// <param name="ingredients">La liste d'ingrédients parmi laquelle piocher les aliments.</param>
        /// <returns>La liste des aliments présents dans la liste d'ingrédients fournie.</returns>
        public IEnumerable<Aliment> GetAlimentsFromIngredients<TypeElementLie>(IEnumerable<Ingredient<TypeElementLie>> ingredients)
        {
            if (ingredients == null) return new List<Aliment>();
            // Duplicates are kept: two ingredients on the same feed give that feed twice.
            return ingredients.Select(delegate(Ingredient<TypeElementLie> ingredient) { return ingredient.AlimentIngredient; });
        }

        /// <summary>
        /// A partir de la liste des liens site / ingrédient, fournit une liste de liens site / aliment.
        /// </summary>
        /// <typeparam name="TypeElementLie">Le type de l'élément auquel sont liés les ingrédients.</typeparam>
        /// <param name="liensSiteIngredient">La liste des correspondances site / ingrédient parmi lesquelles piocher les aliments.</param>
        /// <param name="dateDebutUtilisation">La date du premier travail sur lequel le site et l'aliment associé seront utilisés (pour positionnement sur le bon historique).</param>
        /// <returns>La liste des liens site / aliment correspondants.</returns>
        public IEnumerable<LienSiteAliment> GetLiensSiteAlimentFromLiensSiteIngredient<TypeElementLie>(IEnumerable<LienSiteIngredient<TypeElementLie>> liensSiteIngredient, DateTime dateDebutUtilisation)
        {
            if (liensSiteIngredient == null) return new List<LienSiteAliment>();
            // Every produced link gets the same start date, whatever date the source ingredient
            // carried.
            return liensSiteIngredient.Select(delegate(LienSiteIngredient<TypeElementLie> lienSiteIngredient) { return new LienSiteAliment(lienSiteIngredient.Site, lienSiteIngredient.Ingredient.AlimentIngredient, dateDebutUtilisation); });
        }

        /// <summary>
        /// Détermine si la liste d'ingrédients fournie respecte les impératifs des ingrédients d'une ration mélangée ou non :
        /// - il doit y avoir au moins deux ingrédients,
        /// - chaque ingrédient doit avoir pour pourcentage une valeur comprise entre 0 et 100 (exclus),
        /// - la somme des pourcentages doit être égale à 100.
        /// </summary>
        /// <typeparam name="TypeElementLie">Le type de l'élément auquel est liée la liste d'ingrédients.</typeparam>
        /// <param name="ingredients">La liste d'ingrédients à vérifier.</param>
        /// <param name="messageErreur">A l'issue du calcul, contient une description textuelle de la raison de la non-conformité (sera une chaîne vide si tout est correct).</param>
        /// <returns>True si la liste est conforme, False si elle ne l'est pas.</returns>
        public bool IsListeIngredientsOK<TypeElementLie>(IEnumerable<Ingredient<TypeElementLie>> ingredients, out String messageErreur)
        {
            // The method never throws on bad shares; it reports them through the out message. A
            // null list counts as no ingredient.
            Boolean listeOK = true;
            messageErreur = "";

            // Le nombre d'ingrédients doit être d'au moins deux.
            if (ingredients == null || ingredients.Count() <= 1)
            {
                listeOK = false;
                messageErreur = "Veuillez sélectionner au moins deux ingrédients.";
            }

            // Ensuite chaque ingrédient doit avoir pour pourcentage une valeur comprise dans ]0 ; 100[
            // En fin de boucle, la somme des pourcentages est notée pour être comparée à 100.
            else
            {
                Decimal sommePourcentages = 0;
                foreach (Ingredient<TypeElementLie> ingredient in ingredients)
                {
                    // Both bounds are exclusive, so 0 and 100 are each rejected; with two or more
                    // ingredients a 100 share could never sum to 100 anyway.
                    if (ingredient.Pourcentage <= 0 || ingredient.Pourcentage >= 100)
                    {
                        listeOK = false;
                        // Messages accumulate, one line per faulty ingredient, so all range errors
                        // are shown together.
                        messageErreur += "Le pourcentage de \"" + ingredient.AlimentIngredient.Nom + "\" doit être ";
                        messageErreur += (ingredient.Pourcentage <= 0 ? "supérieur à 0" : "inférieur à 100");
                        messageErreur += "." + Environment.NewLine;
                    }
                    // The share is summed even for faulty ingredients, but the sum check below
                    // only runs when every share was in range.
                    sommePourcentages += ingredient.Pourcentage;
                }

                // Pour finir, la somme des pourcentages doit être égale à 100.
                if (listeOK && sommePourcentages != 100)
                {
                    listeOK = false;
                    // This assignment replaces any earlier text; it can only run when no range
                    // error was written.
                    messageErreur = "La somme des pourcentages doit être égale à 100.";
                }
            }

            return listeOK;
        }

        /// <summary>
        /// Détermine si la liste d'ingrédients fournie respecte les impératifs des ingrédients d'une ration mélangée :
        /// - il doit y avoir au moins deux ingrédients,
        /// - chaque ingrédient doit avoir pour pourcentage une valeur comprise entre 0 et 100 (exclus),
        /// - la somme des pourcentages doit être égale à 100.
        /// </summary>
        /// <param name="listeIngredientsRation">La liste d'ingrédients à vérifier.</param>
        /// <param name="erreurs">En sortie, la liste contient les erreurs renseignées, accessibles via le nom des champs concernés.</param>
        /// <param name="warnings">En sortie, la liste contient les avertissements renseignés, accessibles via le nom des champs concernés.</param>
        /// <returns>True si la liste est conforme, False si elle ne l'est pas.</returns>
        public bool IsListeIngredientsRationOK(ListeIngredientsRation listeIngredientsRation, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings)
        {
            erreurs = new Dictionary<String, String>();
            warnings = new Dictionary<String, String>();
            
            String messageIngredients;
            // Only the ingredient list is checked; no warnings are ever produced, so the warnings
            // dictionary stays empty.
            Boolean ingredientsOK = IsListeIngredientsOK(listeIngredientsRation.Ingredients, out messageIngredients);
            // The message is empty exactly when the list is valid, so an error entry is added only
            // on failure, keyed by the ingredients field name.
            if (!String.IsNullOrWhiteSpace(messageIngredients))
            {
                erreurs.Add(ListeIngredientsRation.CHAMP_INGREDIENTS, messageIngredients);
            }
            return ingredientsOK;
        }
    }
}

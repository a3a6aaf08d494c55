/*
 * Specialises the ingredient link to an Aliment made of other Aliments and exposes the linked
 * element as AlimentAvecIngredients. Merge brings an existing ingredient set in line with a new
 * list, matching entries through the inherited Equals, which ignores Id and Pourcentage.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Linq.Expressions;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation;

namespace sime.alimentation.business.aliment
{
    public class IngredientAliment : Ingredient<Aliment>
    {
        public static string CHAMP_ALIMENT = Utilitaire.GetPropertyName<IngredientAliment, Aliment>(i => i.AlimentAvecIngredients);

        public override int Icon
        {
            get { return 0; }
        }

        public virtual Aliment AlimentAvecIngredients
        {
            get { return ElementLie; }
            set { ElementLie = value; }
        }

        public IngredientAliment()
        {
        }

        /// <summary>
        /// Copies the Id, both linked aliments and the percentage from any
        /// Ingredient&lt;Aliment&gt;.
        /// </summary>
        public IngredientAliment(Ingredient<Aliment> ingredient) : base(ingredient.Id, ingredient.ElementLie, ingredient.AlimentIngredient, ingredient.Pourcentage)
        {
        }

        /// <summary>
        /// Takes only the ingredient and percentage from the template, links the new instance to
        /// the given aliment, and sets Id to 0.
        /// </summary>
        public IngredientAliment(Aliment aliment, Ingredient<Aliment> modele) : base(aliment, modele.AlimentIngredient, modele.Pourcentage)
        {
        }

        public static void Merge(ISet<IngredientAliment> anciensIngredients, IEnumerable<Ingredient<Aliment>> nouveauxIngredients)
        {
            // Removals are collected first because removing from anciensIngredients while
            // enumerating it would break the enumeration.
            ISet<IngredientAliment> ingredientsASupprimer = new HashSet<IngredientAliment>();
            foreach (IngredientAliment ancienIngredient in anciensIngredients)
            {
                if (!nouveauxIngredients.Contains(ancienIngredient))
                {
                    ingredientsASupprimer.Add(ancienIngredient);
                }
            }
            foreach (IngredientAliment ancienIngredient in ingredientsASupprimer)
            {
                anciensIngredients.Remove(ancienIngredient);
            }

            IngredientAliment ingredient;
            foreach (Ingredient<Aliment> nouvelIngredient in nouveauxIngredients)
            {
                // A match is updated in place, so the existing object and its Id are kept, and
                // otherwise a copy is added. If nouveauxIngredients holds two equal entries, the
                // second finds the copy added for the first and overwrites its percentage, so the
                // last one wins.
                ingredient = anciensIngredients.SingleOrDefault(i => i.Equals(nouvelIngredient));
                if (ingredient == null)
                {
                    anciensIngredients.Add(new IngredientAliment(nouvelIngredient));
                }
                else
                {
                    ingredient.Pourcentage = nouvelIngredient.Pourcentage;
                }
            }
        }
    }
}

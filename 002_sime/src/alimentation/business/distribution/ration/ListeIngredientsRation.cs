/*
 * Holds the set of IngredientRation for a ration and edits their percentages in place. A list can
 * be built empty, from the ingredients of an Aliment mixture for a given ration, or around an
 * existing set. ModifierPourcentage changes one ingredient found by aliment id, and Merge copies
 * percentages from another list onto the matching ingredients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.aliment;
using sime.commun.helper;
using sime.commun_alimentation;
using sime.commun_alimentation.form;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.dao;
using NHibernate.Linq;
using sime.alimentation.form.distribution.offertRefus;
using sime.commun_alimentation.helper;

namespace sime.alimentation.business.distribution.ration
{
    
    public class ListeIngredientsRation : DRAVEREXBusinessBD
    {
        public static string CHAMP_INGREDIENTS = Utilitaire.GetPropertyName<ListeIngredientsRation, ISet<IngredientRation>>(l => l.Ingredients);
        
        public ListeIngredientsRation() 
        {
            Ingredients = new HashSet<IngredientRation>();
        }

        public ListeIngredientsRation(Aliment melangeAliments, RationMelangee ration)
        {
            // With a null mixture no set is created, so Ingredients stays null, unlike with the
            // parameterless constructor. Otherwise each IngredientRation gets id 0, this ration,
            // and the mixture ingredient's aliment and percentage.
            if (melangeAliments != null)
                Ingredients = new HashSet<IngredientRation>(melangeAliments.Ingredients.Select(i => new IngredientRation(i, ration)));
        }

        public ListeIngredientsRation(ISet<IngredientRation> ingredients)
        {
            // The given set is stored as is, so later changes made through either reference are
            // seen by both.
            Ingredients = ingredients;
        }

        public override int Icon { get { return (int)default(IconsNames); } }

        public override DraverexBusinessBdForm Form { get { return new ListeIngredientsRationForm(this); } }


        #region Proprietes persistantes

        private ISet<IngredientRation> ingredients;

        /// <summary>
        /// Liste des ingredients de la ration
        /// </summary>
        public virtual ISet<IngredientRation> Ingredients
        {
            get { return ingredients; }
            set { ingredients = value; }
        }
        #endregion

        /// <summary>
        /// Modification du pourcentage d'un ingrédient
        /// </summary>
        /// <param name="idAliment"></param>
        /// <param name="pourcentage"></param>
        public void ModifierPourcentage(int idAliment, decimal pourcentage)
        {
            // Only the first ingredient found whose AlimentIngredient.Id equals idAliment is
            // updated. With no match, nothing changes.
            foreach (IngredientRation ingredient in Ingredients)
            {
                if (ingredient.AlimentIngredient.Id == idAliment)
                {
                    ingredient.Pourcentage = pourcentage;
                    break;
                }
            }
        }

        /// <summary>
        /// Met à jour les pourcentages en fonction de la liste passée en paramètres
        /// </summary>
        /// <param name="listeNouveauxIngredients"></param>
        public void Merge(ListeIngredientsRation listeNouveauxIngredients)
        {
            foreach (var nouvelIngredient in listeNouveauxIngredients.Ingredients)
            {
                // Matching uses IngredientRation.Equals, and each new ingredient needs exactly one
                // match. With none, SingleOrDefault returns null and the assignment throws; with
                // more than one, SingleOrDefault itself throws. Ingredients are never added or
                // removed here.
                Ingredients.SingleOrDefault(i => i.Equals(nouvelIngredient)).Pourcentage = nouvelIngredient.Pourcentage;
            }
        }
    }
}

/*
 * A refusal entry column for a distribution session, tied either to the ration's feed or to one of
 * its ingredients.
 */
using sime.alimentation.business.distribution.session;
using System;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution;
using sime.commun.helper;

namespace sime.alimentation.form.distribution.offertRefus.colonnes
{
    public class ColonneSaisieRefus : AbstractColonneSaisie
    {
        public const String REFUS = "Refus";
        public const String REFUS_RESTANT = "Refus restant";
        /// <summary>
        /// The constructor only accepts a SessionRefus, so this cast of the base session holds.
        /// </summary>
        public SessionRefus SessionRefus { get { return (SessionRefus)SessionDistribution; } }
        private IngredientAliment ingredient;
        public IngredientAliment Ingredient { get { return ingredient; } }
        /// <summary>
        /// True only when the column was built for a single ingredient rather than the whole feed.
        /// </summary>
        public bool IsIngredient { get { return ingredient != null; } }
        public ColonneSaisieRefus(SessionRefus sessionRefus, Boolean isVisible = true, IngredientAliment ingredient = null)
            : base(sessionRefus, isVisible)
        {
            this.ingredient = ingredient;
            // The header is "Refus", a line break, then the ingredient's name when one is given,
            // otherwise the name of the session ration's feed.
            this.HeaderText = REFUS + Environment.NewLine + (ingredient == null ? sessionRefus.Ration.Aliment.ToString() : ingredient.ToString());
        }
    }
}

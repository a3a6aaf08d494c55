/*
 * Represents an ingredient of a RationMelangee by reusing the generic Ingredient<RationMelangee>
 * storage and exposing its ElementLie as Ration. One constructor copies an existing ingredient's
 * id, link, aliment and percentage. Another builds an ingredient with id 0 from an
 * IngredientAliment for a given ration.
 */
using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao;
using NHibernate.Linq;
using sime.commun_alimentation.helper;
using sime.commun.helper;

namespace sime.alimentation.business.distribution.ration
{
    public class IngredientRation : Ingredient<RationMelangee>
    {
        public static string CHAMP_RATION = Utilitaire.GetPropertyName<IngredientRation, RationMelangee>(i => i.Ration);

        public IngredientRation() { }

        public IngredientRation(Ingredient<RationMelangee> ingredientRation)
            : base(ingredientRation.Id, ingredientRation.ElementLie, ingredientRation.AlimentIngredient, ingredientRation.Pourcentage) { }

        public IngredientRation(IngredientAliment ingredientAliment, RationMelangee ration)
            : base(0, ration, ingredientAliment.AlimentIngredient, ingredientAliment.Pourcentage) { }

        public override int Icon { get { return (int)default(IconsNames); } }

        #region Propriétés persistantes
        /// <summary>
        /// Ration melangee à laquelle le lot est assigné
        /// </summary>
        public virtual RationMelangee Ration
        {
            // Ration and ElementLie read and write the same storage, so setting either one changes
            // the other.
            get { return ElementLie; }
            set { ElementLie = value; }
        }
        #endregion
    }
}

using System.Collections.Generic;
using System.Linq;
using sime.commun.helper;
using sime.commun_alimentation.business;

namespace sime.alimentation.business.aliment
{
    /// <summary>
    /// Classe <c>LienSiteIngredient</c> :
    /// Ingrédient vu depuis le site où son aliment a été choisi, pour la sélection des ingrédients
    /// par sites. Cet objet n'est pas enregistré : seul l'ingrédient l'est, par l'élément auquel il
    /// est lié. L'égalité est celle de <see cref="AbstractLienSiteElement"/> : même site et même
    /// ingrédient.
    /// </summary>
    /// <typeparam name="TypeElementLie">Le type de l'élément dont l'ingrédient fait partie (aliment, ration...).</typeparam>
    public class LienSiteIngredient<TypeElementLie> : AbstractLienSiteElement
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété Ingredient, préfixe des colonnes de la sélection
        /// </summary>
        public static string CHAMP_INGREDIENT = Utilitaire.GetPropertyName<LienSiteIngredient<TypeElementLie>, Ingredient<TypeElementLie>>(l => l.Ingredient);

        #endregion

        #region Proprietes

        /// <summary>
        /// Ingrédient lié au site
        /// </summary>
        public virtual Ingredient<TypeElementLie> Ingredient
        {
            // Element is cast, so reading throws InvalidCastException when the base holds
            // something other than an ingredient of this element type.
            get { return (Ingredient<TypeElementLie>)Element; }
            set { Element = value; }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public LienSiteIngredient()
        {
        }

        /// <summary>
        /// Constructeur avec l'ensemble des parametres
        /// </summary>
        /// <param name="site">Site où l'aliment de l'ingrédient a été choisi</param>
        /// <param name="ingredient">Ingrédient</param>
        public LienSiteIngredient(Site_Alimentation site, Ingredient<TypeElementLie> ingredient)
            : base(site, ingredient)
        {
        }

        #endregion

        #region Methodes statiques

        /// <summary>
        /// Ingrédients des liens, dans l'ordre des liens. Une liste nulle donne une liste vide.
        /// </summary>
        /// <param name="liensSiteIngredient">Liens site / ingrédient</param>
        /// <returns>Les ingrédients des liens</returns>
        public static IEnumerable<Ingredient<TypeElementLie>> GetIngredients(IEnumerable<LienSiteIngredient<TypeElementLie>> liensSiteIngredient)
        {
            if (liensSiteIngredient == null)
                return new List<Ingredient<TypeElementLie>>();
            return liensSiteIngredient.Select(lienSiteIngredient => lienSiteIngredient.Ingredient).ToList();
        }

        /// <summary>
        /// Liens site / ingrédient des ingrédients donnés, tous sur le site donné ; sans site, un
        /// ingrédient est rattaché au site principal de son aliment. Une liste nulle donne une liste
        /// vide.
        /// </summary>
        /// <param name="ingredients">Ingrédients déjà liés à l'élément (null si élément vierge)</param>
        /// <param name="site">Site de travail (null si aucun site n'est défini)</param>
        /// <returns>Les liens site / ingrédient</returns>
        public static IEnumerable<LienSiteIngredient<TypeElementLie>> GetLiensSiteIngredient(IEnumerable<Ingredient<TypeElementLie>> ingredients, Site_Alimentation site)
        {
            if (ingredients == null)
                return new List<LienSiteIngredient<TypeElementLie>>();
            // Materialized, so the selection keeps the same link objects on every enumeration.
            return ingredients.Select(ingredient => new LienSiteIngredient<TypeElementLie>(
                                              site ?? (ingredient.AlimentIngredient == null ? null : ingredient.AlimentIngredient.SitePrincipal),
                                              ingredient))
                              .ToList();
        }

        #endregion
    }
}

/*
 * Links an element of the generic type to one Aliment used as its ingredient, with a percentage.
 * Equals and GetHashCode depend only on the linked element and the ingredient. Two instances that
 * differ only in Id or Pourcentage therefore compare equal, which lets collection code match
 * entries and then update the percentage.
 */
using System.Linq.Expressions;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation;

namespace sime.alimentation.business.aliment
{
    public class Ingredient<TypeElementLie> : DRAVEREXBusinessBD 
    {
        /// <summary>
        /// Property names are resolved from expressions, so they follow any rename of the
        /// properties they point to.
        /// </summary>
        public static string CHAMP_ALIMENT_INGREDIENT = Utilitaire.GetPropertyName<Ingredient<TypeElementLie>, Aliment>(i => i.AlimentIngredient);
        public static string CHAMP_POURCENTAGE = Utilitaire.GetPropertyName<Ingredient<TypeElementLie>, decimal>(i => i.Pourcentage);
        private TypeElementLie elementLie;
        private Aliment alimentIngredient;
        private decimal pourcentage;

        public override int Icon
        {
            get { return 0; }
        }

        public virtual TypeElementLie ElementLie
        {
            get { return elementLie; }
            set { elementLie = value; }
        }

        public virtual Aliment AlimentIngredient
        {
            get { return alimentIngredient; }
            set { alimentIngredient = value; }
        }

        public virtual decimal Pourcentage
        {
            get { return pourcentage; }
            set { pourcentage = value; }
        }

        public Ingredient()
        {
        }

        /// <summary>
        /// Chains to the full constructor with Id 0, and the percentage is zero when omitted.
        /// </summary>
        public Ingredient(TypeElementLie elementLie, Aliment alimentIngredient, decimal pourcentage = 0m) : this(0, elementLie, alimentIngredient, pourcentage)
        {
        }

        public Ingredient(int id, TypeElementLie elementLie, Aliment alimentIngredient, decimal pourcentage = 0m)
        {
            Id = id;
            ElementLie = elementLie;
            AlimentIngredient = alimentIngredient;
            Pourcentage = pourcentage;
        }

        /// <summary>
        /// The as cast also accepts subclasses, so an IngredientAliment can equal a plain
        /// Ingredient of the same type argument that holds the same element and ingredient.
        /// </summary>
        public override bool Equals(object obj)
        {
            Ingredient<TypeElementLie> ingredient = obj as Ingredient<TypeElementLie>;
            return !ReferenceEquals(null, ingredient) && Equals(ElementLie, ingredient.ElementLie) && Equals(AlimentIngredient, ingredient.AlimentIngredient);
        }

        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            // Each key is folded in by multiplying the running hash and XOR-ing in the key's hash,
            // with 0 for a null key, which keeps it consistent with the null-tolerant Equals.
            hash = hash*16777619 ^ (ReferenceEquals(null, ElementLie) ? 0 : ElementLie.GetHashCode());
            hash = hash*16777619 ^ (ReferenceEquals(null, AlimentIngredient) ? 0 : AlimentIngredient.GetHashCode());
            return hash;
        }

        public override string ToString()
        {
            return AlimentIngredient.ToString();
        }
    }
}

using System;
using sime.alimentation.business.aliment;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.distribution.offertRefus
{
    /// <summary>
    /// Classe <c>RefusIngredient</c> :
    /// Part d'un refus portant sur un ingrédient, quand le refus d'une ration mélangée est détaillé
    /// par ingrédient (<see cref="Refus.InitRefusIngredient"/>).
    /// </summary>
    public class RefusIngredient : DRAVEREXBusinessBD
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété <see cref="Refus"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_REFUS = Utilitaire.GetPropertyName<RefusIngredient, Refus>(r => r.Refus);

        /// <summary>
        /// Nom de la propriété <see cref="IngredientAliment"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_INGREDIENT_ALIMENT = Utilitaire.GetPropertyName<RefusIngredient, IngredientAliment>(r => r.IngredientAliment);

        #endregion

        #region Proprietes persistantes

        private Refus refus;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Refus détaillé (inverse de <see cref="offertRefus.Refus.RefusIngredients"/>).
        /// </summary>
        public virtual Refus Refus
        {
            get { return refus; }
            set { refus = value; }
        }

        private IngredientAliment ingredientAliment;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Ingrédient de l'aliment mélangé de la ration sur lequel porte cette part du refus.
        /// </summary>
        public virtual IngredientAliment IngredientAliment
        {
            get { return ingredientAliment; }
            set { ingredientAliment = value; }
        }

        private decimal quantite;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Quantité refusée de cet ingrédient.
        /// </summary>
        public virtual decimal Quantite
        {
            get { return quantite; }
            set { quantite = value; }
        }

        #endregion Proprietes persistantes

        /// <summary>
        /// Accès : R
        /// Description :
        /// Icône d'un refus par ingrédient.
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut, requis par NHibernate.
        /// </summary>
        public RefusIngredient()
        {
        }

        /// <summary>
        /// Part du refus <paramref name="refus"/> pour l'ingrédient donné, de quantité nulle. L'objet
        /// n'est pas ajouté à <see cref="offertRefus.Refus.RefusIngredients"/> : c'est à l'appelant de
        /// le faire.
        /// </summary>
        /// <param name="refus">Refus détaillé</param>
        /// <param name="ingredientAliment">Ingrédient de l'aliment de la ration</param>
        public RefusIngredient(Refus refus, IngredientAliment ingredientAliment)
        {
            Refus = refus;
            IngredientAliment = ingredientAliment;
        }

        #endregion Constructeurs

        #region Implémentation de Object

        /// <summary>
        /// Égaux pour le même refus et le même ingrédient, la quantité n'entre pas en compte : un refus
        /// n'a qu'une part par ingrédient.
        /// </summary>
        public override bool Equals(object obj)
        {
            RefusIngredient autre = obj as RefusIngredient;
            return !ReferenceEquals(null, autre)
                && Object.Equals(Refus, autre.Refus)
                && Object.Equals(IngredientAliment, autre.IngredientAliment);
        }

        /// <summary>
        /// Calculé sur l'ingrédient seul (des objets égaux ont le même ingrédient) : le code du refus
        /// change quand sa session est enregistrée, celui de l'ingrédient non, ce qui garde
        /// <see cref="offertRefus.Refus.RefusIngredients"/> cohérent après enregistrement.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            hash = hash * 16777619 ^ (ReferenceEquals(null, IngredientAliment) ? 0 : IngredientAliment.GetHashCode());
            return hash;
        }

        public override string ToString()
        {
            string resultat = "[REFUS INGREDIENT]";
            resultat += " id : " + Id;
            resultat += ", ingrédient : " + (IngredientAliment == null ? "" : IngredientAliment.ToString());
            resultat += ", quantité : " + Quantite;
            return resultat;
        }

        #endregion Implémentation de Object
    }
}

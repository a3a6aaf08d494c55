/*
 * Binds the generic characteristic-value base to raw materials. MatierePremiere reads and writes
 * the inherited Element, the element type and its label are fixed to MATIERE_PREMIERE, and
 * DateElement always returns null.
 */
using sime.alimentation.business.aliment;
using sime.commun.helper;
using System;

namespace sime.alimentation.business.caracteristique
{
    public class ValeurCaracteristiqueMatierePremiere : AbstractValeurCaracteristiqueElement<MatierePremiere>
    {
        /// <summary>
        /// CHAMP_VALEUR, CHAMP_DATE_VALEUR and CHAMP_COMMENTAIRE name inherited members, looked up
        /// through this subtype.
        /// </summary>
        public static string CHAMP_MATIERE_PREMIERE = Utilitaire.GetPropertyName<ValeurCaracteristiqueMatierePremiere, MatierePremiere>(v => v.MatierePremiere);
        public static string CHAMP_CARACTERISTIQUE = Utilitaire.GetPropertyName<ValeurCaracteristiqueMatierePremiere, Caracteristique>(v => v.Caracteristique);
		public static string CHAMP_VALEUR = Utilitaire.GetPropertyName<ValeurCaracteristiqueMatierePremiere, string>(v => v.Valeur);
		public static string CHAMP_DATE_VALEUR = Utilitaire.GetPropertyName<ValeurCaracteristiqueMatierePremiere, DateTime>(v => v.DateValeur);
		public static string CHAMP_COMMENTAIRE = Utilitaire.GetPropertyName<ValeurCaracteristiqueMatierePremiere, string>(v => v.Commentaire);

        public virtual MatierePremiere MatierePremiere
        {
            get
            {
                // This property is an alias for Element, so whatever the base stores under Element
                // is the raw material, and setting either one changes both.
                return Element;
            }
            set
            {
                Element = value;
            }
        }

        /// <summary>
        /// Le type de l'element pour lequel la valeur de la caractéristique sera donnée
        /// </summary>
        public override EnumElementCaracteristique TypeElement
        {
            get
            {
                return EnumElementCaracteristique.MATIERE_PREMIERE;
            }
        }

        /// <summary>
        /// Recupere le label de l'element pour lequel la valeur de la caractéristique sera donnée
        /// </summary>
        public override string LibelleTypeElement
        {
            get
            {
                return EnumElementCaracteristique.MATIERE_PREMIERE.Valeur;
            }
        }

        public override DateTime? DateElement
        {
            get
            {
                // Always null, so values for raw materials carry no element date.
                return null;
            }
        }

        public ValeurCaracteristiqueMatierePremiere() : base() { }

        /// <summary>
        /// Passes both arguments unchanged to the base constructor, and this class adds no state of
        /// its own.
        /// </summary>
        public ValeurCaracteristiqueMatierePremiere(MatierePremiere matierePremiere, Caracteristique caracteristique)
            : base(matierePremiere, caracteristique)
        { }
    }
}

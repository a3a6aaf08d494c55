using sime.commun.helper;

namespace sime.alimentation.business.caracteristique
{
    /// <summary>
    /// Types d'éléments portant des valeurs de caractéristiques ; la valeur est le libellé affiché.
    /// </summary>
    public class EnumElementCaracteristique : EnumString
    {
        public static EnumElementCaracteristique ALIMENT { get { return new EnumElementCaracteristique("Aliment"); } }
        public static EnumElementCaracteristique MATIERE_PREMIERE { get { return new EnumElementCaracteristique("Matière première"); } }
        public static EnumElementCaracteristique ECHANTILLON { get { return new EnumElementCaracteristique("Echantillon"); } }

        private EnumElementCaracteristique(string valeur) : base(valeur) { }
    }
}

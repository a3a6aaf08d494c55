namespace sime.commun.helper
{
    /// <summary>
    /// Base des "énumérations" de chaînes : un ensemble fermé de valeurs, chacune construite par une
    /// propriété statique de la classe dérivée ; deux instances de même type et de même valeur sont égales.
    /// </summary>
    public abstract class EnumString
    {
        public string Valeur { get; private set; }

        protected EnumString(string valeur)
        {
            Valeur = valeur;
        }

        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == GetType() && ((EnumString)obj).Valeur == Valeur;
        }

        public override int GetHashCode()
        {
            return Valeur == null ? 0 : Valeur.GetHashCode();
        }

        public override string ToString()
        {
            return Valeur;
        }
    }
}

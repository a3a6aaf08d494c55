namespace sime.alimentation.business.imports.bioControl
{
    /// <summary>
    /// Classe métier de base des numéros lus dans les données BioControl (numéros d'aliment,
    /// d'animal, d'auge) : une valeur entière comparée par valeur. Les classes dérivées ajoutent
    /// un test de type à <see cref="Equals"/>, de sorte qu'un numéro d'auge n'est jamais égal à un
    /// numéro d'aliment de même valeur.
    /// </summary>
    public abstract class AbstractNumeroBioControl
    {
        /// <summary>
        /// Le numéro
        /// </summary>
        public int Valeur { get; private set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="valeur">Le numéro</param>
        protected AbstractNumeroBioControl(int valeur)
        {
            Valeur = valeur;
        }

        /// <summary>
        /// Égal à un autre numéro de même valeur
        /// </summary>
        /// <param name="obj">L'objet à comparer avec ce numero</param>
        /// <returns>True si l'objet est un numéro de même valeur</returns>
        public override bool Equals(object obj)
        {
            AbstractNumeroBioControl n = obj as AbstractNumeroBioControl;
            return !ReferenceEquals(null, n) && Valeur == n.Valeur;
        }

        /// <summary>
        /// Hash code de la valeur, cohérent avec <see cref="Equals"/>
        /// </summary>
        public override int GetHashCode()
        {
            return Valeur.GetHashCode();
        }

        /// <summary>
        /// Le numéro, tel qu'il apparaît dans les messages
        /// </summary>
        public override string ToString()
        {
            return Valeur.ToString();
        }

        /// <summary>
        /// Égalité par valeur (et par type, via <see cref="Equals"/> des classes dérivées) : deux
        /// numéros créés séparément pour la même valeur sont égaux. Deux nulls sont égaux.
        /// </summary>
        public static bool operator ==(AbstractNumeroBioControl numero1, AbstractNumeroBioControl numero2)
        {
            if (ReferenceEquals(numero1, numero2))
            {
                return true;
            }
            return !ReferenceEquals(null, numero1) && numero1.Equals(numero2);
        }

        /// <summary>
        /// Contraire de l'égalité par valeur
        /// </summary>
        public static bool operator !=(AbstractNumeroBioControl numero1, AbstractNumeroBioControl numero2)
        {
            return !(numero1 == numero2);
        }
    }
}

namespace sime.alimentation.business.distribution.lignes
{
    /// <summary>
    /// Valeur d'une cellule d'un tableau de consommations (écran et export Excel) : le texte affiché
    /// et l'indication que ce texte est un nombre (typé comme tel dans l'export).
    /// </summary>
    public class ValeurCellule
    {
        #region Propriétés

        /// <summary>
        /// Le texte de la cellule.
        /// </summary>
        public string Valeur { get; private set; }

        /// <summary>
        /// Indique si le texte de la cellule est un nombre (il est alors lu avec decimal.Parse).
        /// </summary>
        public bool IsNumber { get; private set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur d'une cellule de texte.
        /// </summary>
        /// <param name="valeur">Le texte de la cellule.</param>
        public ValeurCellule(string valeur)
            : this(valeur, false)
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="valeur">Le texte de la cellule.</param>
        /// <param name="isNumber">Indique si le texte est un nombre.</param>
        public ValeurCellule(string valeur, bool isNumber)
        {
            Valeur = valeur ?? "";
            IsNumber = isNumber;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Ajoute un suffixe au texte de la cellule (ex : "NS" ou "+" pour le non suivi).
        /// Le texte suffixé n'est plus un nombre : la cellule devient une cellule de texte.
        /// </summary>
        /// <param name="suffixe">Le suffixe à ajouter.</param>
        public void AjouterSuffixe(string suffixe)
        {
            Valeur += suffixe;
            IsNumber = false;
        }

        /// <summary>
        /// Le texte de la cellule, affiché par les tableaux.
        /// </summary>
        public override string ToString()
        {
            return Valeur;
        }

        #endregion
    }
}

namespace sime.sanitaire.business
{
    /// <summary>
    /// Fréquence de répétition d'un traitement (1MOIS, 2MOIS, 1SEME, 1JSU2, 1JSU3, 1JOUR, 2JOUR, 3JOUR). Seul le code est stocké, dans Traitement.Frequence.
    /// Objet de valeur non persisté, construit par FrequenceDAO. Deux instances sont égales quand leurs
    /// codes sont égaux : les formulaires sélectionnent un élément de liste déroulante avec une
    /// instance neuve issue de la recherche par code.
    /// </summary>
    public class Frequence
    {
        private string code;
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        private string libelle;
        public string Libelle
        {
            get { return libelle; }
            set { libelle = value; }
        }

        /// <summary>
        /// Texte affiché dans les listes déroulantes.
        /// </summary>
        public override string ToString()
        {
            return Libelle;
        }

        public override bool Equals(object obj)
        {
            Frequence arg = obj as Frequence;
            if (arg == null)
                return false;
            else
                return object.Equals(this.Code, arg.Code);
        }

        /// <summary>
        /// Calculé sur Code seul, comme Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return "FREQUENCE".GetHashCode() + (Code == null ? 0 : Code.GetHashCode());
        }
    }
}

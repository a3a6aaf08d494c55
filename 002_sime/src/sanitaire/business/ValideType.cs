namespace sime.sanitaire.business
{
    /// <summary>
    /// État de validation d'un évènement : "0" non validé, "1" validé, "-1" supprimé. La valeur est
    /// l'entier Evenement.Valide écrit en texte, ce que compare le filtre des évènements.
    /// Objet de valeur non persisté, construit par ValideTypeDAO ; égalité sur Value.
    /// </summary>
    public class ValideType
    {
        private string value;
        public string Value
        {
            get { return value; }
            set { this.value = value; }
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
            ValideType arg = obj as ValideType;
            if (arg == null)
                return false;
            else
                return object.Equals(this.Value, arg.Value);
        }

        public override int GetHashCode()
        {
            return "VALIDETYPE".GetHashCode() + (Value == null ? 0 : Value.GetHashCode());
        }
    }
}

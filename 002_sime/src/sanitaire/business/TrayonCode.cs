namespace sime.sanitaire.business
{
    /// <summary>
    /// Trayon d'une mamelle (AVD, AVG, ARD, ARG pour les bovins ; DRO, GAU pour les ovins et caprins). Seul le code est stocké, dans Trayon.TrayonCode.
    /// Objet de valeur non persisté, construit par TrayonCodeDAO. Deux instances sont égales quand leurs
    /// codes sont égaux : les formulaires sélectionnent un élément de liste déroulante avec une
    /// instance neuve issue de la recherche par code.
    /// </summary>
    public class TrayonCode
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
            TrayonCode arg = obj as TrayonCode;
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
            return "TRAYONCODE".GetHashCode() + (Code == null ? 0 : Code.GetHashCode());
        }
    }
}

namespace sime.sanitaire.business
{
    /// <summary>
    /// Élément d'une petite liste fixe (civilité, stade mammaire, classe de prélèvement) : un code stocké et son libellé.
    /// Objet de valeur non persisté, construit par CiviliteDAO, StadeVacheDAO, StadeBrebisDAO, StadeChevreDAO et PrelevementClasseDAO. Deux instances sont égales quand leurs
    /// codes sont égaux : les formulaires sélectionnent un élément de liste déroulante avec une
    /// instance neuve issue de la recherche par code.
    /// </summary>
    public class ListeRef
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
            ListeRef arg = obj as ListeRef;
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
            return "LISTEREF".GetHashCode() + (Code == null ? 0 : Code.GetHashCode());
        }
    }
}

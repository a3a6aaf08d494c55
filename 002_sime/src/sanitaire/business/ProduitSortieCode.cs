namespace sime.sanitaire.business
{
    /// <summary>
    /// État de sortie d'un produit de pharmacie (EN_STOCK, VIDE, PERIME, JETE, CASSE, AUTRE, RETOUR). Seul le code est stocké, dans Produit.CodeSortie.
    /// Objet de valeur non persisté, construit par ProduitSortieCodeDAO. Deux instances sont égales quand leurs
    /// codes sont égaux : les formulaires sélectionnent un élément de liste déroulante avec une
    /// instance neuve issue de la recherche par code.
    /// </summary>
    public class ProduitSortieCode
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
            ProduitSortieCode arg = obj as ProduitSortieCode;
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
            return "PRODUITSORTIECODE".GetHashCode() + (Code == null ? 0 : Code.GetHashCode());
        }
    }
}

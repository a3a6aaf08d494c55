namespace sime.sanitaire.business
{
    /// <summary>
    /// Type d'évènement sanitaire (OBS, TRAIT, TR_SP, PRELEV, AUTOPS, VISITE). Seul le code est stocké, dans Evenement.Type.
    /// Objet de valeur non persisté, construit par EventTypeDAO. Deux instances sont égales quand leurs
    /// codes sont égaux : les formulaires sélectionnent un élément de liste déroulante avec une
    /// instance neuve issue de la recherche par code.
    /// </summary>
    public class EventType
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
            EventType arg = obj as EventType;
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
            return "EVENTTYPE".GetHashCode() + (Code == null ? 0 : Code.GetHashCode());
        }
    }
}

namespace sime.sanitaire.business
{
    /// <summary>
    /// Moment de la journée (MATIN, MIDI, SOIR). Seul le code est stocké, dans Evenement.Moment et Traitement.Moment.
    /// Objet de valeur non persisté, construit par EventMomentDAO. Deux instances sont égales quand leurs
    /// codes sont égaux : les formulaires sélectionnent un élément de liste déroulante avec une
    /// instance neuve issue de la recherche par code.
    /// </summary>
    public class EventMoment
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
            EventMoment arg = obj as EventMoment;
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
            return "EVENTMOMENT".GetHashCode() + (Code == null ? 0 : Code.GetHashCode());
        }
    }
}

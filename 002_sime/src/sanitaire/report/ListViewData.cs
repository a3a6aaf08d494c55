/*
 * Holds the text for one report row: a title, Unite, Site and Filtre, plus six column slots that
 * each pair a title with a value. It is a plain data holder with no logic. Every property reads or
 * writes its backing field directly, so whatever a caller stores is exactly what later readers get
 * back. No method fills or reads the slots in a set order.
 */
namespace sime.sanitaire.report {
    public class ListViewData {

        /// <summary>
        /// These header values, like every field in the class, start as null and are never checked,
        /// trimmed or defaulted by the setters.
        /// </summary>
        private string titre;
        private string unite;
        private string site;
        private string filtre;
        /// <summary>
        /// Six fixed column slots, each a title paired with a value; nothing links a slot's title
        /// to its value, so one can be set while the other stays null.
        /// </summary>
        private string colonne1Titre;
        private string colonne1Valeur;
        private string colonne2Titre;
        private string colonne2Valeur;
        private string colonne3Titre;
        private string colonne3Valeur;
        private string colonne4Titre;
        private string colonne4Valeur;
        private string colonne5Titre;
        private string colonne5Valeur;
        private string colonne6Titre;
        private string colonne6Valeur;

        public string Titre
        {
            get { return titre; }
            set { titre = value; }
        }
        public string Unite
        {
            get { return unite; }
            set { unite = value; }
        }
        public string Site
        {
            get { return site; }
            set { site = value; }
        }
        public string Filtre
        {
            get { return filtre; }
            set { filtre = value; }
        }
        /// <summary>
        /// Property names put an underscore between the slot number and the part, unlike the
        /// backing fields, so anything that reads members by name must use these spellings.
        /// </summary>
        public string Colonne1_Titre
        {
            get { return colonne1Titre; }
            set { colonne1Titre = value; }
        }
        public string Colonne1_Valeur
        {
            get { return colonne1Valeur; }
            set { colonne1Valeur = value; }
        }
        public string Colonne2_Titre
        {
            get { return colonne2Titre; }
            set { colonne2Titre = value; }
        }
        public string Colonne2_Valeur
        {
            get { return colonne2Valeur; }
            set { colonne2Valeur = value; }
        }
        public string Colonne3_Titre
        {
            get { return colonne3Titre; }
            set { colonne3Titre = value; }
        }
        public string Colonne3_Valeur
        {
            get { return colonne3Valeur; }
            set { colonne3Valeur = value; }
        }
        public string Colonne4_Titre
        {
            get { return colonne4Titre; }
            set { colonne4Titre = value; }
        }
        public string Colonne4_Valeur
        {
            get { return colonne4Valeur; }
            set { colonne4Valeur = value; }
        }
        public string Colonne5_Titre
        {
            get { return colonne5Titre; }
            set { colonne5Titre = value; }
        }
        public string Colonne5_Valeur
        {
            get { return colonne5Valeur; }
            set { colonne5Valeur = value; }
        }
        public string Colonne6_Titre
        {
            get { return colonne6Titre; }
            set { colonne6Titre = value; }
        }
        /// <summary>
        /// Colonne6 is the last slot; the class has no place for a seventh column.
        /// </summary>
        public string Colonne6_Valeur
        {
            get { return colonne6Valeur; }
            set { colonne6Valeur = value; }
        }
    }
}

/*
 * Holds one product-usage record for a report: fourteen string properties, each a plain get/set
 * over a private field with no validation, conversion or defaults. Every field, including the
 * dates, dose and animal number, is stored as text, so any formatting or parsing is done by
 * whatever fills or reads the record. Nothing is computed here, and a field stays null until it is
 * set.
 */
namespace sime.sanitaire.report
{
    public class UtilisationProduitData
    {                     
        private string nomProduit;

        public string NomProduit
        {
            get { return nomProduit; }
            set { nomProduit = value; }
        }
        private string refInterne;

        public string RefInterne
        {
            get { return refInterne; }
            set { refInterne = value; }
        }
        private string numLotFabrication;

        public string NumLotFabrication
        {
            get { return numLotFabrication; }
            set { numLotFabrication = value; }
        }
        private string famille;

        public string Famille
        {
            get { return famille; }
            set { famille = value; }
        }
        /// <summary>
        /// Kept as a string rather than a DateTime, so the value is shown exactly as given and is
        /// never checked as a date.
        /// </summary>
        private string dateOuverture;

        public string DateOuverture
        {
            get { return dateOuverture; }
            set { dateOuverture = value; }
        }
        private string etat;

        public string Etat
        {
            get { return etat; }
            set { etat = value; }
        }
        /// <summary>
        /// Also text; nothing here checks that it comes after DateOuverture.
        /// </summary>
        private string dateSortie;

        public string DateSortie
        {
            get { return dateSortie; }
            set { dateSortie = value; }
        }
        /// <summary>
        /// Free text, so a quantity and its unit share one string.
        /// </summary>
        private string dose;

        public string Dose
        {
            get { return dose; }
            set { dose = value; }
        }
        private string voieAdministration;

        public string VoieAdministration
        {
            get { return voieAdministration; }
            set { voieAdministration = value; }
        }
        private string pointAdministration;

        public string PointAdministration
        {
            get { return pointAdministration; }
            set { pointAdministration = value; }
        }
        /// <summary>
        /// A third date field alongside DateOuverture and DateSortie, also free text.
        /// </summary>
        private string date;

        public string Date
        {
            get { return date; }
            set { date = value; }
        }
        private string operateur;

        public string Operateur
        {
            get { return operateur; }
            set { operateur = value; }
        }
        private string evenement;

        public string Evenement
        {
            get { return evenement; }
            set { evenement = value; }
        }
        /// <summary>
        /// Text rather than a number, so leading zeros or letters are kept as given.
        /// </summary>
        private string numAnimal;

        public string NumAnimal
        {
            get { return numAnimal; }
            set { numAnimal = value; }
        }
       
    }
}

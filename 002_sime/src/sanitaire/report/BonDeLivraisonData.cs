/*
 * Holds the values for one report record as plain strings, and lets a collection of records be
 * sorted by sample number. Each field sits behind a property with no checks or conversion, so
 * dates and counts stay in whatever text form the caller supplies. Apart from storage, the only
 * behaviour is CompareTo, which orders records by comparing PrelevementNumEchantillon as text.
 */
using System;

namespace sime.sanitaire.report {
    /// <summary>
    /// Implementing IComparable&lt;T&gt; lets List&lt;T&gt;.Sort and Array.Sort, when called
    /// without a comparer, use CompareTo below, so such sorts follow sample-number order.
    /// </summary>
    public class BonDeLivraisonData : IComparable<BonDeLivraisonData> {

        /// <summary>
        /// The laboratory address is split over three separate strings rather than one multi-line
        /// value; each is set and read on its own, and any of them may be left null.
        /// </summary>
        private string nomLaboratoire;
        private string adresseLaboratoire1;
        private string adresseLaboratoire2;
        private string adresseLaboratoire3;

        private string adresseElevage1;
        private string adresseElevage2;
        private string adresseElevage3;
        
        private string bonLivraisonNumero;
        /// <summary>
        /// Dates are kept as text, not DateTime, so nothing here parses or validates them; the text
        /// the caller stores is the text that is read back.
        /// </summary>
        private string bonLivraisonDate;
        private string prelevementDate;
        private string prelevementNumDap;
        private string prelevementNumEchantillon;
        
        private string prelevementType;
        private string prelevementRecherche;
        private string prelevementNumINUAV;
        /// <summary>
        /// Counts and ages are strings too, so any text, including an empty string, passes through
        /// unchanged.
        /// </summary>
        private string prelevementNbAnimaux;
        private string prelevementAgeAnimaux;
        private string prelevementClassification;
        private string espece;
        /// <summary>
        /// The three controle fields are independent strings rather than one choice value, so
        /// nothing here stops more than one of them being set at once.
        /// </summary>
        private string controleRoutine;
        private string controleApresDesinfection;
        private string controleApresSymptome;
        private string prelevementOperateur;
        /// <summary>
        /// Titles and values are stored separately and nothing ties one to another, so a title with
        /// no value, or a value with no title, is kept as given.
        /// </summary>
        private string localisation1Titre;
        private string localisation2Titre;
        private string localisation1Valeur;
        private string localisation2Valeur;
        private string symptome;

        /// <summary>
        /// Every property below is a plain pass-through to its backing field, with no trimming,
        /// null check or change notification.
        /// </summary>
        public string NomLaboratoire {
            get { return nomLaboratoire; }
            set { nomLaboratoire = value; }
        }
        public string AdresseLaboratoire1 {
            get { return adresseLaboratoire1; }
            set { adresseLaboratoire1 = value; }
        }
        public string AdresseLaboratoire2 {
            get { return adresseLaboratoire2; }
            set { adresseLaboratoire2 = value; }
        }
        public string AdresseLaboratoire3 {
            get { return adresseLaboratoire3; }
            set { adresseLaboratoire3 = value; }
        }

        public string AdresseElevage1 {
            get { return adresseElevage1; }
            set { adresseElevage1 = value; }
        }
        public string AdresseElevage2 {
            get { return adresseElevage2; }
            set { adresseElevage2 = value; }
        }
        public string AdresseElevage3 {
            get { return adresseElevage3; }
            set { adresseElevage3 = value; }
        }
        public string BonLivraisonNumero {
            get { return bonLivraisonNumero; }
            set { bonLivraisonNumero = value; }
        }
        public string BonLivraisonDate {
            get { return bonLivraisonDate; }
            set { bonLivraisonDate = value; }
        }
        public string PrelevementDate {
            get { return prelevementDate; }
            set { prelevementDate = value; }
        }
        public string PrelevementNumDap {
            get { return prelevementNumDap; }
            set { prelevementNumDap = value; }
        }
        public string PrelevementNumEchantillon {
            get { return prelevementNumEchantillon; }
            set { prelevementNumEchantillon = value; }
        }
        public string PrelevementType {
            get { return prelevementType; }
            set { prelevementType = value; }
        }
        public string PrelevementRecherche {
            get { return prelevementRecherche; }
            set { prelevementRecherche = value; }
        }
        public string PrelevementNumINUAV {
            get { return prelevementNumINUAV; }
            set { prelevementNumINUAV = value; }
        }
        public string PrelevementNbAnimaux {
            get { return prelevementNbAnimaux; }
            set { prelevementNbAnimaux = value; }
        }
        public string PrelevementAgeAnimaux {
            get { return prelevementAgeAnimaux; }
            set { prelevementAgeAnimaux = value; }
        }
        public string PrelevementClassification {
            get { return prelevementClassification; }
            set { prelevementClassification = value; }
        }
        public string Espece {
            get { return espece; }
            set { espece = value; }
        }
        public string ControleRoutine {
            get { return controleRoutine; }
            set { controleRoutine = value; }
        }
        public string ControleApresDesinfection {
            get { return controleApresDesinfection; }
            set { controleApresDesinfection = value; }
        }
        public string ControleApresSymptome {
            get { return controleApresSymptome; }
            set { controleApresSymptome = value; }
        }
        public string PrelevementOperateur {
            get { return prelevementOperateur; }
            set { prelevementOperateur = value; }
        }
        public string Localisation1Titre {
            get { return localisation1Titre; }
            set { localisation1Titre = value; }
        }
        public string Localisation2Titre {
            get { return localisation2Titre; }
            set { localisation2Titre = value; }
        }
        public string Localisation1Valeur {
            get { return localisation1Valeur; }
            set { localisation1Valeur = value; }
        }
        public string Localisation2Valeur {
            get { return localisation2Valeur; }
            set { localisation2Valeur = value; }
        }
        public string Symptome {
            get {return symptome;}
            set {symptome = value;}
        }

        /// <summary>
        /// Only the sample number is compared and all other fields are ignored, so two records with
        /// the same PrelevementNumEchantillon compare as equal (0), and this method does not fix
        /// their order after a sort.
        /// </summary>
        public int CompareTo(BonDeLivraisonData other) {
            // string.CompareTo is a culture-sensitive text comparison, not a numeric one: "10"
            // sorts before "9" because '1' precedes '9'. This record's field and other itself must
            // be non-null, or a NullReferenceException is thrown; if only other's field is null,
            // the result is positive, so records with a null number sort first.
            return prelevementNumEchantillon.CompareTo(other.prelevementNumEchantillon);
        }
    }
}

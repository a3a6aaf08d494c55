/*
 * A flat record for one line of a report, with almost every value held as ready-to-print text.
 * Only Id, Debut, Date and the two withdrawal delays are typed. Text fields show exactly what the
 * code filling them wrote and are never parsed here. CompareTo gives the order of the printed
 * lines, so sorting a list of these puts the lines in time order.
 */
using System;

namespace sime.sanitaire.report
{
    /// <summary>
    /// One line of the health sheet of an animal (CrystalReport3): a treatment, an event without
    /// treatment, a sample or a surgical treatment, with the animal's details repeated on each line.
    /// The withdrawal labels (LibelleViande, LibelleLait) are set on the first line only. Lines sort
    /// by the date of their event (Debut), then by the date of the treatment (Date).
    /// </summary>
    public class TraitementReport : IComparable<TraitementReport>
    {
        /// <summary>
        /// Unused by the sort; two lines with the same Id are still kept apart.
        /// </summary>
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string numeroAnimal;

        public string NumeroAnimal
        {
            get { return numeroAnimal; }
            set { numeroAnimal = value; }
        }

        /// <summary>
        /// Held as text, so the report prints whatever format the caller chose, and an empty value
        /// prints blank.
        /// </summary>
        private string dateNaissanceAnimal;

        public string DateNaissanceAnimal
        {
            get { return dateNaissanceAnimal; }
            set { dateNaissanceAnimal = value; }
        }

        private string sexeAnimal;

        public string SexeAnimal
        {
            get { return sexeAnimal; }
            set { sexeAnimal = value; }
        }

        private string espece;

        public string Espece
        {
            get { return espece; }
            set { espece = value; }
        }

        private string transgene;

        public string Transgene
        {
            get { return transgene; }
            set { transgene = value; }
        }

        private string unite;

        public string Unite
        {
            get { return unite; }
            set { unite = value; }
        }

        /// <summary>
        /// Weight and DatePesee are text as well, so no unit or number format is applied here.
        /// </summary>
        private string poids;

        public string Poids
        {
            get { return poids; }
            set { poids = value; }
        }

        private string datePesee;

        public string DatePesee
        {
            get { return datePesee; }
            set { datePesee = value; }
        }

        /// <summary>
        /// Repeated on every line like the other animal details, so each printed line stands alone.
        /// </summary>
        private string agrGlobal;

        public string AgrGlobal
        {
            get { return agrGlobal; }
            set { agrGlobal = value; }
        }

        /// <summary>
        /// Describes the event of the line. For a treatment line it may repeat what the treatment
        /// fields say.
        /// </summary>
        private string evement;

        public string Evement
        {
            get { return evement; }
            set { evement = value; }
        }

        /// <summary>
        /// This is the first sort key. An unset value stays DateTime.MinValue and sorts before
        /// every real date.
        /// </summary>
        private DateTime debut;

        public DateTime Debut
        {
            get { return debut; }
            set { debut = value; }
        }

        /// <summary>
        /// This is the second sort key. It is used only when two lines share the same Debut.
        /// </summary>
        private DateTime date;

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// Unlike Debut, the end is text, so it plays no part in the ordering and may be empty for
        /// an event still running.
        /// </summary>
        private string fin;

        public string Fin
        {
            get { return fin; }
            set { fin = value; }
        }

        private string nomProduit;

        public string NomProduit
        {
            get { return nomProduit; }
            set { nomProduit = value; }
        }

        private string numLotFabric;

        public string NumLotFabric
        {
            get { return numLotFabric; }
            set { numLotFabric = value; }
        }

        private string temperature;

        public string Temperature
        {
            get { return temperature; }
            set { temperature = value; }
        }

        /// <summary>
        /// Either a time or a moment of the day, both as text, so it cannot order lines within a
        /// day.
        /// </summary>
        private string heureOuMoment;

        public string HeureOuMoment
        {
            get { return heureOuMoment; }
            set { heureOuMoment = value; }
        }

        private string dose;

        public string Dose
        {
            get { return dose; }
            set { dose = value; }
        }

        private string voieAdm;

        public string VoieAdm
        {
            get { return voieAdm; }
            set { voieAdm = value; }
        }

        private string famille;

        public string Famille
        {
            get { return famille; }
            set { famille = value; }
        }

        /// <summary>
        /// Held as text and printed as given.
        /// </summary>
        private string ordonnance;

        public string Ordonnance
        {
            get { return ordonnance; }
            set { ordonnance = value; }
        }

        private string nomPersonne;

        public string NomPersonne
        {
            get { return nomPersonne; }
            set { nomPersonne = value; }
        }

        private string age;

        public string Age
        {
            get { return age; }
            set { age = value; }
        }

        private string recherche;

        public string Recherche
        {
            get { return recherche; }
            set { recherche = value; }
        }

        private string typePrelevement;

        public string TypePrelevement
        {
            get { return typePrelevement; }
            set { typePrelevement = value; }
        }

        private string resultat;

        public string Resultat
        {
            get { return resultat; }
            set { resultat = value; }
        }

        private string bonLivraison;

        public string BonLivraison
        {
            get { return bonLivraison; }
            set { bonLivraison = value; }
        }

        private string libelleViande;

        public string LibelleViande
        {
            get { return libelleViande; }
            set { libelleViande = value; }
        }

        private string libelleLait;

        public string LibelleLait
        {
            get { return libelleLait; }
            set { libelleLait = value; }
        }

        /// <summary>
        /// The delays are whole numbers, 0 when never set. The LibelleLait and LibelleViande texts
        /// are separate fields, filled by the caller.
        /// </summary>
        private int delaisLait;

        public int DelaisLait
        {
            get { return delaisLait; }
            set { delaisLait = value; }
        }

        private int delaisViande;

        public int DelaisViande
        {
            get { return delaisViande; }
            set { delaisViande = value; }
        }

        /// <summary>
        /// Debut decides first, and Date only breaks a tie. For example, two lines with the same
        /// Debut where one Date is a day later put that line second. Lines equal on both give 0,
        /// and List.Sort does not keep their previous order. other must not be null, because its
        /// Debut is read directly.
        /// </summary>
        public int CompareTo(TraitementReport other)
        {
            int debut = Debut.CompareTo(other.Debut);
            if (debut != 0) return debut;
            return Date.CompareTo(other.Date);
        }
    }
}

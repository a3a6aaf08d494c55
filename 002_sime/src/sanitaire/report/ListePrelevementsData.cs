/*
 * Holds one report row as plain settable fields, nearly all strings plus one DateTime, and gives
 * rows a natural order by DatePrelev so a list of them can be sorted chronologically with
 * List.Sort or similar calls. No field is checked or derived from another, so whatever the caller
 * sets is exactly what the report reads back.
 */
using System;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Instances are mutable, so changing DatePrelev after a collection is sorted leaves that
    /// collection out of order until it is sorted again.
    /// </summary>
    public class ListePrelevementsData : IComparable<ListePrelevementsData>
    {
        private String unite;
        private String site;
        private String filtre;
        private String numAnimal;
        private String evenement;
        /// <summary>
        /// This is the only non-string field and the sole sort key; a record whose date is never
        /// set keeps DateTime.MinValue and therefore sorts before every dated record.
        /// </summary>
        private DateTime datePrelev;
        private String ageAnimal;
        private String recherche;
        private String prelevements;
        private String operateur;
        private String numINUAV;
        private String numDAP;
        private String numEchantillon;
        private String routine;
        private String desinfection;
        private String symptome;
        private String resultat;
        private String laboratoire;
        private String numBonLivraison;
        private String refInterneLabo;
        private String refRapport;

        public String Unite
        {
            get { return this.unite; }
            set { this.unite = value; }
        }

        public String Site
        {
            get { return this.site; }
            set { this.site = value; }
        }

        public String Filtre
        {
            get { return this.filtre; }
            set { this.filtre = value; }
        }

        public String NumAnimal
        {
            get { return this.numAnimal; }
            set { this.numAnimal = value; }
        }

        public String Evenement
        {
            get { return this.evenement; }
            set { this.evenement = value; }
        }

        public DateTime DatePrelev
        {
            get { return this.datePrelev; }
            set { this.datePrelev = value; }
        }

        public String AgeAnimal
        {
            get { return this.ageAnimal; }
            set { this.ageAnimal = value; }
        }

        public String Recherche
        {
            get { return this.recherche; }
            set { this.recherche = value; }
        }

        public String Prelevements
        {
            get { return this.prelevements; }
            set { this.prelevements = value; }
        }

        public String Operateur
        {
            get { return this.operateur; }
            set { this.operateur = value; }
        }

        public String NumINUAV
        {
            get { return this.numINUAV; }
            set { this.numINUAV = value; }
        }

        public String NumDAP
        {
            get { return this.numDAP; }
            set { this.numDAP = value; }
        }

        public String NumEchantillon
        {
            get { return this.numEchantillon; }
            set { this.numEchantillon = value; }
        }

        public String Routine
        {
            get { return this.routine; }
            set { this.routine = value; }
        }

        public String Desinfection
        {
            get { return this.desinfection; }
            set { this.desinfection = value; }
        }

        public String Symptome
        {
            get { return this.symptome; }
            set { this.symptome = value; }
        }

        public String Resultat
        {
            get { return this.resultat; }
            set { this.resultat = value; }
        }

        public String Laboratoire
        {
            get { return this.laboratoire; }
            set { this.laboratoire = value; }
        }

        public String NumBonLivraison
        {
            get { return this.numBonLivraison; }
            set { this.numBonLivraison = value; }
        }

        public String RefInterneLabo
        {
            get { return this.refInterneLabo; }
            set { this.refInterneLabo = value; }
        }

        public String RefRapport
        {
            get { return this.refRapport; }
            set { this.refRapport = value; }
        }

        /// <summary>
        /// Orders by DatePrelev alone, comparing the full date and time, so two records on the same
        /// day at different hours are distinct. Records with identical timestamps return 0 and keep
        /// no guaranteed relative order under the unstable List.Sort. Every other field is ignored.
        /// </summary>
        public int CompareTo(ListePrelevementsData other)
        {
            // A null other throws NullReferenceException here, because other.DatePrelev is read
            // without a check. Example: 10:00 compared with 14:30 on the same day gives a negative
            // value, placing the earlier record first.
            return this.DatePrelev.CompareTo(other.DatePrelev);
        }
   }
}

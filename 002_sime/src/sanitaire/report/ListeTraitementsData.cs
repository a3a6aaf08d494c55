/*
 * Carries one treatment record: event, animal number, treatment date and age, product family,
 * reference, name and lot, dose, administration route, operator, prescription, protocol, comment,
 * location and administration point, plus unit, site and filter values. Every field is a plain
 * settable property with no checks. Unlike the two product types, which rank by name, instances
 * order by DateTrait, so sorting a list puts the earliest treatments first.
 */
using System;

namespace sime.sanitaire.report
{
    public class ListeTraitementsData : IComparable<ListeTraitementsData>
    {
        private string unite;

        public string Unite
        {
            get { return unite; }
            set { unite = value; }
        }
        private string site;

        public string Site
        {
            get { return site; }
            set { site = value; }
        }
        private String filtre;

        public String Filtre
        {
            get { return filtre; }
            set { filtre = value; }
        }
        private string evenement;

        public string Evenement
        {
            get { return evenement; }
            set { evenement = value; }
        }
        private string numAnimal;

        public string NumAnimal
        {
            get { return numAnimal; }
            set { numAnimal = value; }
        }
        /// <summary>
        /// A DateTime field that is never set stays at DateTime.MinValue, so such a record sorts
        /// ahead of every dated one.
        /// </summary>
        private DateTime dateTrait;

        public DateTime DateTrait
        {
            get { return dateTrait; }
            set { dateTrait = value; }
        }
        /// <summary>
        /// AgeAnimal is stored on its own, with no unit given, and nothing in this class derives it
        /// from DateTrait.
        /// </summary>
        private int ageAnimal;

        public int AgeAnimal
        {
            get { return ageAnimal; }
            set { ageAnimal = value; }
        }
        private string famille;

        public string Famille
        {
            get { return famille; }
            set { famille = value; }
        }
        private string refInterneProd;

        public string RefInterneProd
        {
            get { return refInterneProd; }
            set { refInterneProd = value; }
        }
        private string nomProduit;

        public string NomProduit
        {
            get { return nomProduit; }
            set { nomProduit = value; }
        }
        private string lotFrabrication;

        public string LotFrabrication
        {
            get { return lotFrabrication; }
            set { lotFrabrication = value; }
        }
        /// <summary>
        /// Dose is text rather than a number, so it holds whatever value and unit format the caller
        /// writes, and it cannot be summed or compared numerically without parsing.
        /// </summary>
        private string dose;

        public string Dose
        {
            get { return dose; }
            set { dose = value; }
        }
        private string voieAdmin;

        public string VoieAdmin
        {
            get { return voieAdmin; }
            set { voieAdmin = value; }
        }
        private string operateur;

        public string Operateur
        {
            get { return operateur; }
            set { operateur = value; }
        }
        private string ordonnance;

        public string Ordonnance
        {
            get { return ordonnance; }
            set { ordonnance = value; }
        }
        private string protocole;

        public string Protocole
        {
            get { return protocole; }
            set { protocole = value; }
        }
        private string commentaire;

        public string Commentaire
        {
            get { return commentaire; }
            set { commentaire = value; }
        }
        private string localisation;

        public string Localisation
        {
            get { return localisation; }
            set { localisation = value; }
        }
        private string pointAdministration;

        public string PointAdministration
        {
            get { return pointAdministration; }
            set { pointAdministration = value; }
        }

        /// <summary>
        /// DateTime.CompareTo compares Ticks only, ignoring Kind, so a local and a UTC value with
        /// the same ticks rank equal. It returns -1, 0 or 1: a record from day 3 compared with one
        /// from day 5 of the same month yields -1. A null other throws NullReferenceException.
        /// </summary>
        public int CompareTo(ListeTraitementsData other)
        {
            return this.DateTrait.CompareTo(other.DateTrait);
        }
    }
}

using System;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Intervention chirurgicale d'un animal reçu à l'hôpital depuis un élevage associé : données de
    /// l'animal recopiées à l'entrée, type d'intervention, dates, chirurgien, chercheur et destination
    /// de sortie. Ses traitements sont des TraitementOp.
    /// </summary>
    public class InterventionChirurgicale : EventAnimal
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Hôpital où a lieu l'intervention.
        /// </summary>
        private Site siteCrea;
        public virtual Site SiteCrea
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Site retour = this.siteCrea;
                if (this.siteCrea != null && this.siteCrea.Id != 0)
                {
                    NHibernateHelper<Site> nhh = new NHibernateHelper<Site>();
                    retour = nhh.getInstance(this.siteCrea.Id, "simecommundao");
                }
                return retour;
            }
            set { this.siteCrea = value; }
        }

        /// <summary>
        /// Élevage associé à l'hôpital d'où vient l'animal.
        /// </summary>
        private ElevageAssocie elevageAssocie;
        public virtual ElevageAssocie ElevageAssocie
        {
            get { return this.elevageAssocie; }
            set { this.elevageAssocie = value; }
        }

        /// <summary>
        /// Base d'origine de l'animal (Site.NomBD) ; avec AnimalID, c'est la clé de l'animal.
        /// </summary>
        private string animalBD;
        public virtual string AnimalBD
        {
            get { return this.animalBD; }
            set { this.animalBD = value; }
        }

        /// <summary>
        /// Identifiant de l'animal dans sa base d'origine.
        /// </summary>
        private string animalID;
        public virtual string AnimalID
        {
            get { return this.animalID; }
            set { this.animalID = value; }
        }

        /// <summary>
        /// Animal opéré, quand il est connu dans son élevage ; non persisté (majInfosAnimal en recopie
        /// les données).
        /// </summary>
        private Animal animal;
        public virtual Animal Animal
        {
            get { return this.animal; }
            set { this.animal = value; }
        }

        private string numAnimal;
        public virtual string NumAnimal
        {
            get { return this.numAnimal; }
            set { this.numAnimal = value; }
        }

        private Espece espece;
        public virtual Espece Espece
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Espece retour = this.espece;
                if (this.espece != null && this.espece.Id != 0)
                {
                    NHibernateHelper<Espece> nhh = new NHibernateHelper<Espece>();
                    retour = nhh.getInstance(this.espece.Id, "simecommundao");
                }
                return retour;
            }
            set { this.espece = value; }
        }

        /// <summary>
        /// Code du sexe (Sexe : M, F, ...).
        /// </summary>
        private string sexeAnimal;
        public virtual string SexeAnimal
        {
            get { return this.sexeAnimal; }
            set { this.sexeAnimal = value; }
        }

        private DateTime dateNaissAnimal;
        public virtual DateTime DateNaissAnimal
        {
            get { return this.dateNaissAnimal; }
            set { this.dateNaissAnimal = value; }
        }

        /// <summary>
        /// Âge de l'animal à l'intervention, en jours.
        /// </summary>
        private int ageAnimal;
        public virtual int AgeAnimal
        {
            get { return this.ageAnimal; }
            set { this.ageAnimal = value; }
        }

        /// <summary>
        /// Poids de l'animal en grammes (saisi en kilogrammes).
        /// </summary>
        private int poidsAnimal;
        public virtual int PoidsAnimal
        {
            get { return this.poidsAnimal; }
            set { this.poidsAnimal = value; }
        }

        /// <summary>
        /// Type d'intervention : évènement de référence de la famille HOSPITALISATION.
        /// </summary>
        private EventRef eventRef;
        public virtual EventRef EventRef
        {
            get { return this.eventRef; }
            set { this.eventRef = value; }
        }

        /// <summary>
        /// Date d'entrée.
        /// </summary>
        private DateTime date;
        public virtual DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        private DateTime dateOperation;
        public virtual DateTime DateOperation
        {
            get { return this.dateOperation; }
            set { this.dateOperation = value; }
        }

        /// <summary>
        /// Date de sortie ; DateTime(1, 1, 1) quand elle n'est pas connue.
        /// </summary>
        private DateTime dateSortie;
        public virtual DateTime DateSortie
        {
            get { return this.dateSortie; }
            set { this.dateSortie = value; }
        }

        /// <summary>
        /// Destination à la sortie (liste DESTINATIO).
        /// </summary>
        private Element destinationSortie;
        public virtual Element DestinationSortie
        {
            get { return this.destinationSortie; }
            set { this.destinationSortie = value; }
        }

        private Utilisateur chirurgien;
        public virtual Utilisateur Chirurgien
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Utilisateur retour = this.chirurgien;
                if (this.chirurgien != null && this.chirurgien.Id != 0)
                {
                    NHibernateHelper<Utilisateur> nhh = new NHibernateHelper<Utilisateur>();
                    retour = nhh.getInstance(this.chirurgien.Id, "simecommundao");
                }
                return retour;
            }
            set { this.chirurgien = value; }
        }

        /// <summary>
        /// Utilisateur qui a saisi l'intervention.
        /// </summary>
        private Utilisateur saisisseur;
        public virtual Utilisateur Saisisseur
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Utilisateur retour = this.saisisseur;
                if (this.saisisseur != null && this.saisisseur.Id != 0)
                {
                    NHibernateHelper<Utilisateur> nhh = new NHibernateHelper<Utilisateur>();
                    retour = nhh.getInstance(this.saisisseur.Id, "simecommundao");
                }
                return retour;
            }
            set { this.saisisseur = value; }
        }

        /// <summary>
        /// Scientifique responsable de l'animal.
        /// </summary>
        private Utilisateur chercheur;
        public virtual Utilisateur Chercheur
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Utilisateur retour = this.chercheur;
                if (this.chercheur != null && this.chercheur.Id != 0)
                {
                    NHibernateHelper<Utilisateur> nhh = new NHibernateHelper<Utilisateur>();
                    retour = nhh.getInstance(this.chercheur.Id, "simecommundao");
                }
                return retour;
            }
            set { this.chercheur = value; }
        }

        /// <summary>
        /// Unité du scientifique.
        /// </summary>
        private Unite chercheurUnite;
        public virtual Unite ChercheurUnite
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Unite retour = this.chercheurUnite;
                if (this.chercheurUnite != null && this.chercheurUnite.Id != 0)
                {
                    NHibernateHelper<Unite> nhh = new NHibernateHelper<Unite>();
                    retour = nhh.getInstance(this.chercheurUnite.Id, "simecommundao");
                }
                return retour;
            }
            set { this.chercheurUnite = value; }
        }

        private string numProtocole;
        public virtual string NumProtocole
        {
            get { return this.numProtocole; }
            set { this.numProtocole = value; }
        }

        private string observation;
        public virtual string Observation
        {
            get { return this.observation; }
            set { this.observation = value; }
        }

        /// <summary>
        /// Libellé du type d'intervention, relu par son Id dans le magasin "casamedao" ; chaîne vide
        /// sans type.
        /// </summary>
        public virtual string EventRefLibelle
        {
            get
            {
                EventRef eventRef = this.eventRef;
                if (eventRef != null && eventRef.Id != 0)
                {
                    NHibernateHelper<EventRef> nhh = new NHibernateHelper<EventRef>();
                    eventRef = nhh.getInstance(eventRef.Id, "casamedao");
                }
                return eventRef != null && eventRef.Libelle != null ? eventRef.Libelle : "";
            }
        }

        /// <summary>
        /// Recopie les données de l'animal (Animal) : clé (AnimalBD, AnimalID), numéro, date de
        /// naissance, sexe, espèce (cherchée par son code, sinon celle du site de l'animal) et âge en
        /// jours à la date d'opération, ou à aujourd'hui tant qu'elle n'est pas saisie (arrondi au jour
        /// : 10,6 jours donnent 11). Le poids n'est pas touché. Sans animal, rien ne change.
        /// </summary>
        public virtual void majInfosAnimal()
        {
            if (Animal == null)
                return;

            if (Animal.Site != null)
                this.AnimalBD = Animal.Site.NomBD;
            this.AnimalID = Animal.Id;
            this.NumAnimal = Animal.Numero;
            this.DateNaissAnimal = Animal.DateNaissance;
            this.SexeAnimal = Animal.Sexe;

            Espece espece = null;
            if (Animal.Espece != null)
            {
                EspeceDAO especeDAO = new EspeceDAO();
                espece = especeDAO.getEspeceByCode(Animal.Espece);
            }
            if (espece == null && Animal.Site != null)
                espece = Animal.Site.Espece;
            if (espece != null)
                this.Espece = espece;

            DateTime dateReference = Utilitaire.IsDateNull(DateOperation) ? DateTime.Today : DateOperation;
            double jours = (dateReference - Animal.DateNaissance).TotalDays;
            this.AgeAnimal = (int)Math.Round(jours, 0);
        }

        /// <summary>
        /// La date d'entrée ordonne la fiche sanitaire.
        /// </summary>
        protected override DateTime DateReference
        {
            get { return Date; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.intervention_chirurgicale; }
        }

        /// <summary>
        /// Texte du noeud : date d'opération et type d'intervention, par exemple « 03/04/2024 :
        /// Castration ».
        /// </summary>
        public override string ToString()
        {
            return Utilitaire.AFFICHE_DATE(DateOperation) + " : " + EventRefLibelle;
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            InterventionChirurgicale arg = obj as InterventionChirurgicale;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "INTERVENTIONCHIRURGICALE" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "INTERVENTIONCHIRURGICALE".GetHashCode() + this.Id;
        }
    }
}

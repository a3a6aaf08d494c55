using System;
using System.Collections.Generic;
using sime.commun.business;
using sime.commun.helper;
using sime.sanitaire.dao;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Évènement sanitaire d'un animal (observation, traitement, prélèvement, autopsie, visite),
    /// rattaché à un évènement de référence. Un évènement saisi pour plusieurs animaux forme un lot
    /// (EventRefLot) ; ses traitements sont dans Traits.
    /// </summary>
    public class Evenement : EventAnimal
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Base d'origine de l'animal (Site.NomBD : GEEL, SIVOL, ...) ; avec AnimalID, c'est la clé de
        /// l'animal, qui n'est pas une table de cette base.
        /// </summary>
        private string animalBD;
        public virtual string AnimalBD
        {
            get { return this.animalBD; }
            set { this.animalBD = value; }
        }

        /// <summary>
        /// Identifiant de l'animal dans sa base d'origine (Animal.Id).
        /// </summary>
        private string animalID;
        public virtual string AnimalID
        {
            get { return this.animalID; }
            set { this.animalID = value; }
        }

        /// <summary>
        /// Numéro de l'animal au moment de la saisie.
        /// </summary>
        private string numero_origine;
        public virtual string Numero_origine
        {
            get { return this.numero_origine; }
            set { this.numero_origine = value; }
        }

        /// <summary>
        /// Animal de l'évènement, retrouvé par les DAO à partir de AnimalBD et AnimalID ; non persisté.
        /// </summary>
        private Animal animal;
        public virtual Animal Animal
        {
            get { return this.animal; }
            set { this.animal = value; }
        }

        /// <summary>
        /// Application qui a créé l'évènement (« ALDAREN » pour une saisie dans ce programme).
        /// </summary>
        private string source;
        public virtual string Source
        {
            get { return this.source; }
            set { this.source = value; }
        }

        /// <summary>
        /// Code du type d'évènement (EventTypeDAO : OBS, TRAIT, TR_SP, PRELEV, AUTOPS, VISITE).
        /// </summary>
        private string type;
        public virtual string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        private EventRef eventRef;
        public virtual EventRef EventRef
        {
            get { return this.eventRef; }
            set { this.eventRef = value; }
        }

        private DateTime date;
        public virtual DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        /// <summary>
        /// Fin de l'évènement ; pour un traitement, date du dernier traitement validé.
        /// </summary>
        private DateTime? dateFin;
        public virtual DateTime? DateFin
        {
            get { return this.dateFin; }
            set { this.dateFin = value; }
        }

        private string heure;
        public virtual string Heure
        {
            get { return this.heure; }
            set { this.heure = value; }
        }

        /// <summary>
        /// Code du moment de la journée (EventMomentDAO : MATIN, MIDI, SOIR).
        /// </summary>
        private string moment;
        public virtual string Moment
        {
            get { return this.moment; }
            set { this.moment = value; }
        }

        private string libelle;
        public virtual string Libelle
        {
            get { return this.libelle; }
            set { this.libelle = value; }
        }

        private string commentaire;
        public virtual string Commentaire
        {
            get { return this.commentaire; }
            set { this.commentaire = value; }
        }

        /// <summary>
        /// Localisation de l'animal lors de l'évènement.
        /// </summary>
        private string localisation;
        public virtual string Localisation
        {
            get { return this.localisation; }
            set { this.localisation = value; }
        }

        private float? temperature;
        public virtual float? Temperature
        {
            get { return this.temperature; }
            set { this.temperature = value; }
        }

        /// <summary>
        /// Plus long délai d'attente viande des traitements de l'évènement, en jours.
        /// </summary>
        private int? delaisViande;
        public virtual int? DelaisViande
        {
            get { return this.delaisViande; }
            set { this.delaisViande = value; }
        }

        /// <summary>
        /// Plus long délai d'attente lait (oeufs pour les volailles) des traitements, en jours.
        /// </summary>
        private int? delaisLait;
        public virtual int? DelaisLait
        {
            get { return this.delaisLait; }
            set { this.delaisLait = value; }
        }

        /// <summary>
        /// 0 non validé, 1 validé, -1 supprimé.
        /// </summary>
        private int valide;
        public virtual int Valide
        {
            get { return this.valide; }
            set { this.valide = value; }
        }

        /// <summary>
        /// « O » quand l'évènement a été dévalidé au moins une fois (voir HistoEvent).
        /// </summary>
        private string histo;
        public virtual string Histo
        {
            get { return this.histo; }
            set { this.histo = value; }
        }

        /// <summary>
        /// Site où l'évènement a été créé ; lu par getSiteCrea().
        /// </summary>
        private Site siteCrea;
        public virtual Site SiteCrea
        {
            get { return this.siteCrea; }
            set { this.siteCrea = value; }
        }

        /// <summary>
        /// Utilisateur de l'évènement ; lu par getUtilisateur().
        /// </summary>
        private Utilisateur utilisateur;
        public virtual Utilisateur Utilisateur
        {
            get { return this.utilisateur; }
            set { this.utilisateur = value; }
        }

        /// <summary>
        /// Premier évènement d'un lot saisi pour plusieurs animaux (il pointe vers lui-même) ; null
        /// hors lot. Lu par getEventRefLot().
        /// </summary>
        private Evenement eventRefLot;
        public virtual Evenement EventRefLot
        {
            get { return this.eventRefLot; }
            set { this.eventRefLot = value; }
        }

        /// <summary>
        /// Évènement d'origine d'une série répétée ; null hors répétition. Lu par getEventRefRepet().
        /// </summary>
        private Evenement eventRefRepet;
        public virtual Evenement EventRefRepet
        {
            get { return this.eventRefRepet; }
            set { this.eventRefRepet = value; }
        }

        /// <summary>
        /// Traitements de l'évènement (inverse de Traitement.Evenement).
        /// </summary>
        private IList<Traitement> traits = new List<Traitement>();
        public virtual IList<Traitement> Traits
        {
            get { return this.traits; }
            set { this.traits = value; }
        }

        /// <summary>
        /// Relit l'évènement de référence par son Id dans le magasin "casamedao", pour ne pas dépendre
        /// de la session qui a chargé cet objet ; renvoie l'objet affecté tel quel s'il n'est pas
        /// encore enregistré (Id 0), null s'il n'y en a pas.
        /// </summary>
        public virtual EventRef getEventRef()
        {
            EventRef retour = this.eventRef;
            if (this.eventRef != null && this.eventRef.Id != 0)
            {
                NHibernateHelper<EventRef> nhh = new NHibernateHelper<EventRef>();
                retour = nhh.getInstance(this.eventRef.Id, "casamedao");
            }
            return retour;
        }

        /// <summary>
        /// Relit le premier évènement du lot par son Id dans le magasin "casamedao", pour ne pas
        /// dépendre de la session qui a chargé cet objet ; renvoie l'objet affecté tel quel s'il n'est
        /// pas encore enregistré (Id 0), null s'il n'y en a pas.
        /// </summary>
        public virtual Evenement getEventRefLot()
        {
            Evenement retour = this.eventRefLot;
            if (this.eventRefLot != null && this.eventRefLot.Id != 0)
            {
                NHibernateHelper<Evenement> nhh = new NHibernateHelper<Evenement>();
                retour = nhh.getInstance(this.eventRefLot.Id, "casamedao");
            }
            return retour;
        }

        /// <summary>
        /// Relit l'évènement d'origine de la répétition par son Id dans le magasin "casamedao", pour ne
        /// pas dépendre de la session qui a chargé cet objet ; renvoie l'objet affecté tel quel s'il
        /// n'est pas encore enregistré (Id 0), null s'il n'y en a pas.
        /// </summary>
        public virtual Evenement getEventRefRepet()
        {
            Evenement retour = this.eventRefRepet;
            if (this.eventRefRepet != null && this.eventRefRepet.Id != 0)
            {
                NHibernateHelper<Evenement> nhh = new NHibernateHelper<Evenement>();
                retour = nhh.getInstance(this.eventRefRepet.Id, "casamedao");
            }
            return retour;
        }

        /// <summary>
        /// Relit le site de création par son Id dans le magasin "simecommundao", pour ne pas dépendre
        /// de la session qui a chargé cet objet ; renvoie l'objet affecté tel quel s'il n'est pas
        /// encore enregistré (Id 0), null s'il n'y en a pas.
        /// </summary>
        public virtual Site getSiteCrea()
        {
            Site retour = this.siteCrea;
            if (this.siteCrea != null && this.siteCrea.Id != 0)
            {
                NHibernateHelper<Site> nhh = new NHibernateHelper<Site>();
                retour = nhh.getInstance(this.siteCrea.Id, "simecommundao");
            }
            return retour;
        }

        /// <summary>
        /// Relit l'utilisateur par son Id dans le magasin "simecommundao", pour ne pas dépendre de la
        /// session qui a chargé cet objet ; renvoie l'objet affecté tel quel s'il n'est pas encore
        /// enregistré (Id 0), null s'il n'y en a pas.
        /// </summary>
        public virtual Utilisateur getUtilisateur()
        {
            Utilisateur retour = this.utilisateur;
            if (this.utilisateur != null && this.utilisateur.Id != 0)
            {
                NHibernateHelper<Utilisateur> nhh = new NHibernateHelper<Utilisateur>();
                retour = nhh.getInstance(this.utilisateur.Id, "simecommundao");
            }
            return retour;
        }

        /// <summary>
        /// Libellé de l'évènement de référence, chaîne vide sans référence.
        /// </summary>
        public virtual string EventRefLibelle
        {
            get
            {
                EventRef eventRef = getEventRef();
                return eventRef != null && eventRef.Libelle != null ? eventRef.Libelle : "";
            }
        }

        /// <summary>
        /// Date de l'évènement en date courte, par exemple « 03/04/2024 » ; vide pour une date non
        /// renseignée.
        /// </summary>
        public virtual string DateString
        {
            get { return Utilitaire.AFFICHE_DATE(Date); }
        }

        /// <summary>
        /// Période de l'évènement pour les listes et les éditions : « Du 03/04/2024 au 07/04/2024 »
        /// quand il a une date de fin, sinon la seule date.
        /// </summary>
        public virtual string Description
        {
            get
            {
                if (DateFin.HasValue && Utilitaire.AFFICHE_DATE(DateFin.Value) != "")
                    return "Du " + DateString + " au " + Utilitaire.AFFICHE_DATE(DateFin.Value);
                else
                    return DateString;
            }
        }

        /// <summary>
        /// Numéro de l'animal pour la colonne « Numéro animal » : celui de l'animal chargé, sinon le
        /// numéro gardé à la saisie.
        /// </summary>
        public virtual string AnimalRef
        {
            get
            {
                if (Animal != null && Animal.Numero != null)
                    return Animal.Numero;
                return Numero_origine;
            }
        }

        /// <summary>
        /// Fiche de mammite de l'évènement, lue en base par le DAO sanitaire (objet Spring "casamedao",
        /// comme MammiteDAO.getMammiteByEvenement) ; null pour un évènement pas encore enregistré ou
        /// sans mammite.
        /// </summary>
        public virtual Mammite Mammite
        {
            get
            {
                Mammite mammite = null;
                if (this.Id != 0)
                {
                    IAldarenDAO aldarenDao = (IAldarenDAO)SpringHelper.GetObject("casamedao");
                    mammite = aldarenDao.getMammiteByEvenement(this);
                }
                return mammite;
            }
        }

        /// <summary>
        /// Critères propres aux évènements du filtre des animaux et de l'historique, dans l'ordre
        /// affiché. Les codes sont ceux que lisent les filtres (SiteHistoTreeNode.EventsWithFilter) ;
        /// les formulaires y ajoutent NbEventsRec, NumAnimal et Commentaire.
        /// </summary>
        public virtual List<Critere> getCriteres()
        {
            List<Critere> criteres = new List<Critere>();
            criteres.Add(new Critere("Date", "Date"));
            criteres.Add(new Critere("Type", "Type"));
            criteres.Add(new Critere("EventRef", "Evènement"));
            criteres.Add(new Critere("Libelle", "Libellé"));
            criteres.Add(new Critere("Valide", "Validé"));
            return criteres;
        }

        /// <summary>
        /// La date de l'évènement ordonne la fiche sanitaire.
        /// </summary>
        protected override DateTime DateReference
        {
            get { return Date; }
        }

        /// <summary>
        /// Icône selon le type (traitement, traitement sans produit, prélèvement, autre) et selon que
        /// l'évènement fait partie d'un lot.
        /// </summary>
        public override int Icon
        {
            get
            {
                bool lot = this.eventRefLot != null;
                switch (Type)
                {
                    case "TRAIT":
                        return (int)(lot ? TypeIconEnum.event_trait_lot : TypeIconEnum.event_trait);
                    case "TR_SP":
                        return (int)(lot ? TypeIconEnum.event_trait_lot_sp : TypeIconEnum.event_trait_sp);
                    case "PRELEV":
                        return (int)(lot ? TypeIconEnum.event_prelev_lot : TypeIconEnum.event_prelev);
                    default:
                        return (int)(lot ? TypeIconEnum.calendar_lot : TypeIconEnum.calendar);
                }
            }
        }

        /// <summary>
        /// Texte du noeud : période et évènement de référence, par exemple « 03/04/2024 : Mammite
        /// clinique ».
        /// </summary>
        public override string ToString()
        {
            return Description + " : " + EventRefLibelle;
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            Evenement arg = obj as Evenement;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "EVENEMENT" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "EVENEMENT".GetHashCode() + this.Id;
        }
    }
}

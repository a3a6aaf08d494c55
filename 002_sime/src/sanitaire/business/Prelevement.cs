using System;
using sime.commun.business;
using sime.commun.helper;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Prélèvement envoyé en analyse, pour un animal ou pour un élevage entier (AnimalID null) : type
    /// de prélèvement et de recherche, localisations, résultat, bon de livraison et rapport joint. Les
    /// prélèvements saisis ensemble pour plusieurs animaux partagent un Lot.
    /// </summary>
    public class Prelevement : EventAnimal
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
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
        /// Identifiant de l'animal dans sa base d'origine ; null pour un prélèvement d'élevage, sans
        /// animal.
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
        /// Animal du prélèvement, retrouvé par les DAO à partir de AnimalBD et AnimalID ; non persisté.
        /// </summary>
        private Animal animal;
        public virtual Animal Animal
        {
            get { return this.animal; }
            set { this.animal = value; }
        }

        /// <summary>
        /// Application qui a créé le prélèvement (« ALDAREN » pour une saisie dans ce programme).
        /// </summary>
        private string source;
        public virtual string Source
        {
            get { return this.source; }
            set { this.source = value; }
        }

        private Site site;
        public virtual Site Site
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Site retour = this.site;
                if (this.site != null && this.site.Id != 0)
                {
                    NHibernateHelper<Site> nhh = new NHibernateHelper<Site>();
                    retour = nhh.getInstance(this.site.Id, "simecommundao");
                }
                return retour;
            }
            set { this.site = value; }
        }

        private DateTime date;
        public virtual DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        /// <summary>
        /// Évènement de référence ; lu par getEventRef().
        /// </summary>
        private EventRef eventRef;
        public virtual EventRef EventRef
        {
            get { return this.eventRef; }
            set { this.eventRef = value; }
        }

        /// <summary>
        /// Opérateur du prélèvement.
        /// </summary>
        private Utilisateur utilisateur;
        public virtual Utilisateur Utilisateur
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Utilisateur retour = this.utilisateur;
                if (this.utilisateur != null && this.utilisateur.Id != 0)
                {
                    NHibernateHelper<Utilisateur> nhh = new NHibernateHelper<Utilisateur>();
                    retour = nhh.getInstance(this.utilisateur.Id, "simecommundao");
                }
                return retour;
            }
            set { this.utilisateur = value; }
        }

        private int nbAnimaux;
        public virtual int NbAnimaux
        {
            get { return this.nbAnimaux; }
            set { this.nbAnimaux = value; }
        }

        /// <summary>
        /// Âge de l'animal au prélèvement, en jours.
        /// </summary>
        private int? age;
        public virtual int? Age
        {
            get { return this.age; }
            set { this.age = value; }
        }

        /// <summary>
        /// Catégorie d'âge (liste CATEG_AGE), à la place de l'âge en jours.
        /// </summary>
        private Element categAge;
        public virtual Element CategAge
        {
            get { return this.categAge; }
            set { this.categAge = value; }
        }

        /// <summary>
        /// Classe de prélèvement (liste CLASSE_PRE).
        /// </summary>
        private Element classePrelev;
        public virtual Element ClassePrelev
        {
            get { return this.classePrelev; }
            set { this.classePrelev = value; }
        }

        /// <summary>
        /// Type de prélèvement (liste TYPE_PRELE).
        /// </summary>
        private Element typePrelev;
        public virtual Element TypePrelev
        {
            get { return this.typePrelev; }
            set { this.typePrelev = value; }
        }

        /// <summary>
        /// Type de recherche (liste TYPE_RECHE).
        /// </summary>
        private Element typeRecherche;
        public virtual Element TypeRecherche
        {
            get { return this.typeRecherche; }
            set { this.typeRecherche = value; }
        }

        /// <summary>
        /// Résultat (liste RESULTAT : POSITIF, NEGATIF, RAPPORT, DOUTE) ; null tant qu'il n'est pas
        /// connu.
        /// </summary>
        private Element resultat;
        public virtual Element Resultat
        {
            get { return this.resultat; }
            set { this.resultat = value; }
        }

        /// <summary>
        /// Première localisation (liste LOCALISATI) : le code de la donnée animal filtrée.
        /// </summary>
        private Element localisationCode1;
        public virtual Element LocalisationCode1
        {
            get { return this.localisationCode1; }
            set { this.localisationCode1 = value; }
        }

        /// <summary>
        /// Valeurs retenues pour la première localisation, séparées par « ; ».
        /// </summary>
        private string localisationValeur1;
        public virtual string LocalisationValeur1
        {
            get { return this.localisationValeur1; }
            set { this.localisationValeur1 = value; }
        }

        /// <summary>
        /// Seconde localisation (liste LOCALISATI).
        /// </summary>
        private Element localisationCode2;
        public virtual Element LocalisationCode2
        {
            get { return this.localisationCode2; }
            set { this.localisationCode2 = value; }
        }

        /// <summary>
        /// Valeurs retenues pour la seconde localisation, séparées par « ; ».
        /// </summary>
        private string localisationValeur2;
        public virtual string LocalisationValeur2
        {
            get { return this.localisationValeur2; }
            set { this.localisationValeur2 = value; }
        }

        /// <summary>
        /// Numéro du document d'accompagnement des prélèvements.
        /// </summary>
        private string numDAP;
        public virtual string NumDAP
        {
            get { return this.numDAP; }
            set { this.numDAP = value; }
        }

        /// <summary>
        /// Identifiant unique d'atelier volailles.
        /// </summary>
        private string numINUAV;
        public virtual string NumINUAV
        {
            get { return this.numINUAV; }
            set { this.numINUAV = value; }
        }

        private string numEchantillon;
        public virtual string NumEchantillon
        {
            get { return this.numEchantillon; }
            set { this.numEchantillon = value; }
        }

        /// <summary>
        /// « O » pour un contrôle de routine, « N » sinon.
        /// </summary>
        private string routineON;
        public virtual string RoutineON
        {
            get { return this.routineON; }
            set { this.routineON = value; }
        }

        /// <summary>
        /// « O » pour un contrôle après désinfection, « N » sinon.
        /// </summary>
        private string desinfectionON;
        public virtual string DesinfectionON
        {
            get { return this.desinfectionON; }
            set { this.desinfectionON = value; }
        }

        /// <summary>
        /// « O » pour un contrôle après symptôme, « N » sinon.
        /// </summary>
        private string symptomeON;
        public virtual string SymptomeON
        {
            get { return this.symptomeON; }
            set { this.symptomeON = value; }
        }

        private string symptome;
        public virtual string Symptome
        {
            get { return this.symptome; }
            set { this.symptome = value; }
        }

        /// <summary>
        /// Référence du prélèvement chez le laboratoire.
        /// </summary>
        private string refInterneLabo;
        public virtual string RefInterneLabo
        {
            get { return this.refInterneLabo; }
            set { this.refInterneLabo = value; }
        }

        /// <summary>
        /// Référence du rapport d'analyse.
        /// </summary>
        private string refRapport;
        public virtual string RefRapport
        {
            get { return this.refRapport; }
            set { this.refRapport = value; }
        }

        private BonLivraison bonLivraison;
        public virtual BonLivraison BonLivraison
        {
            get { return this.bonLivraison; }
            set { this.bonLivraison = value; }
        }

        /// <summary>
        /// Lot des prélèvements saisis ensemble pour plusieurs animaux ; null hors lot.
        /// </summary>
        private Lot lot;
        public virtual Lot Lot
        {
            get { return this.lot; }
            set { this.lot = value; }
        }

        /// <summary>
        /// Rapport d'analyse joint.
        /// </summary>
        private Document document;
        public virtual Document Document
        {
            get { return this.document; }
            set { this.document = value; }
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
        /// Libellé de la catégorie d'âge, chaîne vide sans valeur.
        /// </summary>
        public virtual string CategAgeLibelle
        {
            get { return CategAge != null && CategAge.Libelle != null ? CategAge.Libelle : ""; }
        }

        /// <summary>
        /// Libellé de la classe de prélèvement, chaîne vide sans valeur.
        /// </summary>
        public virtual string ClassePrelevLibelle
        {
            get { return ClassePrelev != null && ClassePrelev.Libelle != null ? ClassePrelev.Libelle : ""; }
        }

        /// <summary>
        /// Libellé du type de prélèvement, chaîne vide sans valeur.
        /// </summary>
        public virtual string TypePrelevLibelle
        {
            get { return TypePrelev != null && TypePrelev.Libelle != null ? TypePrelev.Libelle : ""; }
        }

        /// <summary>
        /// Code de la localisation 1 (LocalisationCode1.Code), chaîne vide sans localisation ; comparé
        /// par le filtre des prélèvements.
        /// </summary>
        public virtual string LocCode1
        {
            get { return LocalisationCode1 != null && LocalisationCode1.Code != null ? LocalisationCode1.Code : ""; }
        }

        /// <summary>
        /// Valeurs de la localisation 1 (LocalisationValeur1), chaîne vide sans valeur.
        /// </summary>
        public virtual string LocVal1
        {
            get { return LocalisationValeur1 ?? ""; }
        }

        /// <summary>
        /// Code de la localisation 2 (LocalisationCode2.Code), chaîne vide sans localisation ; comparé
        /// par le filtre des prélèvements.
        /// </summary>
        public virtual string LocCode2
        {
            get { return LocalisationCode2 != null && LocalisationCode2.Code != null ? LocalisationCode2.Code : ""; }
        }

        /// <summary>
        /// Valeurs de la localisation 2 (LocalisationValeur2), chaîne vide sans valeur.
        /// </summary>
        public virtual string LocVal2
        {
            get { return LocalisationValeur2 ?? ""; }
        }

        /// <summary>
        /// Index de l'icône d'état selon le résultat : positif, négatif, rapport reçu ou douteux ; -1
        /// sans résultat ou pour un code inconnu, ce qui laisse l'état du noeud inchangé.
        /// </summary>
        public virtual int getIconStateResultat()
        {
            int icone = -1;
            if (Resultat != null && Resultat.Code != null)
            {
                switch (Resultat.Code)
                {
                    case "POSITIF":
                        icone = (int)TypeIconEnum.positif;
                        break;
                    case "NEGATIF":
                        icone = (int)TypeIconEnum.negatif;
                        break;
                    case "RAPPORT":
                        icone = (int)TypeIconEnum.analyse_rap;
                        break;
                    case "DOUTE":
                        icone = (int)TypeIconEnum.doute;
                        break;
                }
            }
            return icone;
        }

        /// <summary>
        /// Recopie de prelevement les informations communes à tous les prélèvements d'un lot : date,
        /// opérateur, évènement, bon de livraison, classe, type de prélèvement et de recherche,
        /// catégorie d'âge, localisations, nombre d'animaux, contrôles, symptôme, rapport et document.
        /// Ne sont pas copiés : l'Id, l'animal (AnimalBD, AnimalID, Numero_origine, Animal), la source,
        /// le site, le lot, l'âge, et ce qui est propre à chaque échantillon (numéros DAP, INUAV et
        /// d'échantillon, référence laboratoire, résultat).
        /// </summary>
        public virtual void copieInfo(Prelevement prelevement)
        {
            this.Date = prelevement.Date;
            this.Utilisateur = prelevement.Utilisateur;
            this.EventRef = prelevement.EventRef;
            this.BonLivraison = prelevement.BonLivraison;
            this.ClassePrelev = prelevement.ClassePrelev;
            this.TypePrelev = prelevement.TypePrelev;
            this.TypeRecherche = prelevement.TypeRecherche;
            this.CategAge = prelevement.CategAge;
            this.LocalisationCode1 = prelevement.LocalisationCode1;
            this.LocalisationValeur1 = prelevement.LocalisationValeur1;
            this.LocalisationCode2 = prelevement.LocalisationCode2;
            this.LocalisationValeur2 = prelevement.LocalisationValeur2;
            this.NbAnimaux = prelevement.NbAnimaux;
            this.RoutineON = prelevement.RoutineON;
            this.DesinfectionON = prelevement.DesinfectionON;
            this.SymptomeON = prelevement.SymptomeON;
            this.Symptome = prelevement.Symptome;
            this.RefRapport = prelevement.RefRapport;
            this.Document = prelevement.Document;
        }

        /// <summary>
        /// La date du prélèvement ordonne la fiche sanitaire et les listes de prélèvements.
        /// </summary>
        protected override DateTime DateReference
        {
            get { return Date; }
        }

        /// <summary>
        /// Icône d'analyse, ou de prélèvement en lot quand le prélèvement fait partie d'un lot.
        /// </summary>
        public override int Icon
        {
            get
            {
                if (this.lot != null)
                    return (int)TypeIconEnum.event_prelev_lot;
                else
                    return (int)TypeIconEnum.analyse;
            }
        }

        /// <summary>
        /// Texte du noeud : date et évènement de référence, par exemple « 03/04/2024 : Coproscopie ».
        /// </summary>
        public override string ToString()
        {
            return Utilitaire.AFFICHE_DATE(Date) + " : " + EventRefLibelle;
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            Prelevement arg = obj as Prelevement;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "PRELEVEMENT" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "PRELEVEMENT".GetHashCode() + this.Id;
        }
    }
}

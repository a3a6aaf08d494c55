using System;
using sime.commun.business;
using sime.commun.helper;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Ligne de traitement d'un évènement sanitaire : produit (de la pharmacie ou hors stock), dose,
    /// voie, point d'administration, opérateur et délais d'attente. Valider un traitement sort sa dose
    /// du stock du produit.
    /// </summary>
    public class Traitement : DRAVEREXBusiness
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private Evenement evenement;
        public virtual Evenement Evenement
        {
            get { return this.evenement; }
            set { this.evenement = value; }
        }

        private DateTime date;
        public virtual DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        /// <summary>
        /// Heure au format Constantes.FORMAT_HEURE (HH:mm), vide si non renseignée.
        /// </summary>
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

        /// <summary>
        /// Produit de pharmacie utilisé ; null pour un traitement hors stock.
        /// </summary>
        private Produit produit;
        public virtual Produit Produit
        {
            get { return this.produit; }
            set { this.produit = value; }
        }

        private string nomProduit;
        public virtual string NomProduit
        {
            get { return this.nomProduit; }
            set { this.nomProduit = value; }
        }

        private string numLotFabric;
        public virtual string NumLotFabric
        {
            get { return this.numLotFabric; }
            set { this.numLotFabric = value; }
        }

        /// <summary>
        /// Origine du produit hors stock.
        /// </summary>
        private string origine;
        public virtual string Origine
        {
            get { return this.origine; }
            set { this.origine = value; }
        }

        private string refOrdonnance;
        public virtual string RefOrdonnance
        {
            get { return this.refOrdonnance; }
            set { this.refOrdonnance = value; }
        }

        private string refProtocole;
        public virtual string RefProtocole
        {
            get { return this.refProtocole; }
            set { this.refProtocole = value; }
        }

        /// <summary>
        /// Dose par animal, dans l'unité UniteProd.
        /// </summary>
        private float quantite;
        public virtual float Quantite
        {
            get { return this.quantite; }
            set { this.quantite = value; }
        }

        /// <summary>
        /// « 1 » quand la dose a été calculée en divisant une quantité totale par le nombre d'animaux
        /// du lot, « 0 » sinon.
        /// </summary>
        private string qteCalculee;
        public virtual string QteCalculee
        {
            get { return this.qteCalculee; }
            set { this.qteCalculee = value; }
        }

        /// <summary>
        /// Unité de la dose ; lue par getUniteProd().
        /// </summary>
        private UniteProd uniteProd;
        public virtual UniteProd UniteProd
        {
            get { return this.uniteProd; }
            set { this.uniteProd = value; }
        }

        /// <summary>
        /// Voie d'administration ; lue par getVoieAdm().
        /// </summary>
        private VoieAdm voieAdm;
        public virtual VoieAdm VoieAdm
        {
            get { return this.voieAdm; }
            set { this.voieAdm = value; }
        }

        /// <summary>
        /// Point d'administration ; lu par getLocTrait().
        /// </summary>
        private LocTrait locTrait;
        public virtual LocTrait LocTrait
        {
            get { return this.locTrait; }
            set { this.locTrait = value; }
        }

        /// <summary>
        /// Opérateur du traitement ; lu par getOperateur().
        /// </summary>
        private Utilisateur operateur;
        public virtual Utilisateur Operateur
        {
            get { return this.operateur; }
            set { this.operateur = value; }
        }

        private int? delaisViande;
        public virtual int? DelaisViande
        {
            get { return this.delaisViande; }
            set { this.delaisViande = value; }
        }

        private int? delaisLait;
        public virtual int? DelaisLait
        {
            get { return this.delaisLait; }
            set { this.delaisLait = value; }
        }

        /// <summary>
        /// Vide, Produit.INTERDIT ou Produit.NON_CONCERNE.
        /// </summary>
        private string codeViande;
        public virtual string CodeViande
        {
            get { return this.codeViande; }
            set { this.codeViande = value; }
        }

        /// <summary>
        /// Vide, Produit.INTERDIT ou Produit.NON_CONCERNE.
        /// </summary>
        private string codeLait;
        public virtual string CodeLait
        {
            get { return this.codeLait; }
            set { this.codeLait = value; }
        }

        /// <summary>
        /// Devenir du produit après le traitement : « STOCK » (le garder) ou « JETER ».
        /// </summary>
        private string devenirProduit;
        public virtual string DevenirProduit
        {
            get { return this.devenirProduit; }
            set { this.devenirProduit = value; }
        }

        /// <summary>
        /// Âge de l'animal au traitement, en jours.
        /// </summary>
        private int? age;
        public virtual int? Age
        {
            get { return this.age; }
            set { this.age = value; }
        }

        /// <summary>
        /// 0 non validé, 1 validé (la quantité est alors sortie du stock du produit).
        /// </summary>
        private int valide;
        public virtual int Valide
        {
            get { return this.valide; }
            set { this.valide = value; }
        }

        /// <summary>
        /// Code de fréquence de répétition (FrequenceDAO), ou « MANUE » pour une saisie manuelle.
        /// </summary>
        private string frequence;
        public virtual string Frequence
        {
            get { return this.frequence; }
            set { this.frequence = value; }
        }

        /// <summary>
        /// Nombre de répétitions demandées, origine comprise.
        /// </summary>
        private int repetition;
        public virtual int Repetition
        {
            get { return this.repetition; }
            set { this.repetition = value; }
        }

        /// <summary>
        /// Id du premier traitement d'un lot (le même traitement saisi pour plusieurs animaux) ; null
        /// hors lot.
        /// </summary>
        private int? lotTraitId;
        public virtual int? LotTraitId
        {
            get { return this.lotTraitId; }
            set { this.lotTraitId = value; }
        }

        /// <summary>
        /// Id du traitement d'origine d'une série répétée ; null hors répétition.
        /// </summary>
        private int? repetTraitId;
        public virtual int? RepetTraitId
        {
            get { return this.repetTraitId; }
            set { this.repetTraitId = value; }
        }

        /// <summary>
        /// Relit l'unité par son Id dans le magasin "casamedao", pour ne pas dépendre de la session qui
        /// a chargé cet objet ; renvoie l'objet affecté tel quel s'il n'est pas encore enregistré (Id
        /// 0), null s'il n'y en a pas.
        /// </summary>
        public virtual UniteProd getUniteProd()
        {
            UniteProd retour = this.uniteProd;
            if (this.uniteProd != null && this.uniteProd.Id != 0)
            {
                NHibernateHelper<UniteProd> nhh = new NHibernateHelper<UniteProd>();
                retour = nhh.getInstance(this.uniteProd.Id, "casamedao");
            }
            return retour;
        }

        /// <summary>
        /// Relit la voie d'administration par son Id dans le magasin "casamedao", pour ne pas dépendre
        /// de la session qui a chargé cet objet ; renvoie l'objet affecté tel quel s'il n'est pas
        /// encore enregistré (Id 0), null s'il n'y en a pas.
        /// </summary>
        public virtual VoieAdm getVoieAdm()
        {
            VoieAdm retour = this.voieAdm;
            if (this.voieAdm != null && this.voieAdm.Id != 0)
            {
                NHibernateHelper<VoieAdm> nhh = new NHibernateHelper<VoieAdm>();
                retour = nhh.getInstance(this.voieAdm.Id, "casamedao");
            }
            return retour;
        }

        /// <summary>
        /// Relit le point d'administration par son Id dans le magasin "casamedao", pour ne pas dépendre
        /// de la session qui a chargé cet objet ; renvoie l'objet affecté tel quel s'il n'est pas
        /// encore enregistré (Id 0), null s'il n'y en a pas.
        /// </summary>
        public virtual LocTrait getLocTrait()
        {
            LocTrait retour = this.locTrait;
            if (this.locTrait != null && this.locTrait.Id != 0)
            {
                NHibernateHelper<LocTrait> nhh = new NHibernateHelper<LocTrait>();
                retour = nhh.getInstance(this.locTrait.Id, "casamedao");
            }
            return retour;
        }

        /// <summary>
        /// Relit l'opérateur par son Id dans le magasin "simecommundao", pour ne pas dépendre de la
        /// session qui a chargé cet objet ; renvoie l'objet affecté tel quel s'il n'est pas encore
        /// enregistré (Id 0), null s'il n'y en a pas.
        /// </summary>
        public virtual Utilisateur getOperateur()
        {
            Utilisateur retour = this.operateur;
            if (this.operateur != null && this.operateur.Id != 0)
            {
                NHibernateHelper<Utilisateur> nhh = new NHibernateHelper<Utilisateur>();
                retour = nhh.getInstance(this.operateur.Id, "simecommundao");
            }
            return retour;
        }

        /// <summary>
        /// Libellé de l'unité, chaîne vide sans unité.
        /// </summary>
        public virtual string UniteProdLibelle
        {
            get
            {
                UniteProd uniteProd = getUniteProd();
                return uniteProd != null ? uniteProd.Libelle : "";
            }
        }

        /// <summary>
        /// Libellé de la voie d'administration, chaîne vide sans voie.
        /// </summary>
        public virtual string VoieAdmLibelle
        {
            get
            {
                VoieAdm voieAdm = getVoieAdm();
                return voieAdm != null ? voieAdm.Libelle : "";
            }
        }

        /// <summary>
        /// Libellé du point d'administration, chaîne vide sans localisation.
        /// </summary>
        public virtual string LocTraitLibelle
        {
            get
            {
                LocTrait locTrait = getLocTrait();
                return locTrait != null && locTrait.Libelle != null ? locTrait.Libelle : "";
            }
        }

        /// <summary>
        /// Nom et prénom de l'opérateur, chaîne vide sans opérateur.
        /// </summary>
        public virtual string OperateurLibelle
        {
            get
            {
                Utilisateur operateur = getOperateur();
                return operateur != null ? operateur.NomPrenom : "";
            }
        }

        /// <summary>
        /// Référence interne (flacon ou boîte) du produit de pharmacie utilisé, chaîne vide hors stock.
        /// </summary>
        public virtual string NumeroInterneProduit
        {
            get { return Produit != null && Produit.RefInterne != null ? Produit.RefInterne : ""; }
        }

        /// <summary>
        /// Vrai pour le traitement d'origine d'une série répétée : RepetTraitId vaut son propre Id.
        /// </summary>
        public virtual bool isOrigineRepet()
        {
            return RepetTraitId.HasValue && RepetTraitId.Value == Id;
        }

        /// <summary>
        /// Recopie toutes les données de traitement de traitement. Ne sont pas copiés : l'Id,
        /// l'évènement, et les liens de lot et de répétition (LotTraitId, RepetTraitId), que l'appelant
        /// pose lui-même pour chaque copie.
        /// </summary>
        public virtual void copieInfo(Traitement traitement)
        {
            this.Date = traitement.Date;
            this.Heure = traitement.Heure;
            this.Moment = traitement.Moment;
            this.Produit = traitement.Produit;
            this.NomProduit = traitement.NomProduit;
            this.NumLotFabric = traitement.NumLotFabric;
            this.Origine = traitement.Origine;
            this.RefOrdonnance = traitement.RefOrdonnance;
            this.RefProtocole = traitement.RefProtocole;
            this.Quantite = traitement.Quantite;
            this.QteCalculee = traitement.QteCalculee;
            this.UniteProd = traitement.UniteProd;
            this.VoieAdm = traitement.VoieAdm;
            this.LocTrait = traitement.LocTrait;
            this.Operateur = traitement.Operateur;
            this.DelaisViande = traitement.DelaisViande;
            this.DelaisLait = traitement.DelaisLait;
            this.CodeViande = traitement.CodeViande;
            this.CodeLait = traitement.CodeLait;
            this.DevenirProduit = traitement.DevenirProduit;
            this.Age = traitement.Age;
            this.Valide = traitement.Valide;
            this.Frequence = traitement.Frequence;
            this.Repetition = traitement.Repetition;
        }

        /// <summary>
        /// Icône selon que le traitement fait partie d'un lot (LotTraitId) et/ou d'une série répétée
        /// (RepetTraitId).
        /// </summary>
        public override int Icon
        {
            get
            {
                bool lot = LotTraitId.HasValue;
                bool repet = RepetTraitId.HasValue;
                if (lot && repet)
                    return (int)TypeIconEnum.trait_repet_lot;
                else if (repet)
                    return (int)TypeIconEnum.medicament_repet;
                else if (lot)
                    return (int)TypeIconEnum.trait_lot;
                else
                    return (int)TypeIconEnum.medicament;
            }
        }

        /// <summary>
        /// Texte du noeud et des messages : date, produit et dose, par exemple « 03/04/2024 : Synulox 2
        /// ml ».
        /// </summary>
        public override string ToString()
        {
            return Utilitaire.AFFICHE_DATE(Date) + " : " + (NomProduit ?? "") + " " + Quantite + " " + UniteProdLibelle;
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            Traitement arg = obj as Traitement;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "TRAITEMENT" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "TRAITEMENT".GetHashCode() + this.Id;
        }
    }
}

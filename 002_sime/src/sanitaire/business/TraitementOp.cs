using System;
using sime.commun.business;
using sime.commun.helper;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Traitement administré pendant une intervention chirurgicale. Comme un traitement d'évènement, il
    /// sort sa dose du stock du produit (TraitementOpDAO).
    /// </summary>
    public class TraitementOp : DRAVEREXBusiness
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private InterventionChirurgicale interventionChirurgicale;
        public virtual InterventionChirurgicale InterventionChirurgicale
        {
            get { return this.interventionChirurgicale; }
            set { this.interventionChirurgicale = value; }
        }

        /// <summary>
        /// Type d'opération, élément de la liste TYPE_OP.
        /// </summary>
        private Element typeOp;
        public virtual Element TypeOp
        {
            get { return this.typeOp; }
            set { this.typeOp = value; }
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
        /// Dose, dans l'unité UniteProd.
        /// </summary>
        private float quantite;
        public virtual float Quantite
        {
            get { return this.quantite; }
            set { this.quantite = value; }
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

        private VoieAdm voieAdm;
        public virtual VoieAdm VoieAdm
        {
            get { return this.voieAdm; }
            set { this.voieAdm = value; }
        }

        private LocTrait locTrait;
        public virtual LocTrait LocTrait
        {
            get { return this.locTrait; }
            set { this.locTrait = value; }
        }

        /// <summary>
        /// Opérateur ; lu par getOperateur().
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
        /// Devenir du produit après le traitement : « STOCK » ou « JETER ».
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
        /// Libellé du type d'opération, chaîne vide sans type.
        /// </summary>
        public virtual string TypeOpLibelle
        {
            get { return TypeOp != null && TypeOp.Libelle != null ? TypeOp.Libelle : ""; }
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
            get { return VoieAdm != null ? VoieAdm.Libelle : ""; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.medicament; }
        }

        /// <summary>
        /// Texte du noeud : date, type d'opération et produit, par exemple « 03/04/2024 : Anesthésie -
        /// Kétamine ».
        /// </summary>
        public override string ToString()
        {
            return Utilitaire.AFFICHE_DATE(Date) + " : " + TypeOpLibelle + " - " + (NomProduit ?? "");
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            TraitementOp arg = obj as TraitementOp;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "TRAITEMENTOP" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "TRAITEMENTOP".GetHashCode() + this.Id;
        }
    }
}

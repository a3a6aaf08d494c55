using System;
using System.Collections.Generic;
using sime.commun.business;
using sime.sanitaire.dao;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Produit en stock dans une pharmacie (un flacon ou une boîte) : quantité restante, dates de
    /// péremption, d'ouverture et de sortie, délais d'attente, références d'ordonnance et de protocole.
    /// Les traitements validés le consomment.
    /// </summary>
    public class Produit : DRAVEREXBusiness, IComparable
    {
        /// <summary>
        /// Codes de délai d'attente (CodeLait, CodeViande) quand le délai n'est pas un nombre de
        /// jours : consommation interdite, ou espèce non concernée. Une chaîne vide veut dire que le
        /// délai est donné en jours (DelaisLait, DelaisViande).
        /// </summary>
        public const string INTERDIT = "INTERDIT";
        public const string NON_CONCERNE = "NON_CONCERNE";

        /// <summary>
        /// Code de sortie d'un produit encore en stock (ProduitSortieCodeDAO).
        /// </summary>
        private const string EN_STOCK = "EN_STOCK";

        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string nom;
        public virtual string Nom
        {
            get { return this.nom; }
            set { this.nom = value; }
        }

        /// <summary>
        /// Identification interne du flacon ou de la boîte dans la pharmacie.
        /// </summary>
        private string refInterne;
        public virtual string RefInterne
        {
            get { return this.refInterne; }
            set { this.refInterne = value; }
        }

        /// <summary>
        /// Identifiant de spécialité, pour les produits AB ou de médecines alternatives.
        /// </summary>
        private string idSpe;
        public virtual string IdSpe
        {
            get { return this.idSpe; }
            set { this.idSpe = value; }
        }

        private string numLotFabric;
        public virtual string NumLotFabric
        {
            get { return this.numLotFabric; }
            set { this.numLotFabric = value; }
        }

        private Pharmacie pharmacie;
        public virtual Pharmacie Pharmacie
        {
            get { return this.pharmacie; }
            set { this.pharmacie = value; }
        }

        /// <summary>
        /// Produit de référence du site dont le produit est tiré ; peut être null.
        /// </summary>
        private ProduitRef produitRef;
        public virtual ProduitRef ProduitRef
        {
            get { return this.produitRef; }
            set { this.produitRef = value; }
        }

        private FamilleProd familleProd;
        public virtual FamilleProd FamilleProd
        {
            get { return this.familleProd; }
            set { this.familleProd = value; }
        }

        private VoieAdm voieAdm;
        public virtual VoieAdm VoieAdm
        {
            get { return this.voieAdm; }
            set { this.voieAdm = value; }
        }

        private UniteProd uniteProd;
        public virtual UniteProd UniteProd
        {
            get { return this.uniteProd; }
            set { this.uniteProd = value; }
        }

        /// <summary>
        /// Quantité restante en stock, dans l'unité UniteProd. Les traitements validés la font baisser.
        /// </summary>
        private float? quantite;
        public virtual float? Quantite
        {
            get { return this.quantite; }
            set { this.quantite = value; }
        }

        private DateTime? datePeremption;
        public virtual DateTime? DatePeremption
        {
            get { return this.datePeremption; }
            set { this.datePeremption = value; }
        }

        /// <summary>
        /// Délai d'utilisation après ouverture, en jours.
        /// </summary>
        private int? delaisPeremption;
        public virtual int? DelaisPeremption
        {
            get { return this.delaisPeremption; }
            set { this.delaisPeremption = value; }
        }

        /// <summary>
        /// Date de première utilisation ; posée par le premier traitement validé.
        /// </summary>
        private DateTime? dateOuverture;
        public virtual DateTime? DateOuverture
        {
            get { return this.dateOuverture; }
            set { this.dateOuverture = value; }
        }

        /// <summary>
        /// Code de ProduitSortieCodeDAO : EN_STOCK (ou null) tant que le produit est en stock, puis
        /// VIDE, PERIME, JETE, CASSE, AUTRE ou RETOUR.
        /// </summary>
        private string codeSortie;
        public virtual string CodeSortie
        {
            get { return this.codeSortie; }
            set { this.codeSortie = value; }
        }

        private DateTime? dateSortie;
        public virtual DateTime? DateSortie
        {
            get { return this.dateSortie; }
            set { this.dateSortie = value; }
        }

        private string refOrdonnance;
        public virtual string RefOrdonnance
        {
            get { return this.refOrdonnance; }
            set { this.refOrdonnance = value; }
        }

        /// <summary>
        /// Auteur de l'ordonnance.
        /// </summary>
        private string respOrd;
        public virtual string RespOrd
        {
            get { return this.respOrd; }
            set { this.respOrd = value; }
        }

        private string refProtocole;
        public virtual string RefProtocole
        {
            get { return this.refProtocole; }
            set { this.refProtocole = value; }
        }

        /// <summary>
        /// Responsable du protocole.
        /// </summary>
        private string respProt;
        public virtual string RespProt
        {
            get { return this.respProt; }
            set { this.respProt = value; }
        }

        /// <summary>
        /// Délai d'attente viande en jours, quand CodeViande est vide.
        /// </summary>
        private int? delaisViande;
        public virtual int? DelaisViande
        {
            get { return this.delaisViande; }
            set { this.delaisViande = value; }
        }

        /// <summary>
        /// Délai d'attente lait (ou oeufs pour les volailles) en jours, quand CodeLait est vide.
        /// </summary>
        private int? delaisLait;
        public virtual int? DelaisLait
        {
            get { return this.delaisLait; }
            set { this.delaisLait = value; }
        }

        /// <summary>
        /// Vide, INTERDIT ou NON_CONCERNE.
        /// </summary>
        private string codeViande;
        public virtual string CodeViande
        {
            get { return this.codeViande; }
            set { this.codeViande = value; }
        }

        /// <summary>
        /// Vide, INTERDIT ou NON_CONCERNE.
        /// </summary>
        private string codeLait;
        public virtual string CodeLait
        {
            get { return this.codeLait; }
            set { this.codeLait = value; }
        }

        /// <summary>
        /// « O » quand le produit contient une substance critique, « N » ou null sinon.
        /// </summary>
        private string critique;
        public virtual string Critique
        {
            get { return this.critique; }
            set { this.critique = value; }
        }

        /// <summary>
        /// Produit de référence, sous l'ancien nom que garde ProduitForm ; même valeur que ProduitRef
        /// (non persisté à part).
        /// </summary>
        public virtual ProduitRef RefProduit
        {
            get { return ProduitRef; }
        }

        /// <summary>
        /// Libellé de la famille, chaîne vide sans famille.
        /// </summary>
        public virtual string FamilleProdLibelle
        {
            get { return FamilleProd != null ? FamilleProd.Libelle : ""; }
        }

        /// <summary>
        /// Libellé de l'unité, chaîne vide sans unité.
        /// </summary>
        public virtual string UniteProdLibelle
        {
            get { return UniteProd != null ? UniteProd.Libelle : ""; }
        }

        /// <summary>
        /// Libellé de l'état de sortie (ProduitSortieCodeDAO), par exemple « En stock » ; chaîne vide
        /// sans code ou pour un code inconnu.
        /// </summary>
        public virtual string CodeSortieLibelle
        {
            get
            {
                ProduitSortieCode psc = ProduitSortieCodeDAO.getProduitSortieCodeeByCode(CodeSortie);
                return psc != null ? psc.Libelle : "";
            }
        }

        /// <summary>
        /// Libellé des listes déroulantes de produits : le nom d'abord (la saisie au clavier filtre sur
        /// le début du libellé), puis la référence interne et la quantité restante, par exemple «
        /// Synulox - F12 (8 ml) ».
        /// </summary>
        public virtual string LibelleCombo
        {
            get
            {
                string libelle = Nom ?? "";
                if (RefInterne != null && RefInterne.Trim() != "")
                    libelle = libelle + " - " + RefInterne;
                if (Quantite.HasValue)
                    libelle = libelle + " (" + Quantite.Value + " " + UniteProdLibelle + ")";
                return libelle;
            }
        }

        /// <summary>
        /// Nom du produit, chaîne vide quand il n'est pas renseigné (messages à l'utilisateur).
        /// </summary>
        public virtual string getNom()
        {
            return Nom ?? "";
        }

        /// <summary>
        /// Critères du filtre des produits d'une pharmacie (FiltrerProduitForm), dans l'ordre affiché.
        /// Les codes sont ceux que lit PharmacieTreeNode.ProduitsWithFilter.
        /// </summary>
        public virtual List<Critere> getCriteres()
        {
            List<Critere> criteres = new List<Critere>();
            criteres.Add(new Critere("Nom", "Nom"));
            criteres.Add(new Critere("Quantite", "Quantité restante"));
            criteres.Add(new Critere("RefInterne", "Référence interne"));
            criteres.Add(new Critere("NumLotFabric", "Numéro de lot de fabrication"));
            criteres.Add(new Critere("RefOrdonnance", "Ordonnance"));
            criteres.Add(new Critere("RefProtocole", "Protocole"));
            criteres.Add(new Critere("FamilleProd", "Famille"));
            criteres.Add(new Critere("CodeSortie", "Etat"));
            return criteres;
        }

        /// <summary>
        /// Recopie la description et l'état de stock de produit (copie d'un produit dans une autre
        /// pharmacie, transfert). Ne sont pas copiés : l'Id, la pharmacie, la référence interne et la
        /// date d'ouverture, propres à chaque flacon ou boîte.
        /// </summary>
        public virtual void copieInfos(Produit produit)
        {
            this.Nom = produit.Nom;
            this.IdSpe = produit.IdSpe;
            this.NumLotFabric = produit.NumLotFabric;
            this.ProduitRef = produit.ProduitRef;
            this.FamilleProd = produit.FamilleProd;
            this.VoieAdm = produit.VoieAdm;
            this.UniteProd = produit.UniteProd;
            this.Quantite = produit.Quantite;
            this.DatePeremption = produit.DatePeremption;
            this.DelaisPeremption = produit.DelaisPeremption;
            this.CodeSortie = produit.CodeSortie;
            this.DateSortie = produit.DateSortie;
            this.RefOrdonnance = produit.RefOrdonnance;
            this.RespOrd = produit.RespOrd;
            this.RefProtocole = produit.RefProtocole;
            this.RespProt = produit.RespProt;
            this.DelaisViande = produit.DelaisViande;
            this.DelaisLait = produit.DelaisLait;
            this.CodeViande = produit.CodeViande;
            this.CodeLait = produit.CodeLait;
            this.Critique = produit.Critique;
        }

        /// <summary>
        /// Prépare un produit neuf (flacon ou boîte) à partir d'un produit de référence : il en reprend
        /// le nom, la famille, la voie, l'unité, la quantité, les délais et les codes, garde le lien
        /// vers la référence et entre en stock (CodeSortie EN_STOCK).
        /// </summary>
        public virtual void CopieInfosRef(ProduitRef produitRef)
        {
            this.ProduitRef = produitRef;
            this.Nom = produitRef.Nom;
            this.FamilleProd = produitRef.FamilleProd;
            this.VoieAdm = produitRef.VoieAdm;
            this.UniteProd = produitRef.UniteProd;
            this.Quantite = produitRef.Quantite;
            this.DelaisPeremption = produitRef.DelaisPeremption;
            this.DelaisViande = produitRef.DelaisViande;
            this.DelaisLait = produitRef.DelaisLait;
            this.CodeViande = produitRef.CodeViande;
            this.CodeLait = produitRef.CodeLait;
            this.Critique = produitRef.Critique;
            this.CodeSortie = EN_STOCK;
        }

        /// <summary>
        /// Icône médicament tant que le produit est en stock (CodeSortie vide ou EN_STOCK), icône de
        /// suppression une fois sorti.
        /// </summary>
        public override int Icon
        {
            get
            {
                if (CodeSortie == null || CodeSortie.Trim() == "" || CodeSortie.Equals(EN_STOCK))
                    return (int)TypeIconEnum.medicament;
                else
                    return (int)TypeIconEnum.delete;
            }
        }

        /// <summary>
        /// Nom du produit suivi de sa référence interne entre parenthèses quand elle existe, par
        /// exemple « Synulox (F12) ».
        /// </summary>
        public override string ToString()
        {
            string texte = Nom ?? "";
            if (RefInterne != null && RefInterne.Trim() != "")
                texte = texte + " (" + RefInterne + ")";
            return texte;
        }

        #region IComparable Membres

        /// <summary>
        /// Ordre alphabétique du nom (casse ignorée), puis de la référence interne, puis de l'Id. Un
        /// argument qui n'est pas un Produit fait échouer la conversion (InvalidCastException).
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            Produit arg = (Produit)obj;
            int resultat = string.Compare(this.Nom, arg.Nom, StringComparison.CurrentCultureIgnoreCase);
            if (resultat == 0)
                resultat = string.Compare(this.RefInterne, arg.RefInterne, StringComparison.CurrentCultureIgnoreCase);
            if (resultat == 0)
                resultat = this.Id.CompareTo(arg.Id);
            return resultat;
        }

        #endregion

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            Produit arg = obj as Produit;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "PRODUIT" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "PRODUIT".GetHashCode() + this.Id;
        }
    }
}

using System;
using sime.commun.business;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Produit de référence d'un site (table ProdRef) : le modèle à partir duquel on crée les flacons
    /// et boîtes (Produit) des pharmacies du site, avec ses substances actives (Substance) et son lien
    /// au registre ANSES.
    /// </summary>
    public class ProduitRef : DRAVEREXBusiness, IComparable
    {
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
        /// Quantité d'un flacon ou d'une boîte neuve, dans l'unité UniteProd.
        /// </summary>
        private float? quantite;
        public virtual float? Quantite
        {
            get { return this.quantite; }
            set { this.quantite = value; }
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
        /// « O » quand une de ses substances est critique, « N » sinon.
        /// </summary>
        private string critique;
        public virtual string Critique
        {
            get { return this.critique; }
            set { this.critique = value; }
        }

        /// <summary>
        /// Nom du produit au registre ANSES.
        /// </summary>
        private string ansesNom;
        public virtual string AnsesNom
        {
            get { return this.ansesNom; }
            set { this.ansesNom = value; }
        }

        /// <summary>
        /// Numéro d'autorisation de mise sur le marché au registre ANSES.
        /// </summary>
        private string ansesAMM;
        public virtual string AnsesAMM
        {
            get { return this.ansesAMM; }
            set { this.ansesAMM = value; }
        }

        /// <summary>
        /// Numéro du produit au registre ANSES.
        /// </summary>
        private string ansesNum;
        public virtual string AnsesNum
        {
            get { return this.ansesNum; }
            set { this.ansesNum = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.medicament; }
        }

        /// <summary>
        /// Texte du noeud et des listes déroulantes.
        /// </summary>
        public override string ToString()
        {
            return Nom;
        }

        #region IComparable Membres

        /// <summary>
        /// Ordre alphabétique du nom (casse ignorée), puis de l'Id. Un argument qui n'est pas un
        /// ProduitRef fait échouer la conversion (InvalidCastException).
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            ProduitRef arg = (ProduitRef)obj;
            int resultat = string.Compare(this.Nom, arg.Nom, StringComparison.CurrentCultureIgnoreCase);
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
            ProduitRef arg = obj as ProduitRef;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "PRODUITREF" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "PRODUITREF".GetHashCode() + this.Id;
        }
    }
}

using System;
using sime.commun.business;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Laboratoire d'analyses d'une unité, destinataire des bons de livraison de prélèvements.
    /// ContactCivilite est un code de CiviliteDAO (MME ou M.).
    /// </summary>
    public class Labo : DRAVEREXBusiness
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

        private string adresse1;
        public virtual string Adresse1
        {
            get { return this.adresse1; }
            set { this.adresse1 = value; }
        }

        private string adresse2;
        public virtual string Adresse2
        {
            get { return this.adresse2; }
            set { this.adresse2 = value; }
        }

        private string codePostal;
        public virtual string CodePostal
        {
            get { return this.codePostal; }
            set { this.codePostal = value; }
        }

        private string ville;
        public virtual string Ville
        {
            get { return this.ville; }
            set { this.ville = value; }
        }

        private string mel;
        public virtual string Mel
        {
            get { return this.mel; }
            set { this.mel = value; }
        }

        private string contactCivilite;
        public virtual string ContactCivilite
        {
            get { return this.contactCivilite; }
            set { this.contactCivilite = value; }
        }

        private string contactNom;
        public virtual string ContactNom
        {
            get { return this.contactNom; }
            set { this.contactNom = value; }
        }

        private string contactPrenom;
        public virtual string ContactPrenom
        {
            get { return this.contactPrenom; }
            set { this.contactPrenom = value; }
        }

        private string contactTel;
        public virtual string ContactTel
        {
            get { return this.contactTel; }
            set { this.contactTel = value; }
        }

        private string contactMel;
        public virtual string ContactMel
        {
            get { return this.contactMel; }
            set { this.contactMel = value; }
        }

        private Unite unite;
        public virtual Unite Unite
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Unite retour = this.unite;
                if (this.unite != null && this.unite.Id != 0)
                {
                    NHibernateHelper<Unite> nhh = new NHibernateHelper<Unite>();
                    retour = nhh.getInstance(this.unite.Id, "simecommundao");
                }
                return retour;
            }
            set { this.unite = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.analyse; }
        }

        /// <summary>
        /// Texte du noeud et des listes déroulantes.
        /// </summary>
        public override string ToString()
        {
            return Nom;
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            Labo arg = obj as Labo;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "LABO" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "LABO".GetHashCode() + this.Id;
        }
    }
}

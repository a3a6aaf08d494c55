using System;
using sime.commun.business;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Association entre un site hôpital et un élevage dont il reçoit des animaux pour intervention
    /// chirurgicale.
    /// </summary>
    public class ElevageAssocie : DRAVEREXBusiness
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private Site hopital;
        public virtual Site Hopital
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Site retour = this.hopital;
                if (this.hopital != null && this.hopital.Id != 0)
                {
                    NHibernateHelper<Site> nhh = new NHibernateHelper<Site>();
                    retour = nhh.getInstance(this.hopital.Id, "simecommundao");
                }
                return retour;
            }
            set { this.hopital = value; }
        }

        private Site elevage;
        public virtual Site Elevage
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Site retour = this.elevage;
                if (this.elevage != null && this.elevage.Id != 0)
                {
                    NHibernateHelper<Site> nhh = new NHibernateHelper<Site>();
                    retour = nhh.getInstance(this.elevage.Id, "simecommundao");
                }
                return retour;
            }
            set { this.elevage = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.site; }
        }

        /// <summary>
        /// Nom de l'élevage, ou chaîne vide sans élevage.
        /// </summary>
        public override string ToString()
        {
            Site elevage = Elevage;
            return elevage != null ? elevage.Nom : "";
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            ElevageAssocie arg = obj as ElevageAssocie;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "ELEVAGEASSOCIE" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "ELEVAGEASSOCIE".GetHashCode() + this.Id;
        }
    }
}

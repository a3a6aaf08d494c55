using System;
using sime.commun.business;
using sime.commun.helper;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Bon de livraison de prélèvements à un laboratoire, pour un site, à une date. Les prélèvements
    /// envoyés pointent vers lui (Prelevement.BonLivraison).
    /// </summary>
    public class BonLivraison : DRAVEREXBusiness
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string numero;
        public virtual string Numero
        {
            get { return this.numero; }
            set { this.numero = value; }
        }

        private DateTime date;
        public virtual DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        private Labo labo;
        public virtual Labo Labo
        {
            get { return this.labo; }
            set { this.labo = value; }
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

        /// <summary>
        /// Libellé des listes déroulantes : numéro, date et laboratoire, par exemple
        /// « BL 12 du 03/04/2024 - Labo Est ». Les parties absentes sont omises.
        /// </summary>
        public virtual string Libelle
        {
            get
            {
                string libelle = "BL " + (Numero ?? "");
                if (Utilitaire.AFFICHE_DATE(Date) != "")
                    libelle = libelle + " du " + Utilitaire.AFFICHE_DATE(Date);
                if (Labo != null && Labo.Nom != null)
                    libelle = libelle + " - " + Labo.Nom;
                return libelle;
            }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.bon_livraison; }
        }

        /// <summary>
        /// Texte du noeud.
        /// </summary>
        public override string ToString()
        {
            return Libelle;
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            BonLivraison arg = obj as BonLivraison;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "BONLIVRAISON" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "BONLIVRAISON".GetHashCode() + this.Id;
        }
    }
}

using System;
using sime.commun.business;
using sime.commun.helper;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Trace d'une dévalidation d'évènement sanitaire : qui, quand, pourquoi, et si l'évènement est
    /// rouvert en modification ou supprimé.
    /// </summary>
    public class HistoEvent : DRAVEREXBusiness
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private DateTime date;
        public virtual DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        private Evenement evenement;
        public virtual Evenement Evenement
        {
            get { return this.evenement; }
            set { this.evenement = value; }
        }

        /// <summary>
        /// « Modification » (l'évènement revient à Valide 0) ou « Suppression » (Valide -1).
        /// </summary>
        private string statut;
        public virtual string Statut
        {
            get { return this.statut; }
            set { this.statut = value; }
        }

        private string raison;
        public virtual string Raison
        {
            get { return this.raison; }
            set { this.raison = value; }
        }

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

        /// <summary>
        /// Nom et prénom de l'utilisateur, chaîne vide sans utilisateur.
        /// </summary>
        public virtual string UtilisateurString
        {
            get
            {
                Utilisateur utilisateur = Utilisateur;
                return utilisateur != null ? utilisateur.NomPrenom : "";
            }
        }

        /// <summary>
        /// Recopie date, utilisateur, statut et raison de histoEvent ; l'Id et l'évènement ne sont pas
        /// copiés, pour qu'une même dévalidation donne une ligne par évènement d'un lot.
        /// </summary>
        public virtual void copieInfos(HistoEvent histoEvent)
        {
            this.Date = histoEvent.Date;
            this.Utilisateur = histoEvent.Utilisateur;
            this.Statut = histoEvent.Statut;
            this.Raison = histoEvent.Raison;
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.valide_modif; }
        }

        /// <summary>
        /// Date et statut, par exemple « 03/04/2024 : Modification ».
        /// </summary>
        public override string ToString()
        {
            return Utilitaire.AFFICHE_DATE(Date) + " : " + Statut;
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            HistoEvent arg = obj as HistoEvent;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "HISTOEVENT" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "HISTOEVENT".GetHashCode() + this.Id;
        }
    }
}

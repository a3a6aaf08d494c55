/*
 * Usr_Alimentation ties a site, a user and a role together with start and end dates and a string
 * Actif field, and is saved through the DRAVEREXBusinessBD base. The static CHAMP_* strings hold
 * property names taken from lambda expressions by Utilitaire.GetPropertyName. Reading Site,
 * Utilisateur or Role reloads the entity from the stored Id. ActifON works out whether the link is
 * still running from DateFin alone, and Icon turns that into an icon number. Equality and hashing
 * rest on Id, with reference equality for two unsaved instances.
 */
using sime.commun.business;
using sime.commun_alimentation.draverex;
using System;
using sime.commun.helper;

namespace sime.commun_alimentation.business
{
    #region BUSINESS
    
    [Serializable]
    public class Usr_Alimentation : DRAVEREXBusinessBD
    {
        #region Metadonnees
        /// <summary>
        /// The lambdas refer to the properties themselves, so each string follows a property rename
        /// at compile time.
        /// </summary>
        public static string CHAMP_DATE_DEBUT = Utilitaire.GetPropertyName<Usr_Alimentation, DateTime>(u => u.DateDebut);
        public static string CHAMP_DATE_DEBUT_STRING = Utilitaire.GetPropertyName<Usr_Alimentation, string>(u => u.DateDebutString);
        public static string CHAMP_DATE_FIN = Utilitaire.GetPropertyName<Usr_Alimentation, DateTime>(u => u.DateFin);
        public static string CHAMP_DATE_FIN_STRING = Utilitaire.GetPropertyName<Usr_Alimentation, string>(u => u.DateFinString);
        public static string CHAMP_ACTIF = Utilitaire.GetPropertyName<Usr_Alimentation, string>(u => u.Actif);
        public static string CHAMP_SITE = Utilitaire.GetPropertyName<Usr_Alimentation, Site_Alimentation>(u => u.Site);
        public static string CHAMP_ROLE = Utilitaire.GetPropertyName<Usr_Alimentation, Role_Alimentation>(u => u.Role);
        public static string CHAMP_UTILISATEUR = Utilitaire.GetPropertyName<Usr_Alimentation, Utilisateur_Alimentation>(u => u.Utilisateur);
        #endregion

        #region Attributes
        private DateTime dateDebut;
        private DateTime dateFin;
        private string actif;
        private Site_Alimentation site;
        private Utilisateur_Alimentation utilisateur;
        private Role_Alimentation role;
        #endregion

        #region Properties
        public virtual DateTime DateDebut
        {
            get { return this.dateDebut; }
            set { this.dateDebut = value; }
        }

        public virtual DateTime DateFin
        {
            get { return this.dateFin; }
            set { this.dateFin = value; }
        }

        public virtual string Actif
        {
            get { return this.actif; }
            set { this.actif = value; }
        }

        /// <summary>
        /// Site, Utilisateur and Role never return the stored reference. Each read reloads the
        /// entity by Id through the "simecommundaoalimentation" session, so every access costs a lookup and the
        /// returned instance may differ from the one assigned.
        /// </summary>
        public virtual Site_Alimentation Site
        {
            get { Site_Alimentation ret = null;
            // A null field gives null with no lookup.
            if(site !=null)
            {
                NHibernateHelper<Site_Alimentation> nh = new NHibernateHelper<Site_Alimentation>();
                ret = nh.getInstance(site.Id, "simecommundaoalimentation");
            }
            return ret;
            }
            // The getter reads only the Id of what is stored here, so the assigned object needs at
            // least a valid Id.
            set { this.site = value; }
        }

        public virtual Utilisateur_Alimentation Utilisateur
        {
            get { Utilisateur_Alimentation ret = null;
            if(utilisateur != null)
            {
                NHibernateHelper<Utilisateur_Alimentation> nh = new NHibernateHelper<Utilisateur_Alimentation>();
                ret = nh.getInstance(utilisateur.Id, "simecommundaoalimentation");
            }
            return ret;
            }
            set { this.utilisateur = value; }
        }

        public virtual Role_Alimentation Role
        {
            get
            {
                Role_Alimentation ret = null;
                if (role != null)
                {
                    NHibernateHelper<Role_Alimentation> nh = new NHibernateHelper<Role_Alimentation>();
                    ret = nh.getInstance(role.Id, "simecommundaoalimentation");
                }
                return ret;
            }
            set { this.role = value; }
        }

        public override int Icon
        {
            // ActifON 0 (ended) gives icon 16, and 1 (running) gives 15.
            get { return ActifON == 0 ? 16 : 15; }
        }

        #endregion

        #region Methodes
        public virtual int ActifON
        {
            get
            {
                // Starts as running; a DateFin equal to DateTime's default value (1 January of
                // year 1, an unset date) counts as no end date.
                int value = 1;
                if (!this.DateFin.Equals(new DateTime(1, 1, 1)))
                {
                    // An end date of today or earlier ends the link. For example, DateFin
                    // yesterday gives -1 and 0 is returned. DateTime.Today is midnight, so a
                    // DateFin later today that carries a time compares greater and the link stays
                    // running. Neither DateDebut nor Actif enters the result.
                    if (this.DateFin.CompareTo(DateTime.Today) <= 0)
                    {
                        value = 0;
                    }
                }
                return value;
            }
        }
        #endregion


        #region Methodes supplementaires
        public virtual string DateDebutString
        {
            get
            {
                // Formats the raw field, so an unset date is passed on as DateTime's default
                // value.
                return Utilitaire.AFFICHE_DATE(dateDebut);
            }
        }

        public virtual string DateFinString
        {
            get
            {
                return Utilitaire.AFFICHE_DATE(dateFin);
            }
        }

        public override bool Equals(Object obj)
        {
            // A null argument or one of another type gives null here and so false.
            Usr_Alimentation usr = obj as Usr_Alimentation;

            if (usr == null)
            {
                return false;
            }
            else if (this.Id == 0 && usr.Id == 0)
            {
                // Two unsaved objects (Id 0) are equal only if they are the same instance. A saved
                // object and an unsaved one fall to the Id test and differ.
                return
                  //on teste les instances
                  (this == usr);
            }
            else
            {
                return
                  //on teste l'identifiant
                  this.Id.Equals(usr.Id);
            }
        }

        public override int GetHashCode()
        {
            // Equal Ids give equal hashes, as Equals needs. For example, Id 7 gives
            // "USR".GetHashCode() + 7. All unsaved instances share one hash.
            return "USR".GetHashCode() + this.Id;
        }

        public override string ToString()
        {
            // This goes through the Role getter, so it costs a lookup. With no role set, Role is
            // null and reading Libelle throws.
            return Role.Libelle;
        }

        #endregion

    }
    #endregion
}

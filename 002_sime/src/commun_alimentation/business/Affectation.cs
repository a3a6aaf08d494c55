/*
 * Persistent link giving a user a role on a site for a period. The CHAMP_ constants hold property
 * names taken from lambdas so that query code can refer to fields without string literals.
 * Activity depends on the end date and today's date, and equality is by database Id, except that
 * unsaved objects compare by reference.
 */
using sime.commun.helper;
using System;
using System.Linq.Expressions;

namespace sime.commun_alimentation.business
{
    public class Affectation : sime.commun_alimentation.draverex.DRAVEREXBusinessBD
    {
        /// <summary>
        /// Resolved once when the type is initialised. Renaming a property updates these names,
        /// where a hard-coded string would go stale.
        /// </summary>
        public static string CHAMP_UTILISATEUR = Utilitaire.GetPropertyName<Affectation, Utilisateur_Alimentation>((a => a.Utilisateur));
        public static string CHAMP_SITE = Utilitaire.GetPropertyName<Affectation, Site_Alimentation>((a => a.Site));
        public static string CHAMP_ROLE = Utilitaire.GetPropertyName<Affectation, Role_Alimentation>((a => a.Role));
        public static string CHAMP_DATE_DEBUT = Utilitaire.GetPropertyName<Affectation, DateTime>((a => a.DateDebut));
        public static string CHAMP_DATE_FIN = Utilitaire.GetPropertyName<Affectation, DateTime>((a => a.DateFin));

        /// <summary>
        /// Icon index 15 for an active assignment and 16 for an ended one.
        /// </summary>
        public override int Icon
        {
            get { return Active ? 15 : 16; }
        }

        private Utilisateur_Alimentation utilisateur;

        public virtual Utilisateur_Alimentation Utilisateur
        {
            get { return utilisateur; }
            set { utilisateur = value; }
        }

        private Site_Alimentation site;

        public virtual Site_Alimentation Site
        {
            get { return site; }
            set { site = value; }
        }

        private Role_Alimentation role;

        public virtual Role_Alimentation Role
        {
            get { return role; }
            set { role = value; }
        }

        private System.DateTime dateDebut;

        public virtual System.DateTime DateDebut
        {
            get { return dateDebut; }
            set { dateDebut = value; }
        }

        private System.DateTime dateFin;

        public virtual System.DateTime DateFin
        {
            get { return dateFin; }
            set { dateFin = value; }
        }

        /// <summary>
        /// A DateFin equal to DateTime's default, 1/1/0001, means no end date, so the assignment
        /// stays active. Otherwise it is active only while today is strictly before DateFin: an end
        /// date of tomorrow is active, and an end date of today is already inactive.
        /// </summary>
        public virtual bool Active
        {
            get
            {
                return ((new System.DateTime(1, 1, 1)).Equals(this.DateFin) || (DateTime.Today.CompareTo(this.DateFin) < 0));
            }
        }

        /// <summary>
        /// Two unsaved objects, both with Id 0, are equal only if they are the same instance, so
        /// distinct new assignments are not merged in sets. Otherwise Ids are compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            Affectation affectation = (obj as Affectation);
            if (affectation == null)
                return false;
            else if (this.Id == 0 && affectation.Id == 0)
                return ReferenceEquals(this, affectation);
            else
                return this.Id.Equals(affectation.Id);
        }

        /// <summary>
        /// Consistent with Equals, because equal objects share an Id. All unsaved objects fall into
        /// the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public override string ToString()
        {
            // Shows the role label, so Role must be set before display.
            return Role.Libelle;
        }
    }
}

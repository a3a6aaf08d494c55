/*
 * Utilisateur holds identity, contact, login and secret fields as plain properties with no checks
 * on any of them. Display text comes from ToString, which NomPrenom reuses, and Self returns the
 * instance itself. Equality and hashing depend on Id alone.
 */
using draverex;
using System;
namespace sime.commun.business
{
    public class Utilisateur : DRAVEREXBusiness
    {
        private Site site;
        private int id;
        private string nom;
        private string prenom;
        private string mel;
        private string ldap;
        private string mdp;
        private string cleSecrete;
        private int codeTds;

        public override int Icon {
            get {
                return (int)Icons.VCARD;
            }
        }

        /// <summary>
        /// SitePourIcon reads and writes the site field directly, and no other member of this class
        /// uses that field.
        /// </summary>
        public virtual Site SitePourIcon { get => site; set => site = value; }

        public virtual string NomPrenom
        {
            get
            {
                return ToString();
            }
        }

        public virtual int Id { get => id; set => id = value; }
        public virtual string Nom { get => nom; set => nom = value; }
        public virtual string Prenom { get => prenom; set => prenom = value; }
        public virtual string Mel { get => mel; set => mel = value; }
        public virtual string Ldap { get => ldap; set => ldap = value; }
        public virtual string Mdp { get => mdp; set => mdp = value; }
        public virtual string CleSecrete { get => cleSecrete; set => cleSecrete = value; }
        public virtual int CodeTds { get => codeTds; set => codeTds = value; }

        public override bool Equals(object obj)
        {

            Utilisateur p = obj as Utilisateur;

            if (p == null)
                return false;

            return Id.Equals(p.Id);
        }

        public override int GetHashCode()
        {

            int result = "UTILISATEUR".GetHashCode() + this.Id;

            return result;
        }

        public override string ToString()
        {
            // String concatenation treats null as empty, so a null Prenom with Nom "X" gives "X "
            // instead of throwing.
            return this.Nom + " " + this.Prenom;
        }
        public virtual Utilisateur Self {
            get
            {
                return this;
            }
        }

    }
}

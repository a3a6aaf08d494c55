/*
 * A saved per-user layout: an Id, an XML byte array and a link to an Utilisateur. Reading
 * Utilisateur fetches the user again by Id each time. Ordering, equality and hashing all depend
 * only on Id.
 */
using System;
using sime.commun.business;
using draverex;

namespace sime.sanitaire.business
{
    public class Perso : DRAVEREXBusiness, IComparable
    {
        /// <summary>
        /// Only this reference's Id is used. The getter returns a freshly fetched object, not this
        /// stored instance.
        /// </summary>
        private Utilisateur utilisateur;



        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }
        /// <summary>
        /// xml avec la liste des colonnes a afficher e la configuration relative
        /// </summary>
        private byte[] xml;
        public virtual byte[] Xml
        {
            get { return xml; }
            set { xml = value; }
        }
        public virtual Utilisateur Utilisateur
        {
            get
            {
                // When no user was assigned, the getter returns null without making a lookup.
                Utilisateur retour = null;
                if (this.utilisateur != null)
                {
                    NHibernateHelper<Utilisateur> nhh = new NHibernateHelper<Utilisateur>();
                    retour = nhh.getInstance(this.utilisateur.Id, "simecommundao");
                }
                return retour;
            }
            set { this.utilisateur = value; }
        }
        public override int Icon
        {
            get { return (int)TypeIconEnum.inconnu; }
        }
        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// This reads Utilisateur, so each access makes a user lookup and then takes NomPrenom from
        /// the result.
        /// </summary>
        public virtual string UtilisateurString { get { return Utilisateur.NomPrenom; } }

        #region IComparable Membres

        public virtual int CompareTo(object obj)
        {
            // The argument must be a Perso. Any other type makes the cast throw
            // InvalidCastException, and a null argument throws when Id is read.
            Perso arg = (Perso)obj;
            return this.Id.CompareTo(arg.Id);
        }

        #endregion

        public override bool Equals(object obj)
        {
            Perso arg = obj as Perso;
            if (arg == null)
                return false;
            else
                return this.Id.Equals(arg.Id);
        }

        public override int GetHashCode()
        {
            // This uses the same type-name-plus-Id scheme as the other business classes, so a
            // Perso and a Pharmacie with the same Id hash differently.
            return "PERSO".GetHashCode() + this.Id;
        }
    }
}

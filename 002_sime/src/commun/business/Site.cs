/*
 * Describes a site as a DRAVEREXBusiness object: Id, names, database identifiers, three address
 * lines and links to a Unite and an Espece. Equality and hashing use the Id only. The Unite and
 * Espece getters do not return the stored references. Each read asks NHibernateHelper to fetch the
 * entity from simecommundao by the stored object's Id, so these getters query on every call.
 * EspeceLibelle, by contrast, reads the stored field directly.
 */
using System;
using draverex;

namespace sime.commun.business
{
    public class Site : DRAVEREXBusiness
    {
        public const string TEST = "TEST";
        public const string GEEL = "GEEL";
        public const string SIVOL = "SIVOL";
        public const string GEEDOC = "GEEDOC";
        public const string MARGAUB = "MARGAUB";
        public const string MARGAUP = "MARGAUP";
        public const string ALADIN = "ALADIN";
        public const string POISSON = "POISSON";
        public const string PORSTA = "PORSTA";
        public const string EQUIN = "CSV_EQUINS";
        public const string ASTER = "ASTER";
        public const string ZENVERIA = "ZENVERIA";
        public const string HOPITAL = "HOPITAL";

        /// <summary>
        /// These hold whatever the setters were given; the getters use them only for their Id.
        /// </summary>
        Unite unite;
        Espece espece;
        private int id;
        private String nom;
        private String nomBD;
        private String identifiantBD;
        private String adresse1;
        private String adresse2;
        private String adresse3;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual String Nom
        {
            get { return nom; }
            set { nom = value; }
        }
        public virtual String NomBD
        {
            get { return nomBD; }
            set { nomBD = value; }
        }
        public virtual String IdentifiantBD
        {
            get { return identifiantBD; }
            set { identifiantBD = value; }
        }
        public virtual String Adresse1
        {
            get { return adresse1; }
            set { adresse1 = value; }
        }
        public virtual String Adresse2
        {
            get { return adresse2; }
            set { adresse2 = value; }
        }
        public virtual String Adresse3
        {
            get { return adresse3; }
            set { adresse3 = value; }
        }

        public virtual Unite Unite
        {
            get {
                // Stays null when no Unite was assigned, so no lookup is made.
                Unite unite = null;
                if (this.unite != null)
                {
                    NHibernateHelper<Unite> mgr = new NHibernateHelper<Unite>();
                    // A new helper is created on each read. The result is whatever getInstance
                    // returns for that Id, not this.unite itself.
                    unite = mgr.getInstance(this.unite.Id, "simecommundao");
                }
                return unite;
            }
            set { unite = value; }
        }
        public virtual Espece Espece
        {
            get
            {
                Espece espece = null;
                if (this.espece != null)
                {
                    NHibernateHelper<Espece> mgr = new NHibernateHelper<Espece>();
                    // Same pattern as Unite: the stored Espece's Id is looked up again on each
                    // read.
                    espece = mgr.getInstance(this.espece.Id, "simecommundao");
                }
                return espece;
            }
            set { espece = value; }
        }

        public override string ToString()
        {
            return Nom;
        }

        public override int Icon
        {
            get
            {
                // The icon value for site objects comes from FamilleObjet and overrides the base
                // class's member.
                return (int)FamilleObjet.FAMILLE_SITE;
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as Site;
            if (other == null) return false;
            // Two unsaved sites with Id 0 count as equal.
            return Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            // Adds Id to a fixed string hash. The int sum wraps on overflow in the default
            // unchecked context, and equal Ids give equal hashes.
            return "SITE".GetHashCode() + Id;
        }

        public virtual String EspeceLibelle
        {
            get
            {
                String libelle="";
                try
                {
                    // Uses the field rather than the Espece getter, so no lookup occurs.
                    // Espece.ToString returns Nom, which may be null.
                    libelle = this.espece.ToString();
                }
                catch(Exception){}
                return libelle;
            }
        }
    }
}

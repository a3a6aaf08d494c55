/*
 * A pharmacy entity holding an Id, a type code, a name, a Site and a responsible Utilisateur. Site
 * and Responsable keep only the assigned reference and fetch the full object by its Id on each
 * read. PharmacieType converts between the stored code string and a PharmacieType object through
 * PharmacieTypeDAO, and the Type code also picks the icon. Libelle joins the site name and the
 * pharmacy name for display. Identity rests on Id alone.
 */
using System;
using sime.commun.business;
using draverex;
using sime.sanitaire.dao;

namespace sime.sanitaire.business
{
    public class Pharmacie : DRAVEREXBusiness
    {
        private Site site;
        private Utilisateur responsable;
        private int id;
        private string type;
        private string nom;

        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }
        public virtual string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
        public virtual string Nom
        {
            get { return this.nom; }
            set { this.nom = value; }
        }
        public virtual Site Site
        {
            get
            {
                // If no site was assigned this returns null. Otherwise it returns the result of a
                // new lookup, not the stored instance.
                Site retour = null;
                if (this.site != null)
                {
                    NHibernateHelper<Site> nhh = new NHibernateHelper<Site>();
                    retour = nhh.getInstance(this.site.Id, "simecommundao");
                }
                return retour;
            }
            set { this.site = value; }
        }


        public virtual Utilisateur Responsable
        {
            get
            {
                Utilisateur retour = null;
                if (this.responsable != null)
                {
                    NHibernateHelper<Utilisateur> nhh = new NHibernateHelper<Utilisateur>();
                    retour = nhh.getInstance(this.responsable.Id, "simecommundao");
                }
                return retour;
            }
            set { this.responsable = value; }
        }
        public override string ToString()
        {
            return Nom;
        }

        public virtual PharmacieType PharmacieType
        {
            get
            {
                // Each read asks the DAO to resolve the current Type code. Only the code is
                // stored, never the object.
                return PharmacieTypeDAO.getPharmacieTypeByCode(Type);
            }
            set
            {
                // Setting the object keeps only its Code, so reading the property back goes
                // through the DAO lookup again.
                Type = value.Code;
            }
        }

        public override int Icon
        {
            get
            {
                // The comparison is exact and case-sensitive: only "E" gives the red syringe icon,
                // and any other code, including "e", gives the pharmacy icon.
                if (Type.Equals("E"))
                {
                    return (int)TypeIconEnum.personne_seringue_rouge;
                }
                else
                {
                    return (int)TypeIconEnum.pharmacie;
                }
            }
        }

        public override bool Equals(object obj)
        {
            Pharmacie arg = obj as Pharmacie;
            if (arg == null)
                return false;
            else
                return this.Id.Equals(arg.Id);
        }

        public override int GetHashCode()
        {
            return "PHARMACIE".GetHashCode() + this.Id;
        }

        /// <summary>
        /// Renvoie le libelle pour l'interface utilisateur
        /// </summary>
        public virtual string Libelle
        {
            get
            {
                // This triggers a Site lookup each time. For a site named "A" and a pharmacy named
                // "B" it returns "A : B".
                return Site.Nom + " : " + Nom;
            }
        }

        /// <summary>
        /// Renvoie self
        /// </summary>
        public virtual Pharmacie Self
        {
            get
            {
                // This exposes the instance itself as a property value.
                return this;
            }
        }
    }
}

/*
 * Usr links a Utilisateur to a Site and a Role for a period running from DateDebut to DateFin. The
 * three reference getters don't hand back the stored objects. On every read they ask
 * NHibernateHelper, under "simecommundao", for the instance matching the stored object's Id, so a
 * setter only needs an object with the right Id. ActifON derives an active flag from DateFin
 * alone, and Icon uses it to choose the enabled or disabled user icon. Equality rests on Id, with
 * reference identity used while both Ids are 0.
 */
using draverex;
using System;
using sime.commun.helper;
using Spring.Transaction.Interceptor;
using Spring.Context.Support;

namespace sime.commun.business
{
    public class Usr : DRAVEREXBusiness
    {
        private int id;
        private Site site;
        private Utilisateur user;
        private Role role;
        private DateTime dateDebut;
        private DateTime dateFin;
        private string actif;

        public virtual int Id { get => id; set => id = value; }
        public virtual DateTime DateDebut { get => dateDebut; set => dateDebut = value; }
        public virtual DateTime DateFin { get => dateFin;  set => dateFin = value; }
        public virtual string Actif { get => actif; set => actif = value; }
        public virtual Site Site { get {
                // Each read creates a new helper and looks the site up again by Id. A null field
                // returns null without any lookup.
                Site site = null; if (this.site != null) { NHibernateHelper<Site> helper = new NHibernateHelper<Site>(); site = helper.getInstance(this.site.Id, "simecommundao"); }
                return site;
            } 
            set => this.site = value;
        }
        public virtual Utilisateur Utilisateur {
            get
            {
                Utilisateur user = null; if (this.user != null) { NHibernateHelper<Utilisateur> helper = new NHibernateHelper<Utilisateur>(); user = helper.getInstance(this.user.Id, "simecommundao"); }
                return user;
            }
            set => this.user = value;
        }
        public virtual Role Role
        {
            get
            {
                Role role = null; if (this.role!=null) { NHibernateHelper<Role> helper = new NHibernateHelper<Role>(); role = helper.getInstance(this.role.Id, "simecommundao"); }
                return role;
            }
            set => this.role = value;
        }
        public override int Icon {
            get {
                int valeur = (int)Icons.USER2;  if (ActifON == 0) valeur = (int)Icons.USER2_DIS;
                
                return valeur;
            }
        }
        public virtual int ActifON {
            get
            {
                int actif = 1;
                // new DateTime(1, 1, 1) is the default DateTime value and is treated as no end
                // date, which leaves the link active.
                if (!DateFin.Equals(new DateTime(1, 1, 1)))
                {
                    // An end date of today or earlier deactivates the link: DateFin at today's
                    // midnight gives 0, while DateFin tomorrow gives 1.
                    if (DateFin.CompareTo(DateTime.Today) <= 0)
                    {
                        actif = 0;
                    }
                }
                return actif;
            }
        }
        public virtual string DateDebutString
        {
            get
            {
                return Utilitaire.AFFICHE_DATE(DateDebut);
            }
        }
        public virtual string DateFinString
        {
            get
            {
                return Utilitaire.AFFICHE_DATE(DateFin);
            }
        }
        public override bool Equals(object obj)
        {

            Usr p = obj as Usr;

            if (p == null)
                return false;
            else if (this.Id == 0 && p.Id == 0)
            {
                // Two objects with Id 0 are equal only when they are the same reference, so
                // separate unsaved links stay distinct in sets.
                return this == p;
            }
            else
            {
                return Id.Equals(p.Id);
            }
        }

        public override int GetHashCode()
        {

            int result = "USR".GetHashCode() + this.Id;

            return result;
        }
    }
}

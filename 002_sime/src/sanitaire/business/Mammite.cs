/*
 * A mastitis case record that keeps a set of integer observation fields (general state, udder
 * state, milk aspect, aggravation), a temperature, a stage string, two free-text observations and
 * a linked Evenement. Each field is a plain get/set pair with no checks between them. Reading
 * Evenement does not return the stored object directly: when it carries a non-zero Id, the getter
 * fetches that event again through NHibernateHelper on every read. Identity rests only on Id,
 * which drives both Equals and GetHashCode, so two records with the same Id are treated as one in
 * hashed collections.
 */
using System;
using draverex;

namespace sime.sanitaire.business
{
    public class Mammite : DRAVEREXBusiness
    {
        private int id;
        /// <summary>
        /// All members are virtual, so subclasses such as proxies can override them. Id is the only
        /// value that Equals and GetHashCode read.
        /// </summary>
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string stade;
        public virtual string StadeMammaire
        {
            get { return stade; }
            set { stade = value; }
        }

        private int etatGeneralNormal;
        public virtual int EtatGeneralNormal
        {
            get { return etatGeneralNormal; }
            set { etatGeneralNormal = value; }
        }

        private int etatGeneralChuteAppetit;
        public virtual int EtatGeneralChuteAppetit
        {
            get { return etatGeneralChuteAppetit; }
            set { etatGeneralChuteAppetit = value; }
        }

        private int etatGeneralAnimalAbattu;
        public virtual int EtatGeneralAnimalAbattu
        {
            get { return etatGeneralAnimalAbattu; }
            set { etatGeneralAnimalAbattu = value; }
        }

        /// <summary>
        /// This is the only floating-point measurement. The other etat, aspect and aggravation
        /// values are ints.
        /// </summary>
        private float etatGeneralTemperature;
        public virtual float EtatGeneralTemperature
        {
            get { return etatGeneralTemperature; }
            set { etatGeneralTemperature = value; }
        }

        /// <summary>
        /// Nothing in this class makes the sibling flags exclusive. For example, EtatMamelleNormal
        /// and EtatMamelleEnflee can both be set to 1 at the same time.
        /// </summary>
        private int etatMamelleNormal;
        public virtual int EtatMamelleNormal
        {
            get { return etatMamelleNormal; }
            set { etatMamelleNormal = value; }
        }

        private int etatMamelleEnflee;
        public virtual int EtatMamelleEnflee
        {
            get { return etatMamelleEnflee; }
            set { etatMamelleEnflee = value; }
        }

        private int etatMamelleChaude;
        public virtual int EtatMamelleChaude
        {
            get { return etatMamelleChaude; }
            set { etatMamelleChaude = value; }
        }

        private int etatMamelleDure;
        public virtual int EtatMamelleDure
        {
            get { return etatMamelleDure; }
            set { etatMamelleDure = value; }
        }

        private int aspectLaitNormal;
        public virtual int AspectLaitNormal
        {
            get { return aspectLaitNormal; }
            set { aspectLaitNormal = value; }
        }

        private int aspectLaitGrumeaux;
        public virtual int AspectLaitGrumeaux
        {
            get { return aspectLaitGrumeaux; }
            set { aspectLaitGrumeaux = value; }
        }

        private int aspectLaitAutre;
        public virtual int AspectLaitAutre
        {
            get { return aspectLaitAutre; }
            set { aspectLaitAutre = value; }
        }

        private int aspectLaitReponseImpossible;
        public virtual int AspectLaitReponseImpossible
        {
            get { return aspectLaitReponseImpossible; }
            set { aspectLaitReponseImpossible = value; }
        }

        private Evenement evenement;
        public virtual Evenement Evenement
        {
            get {
                // The stored reference is the fallback. A null event, or one whose Id is 0, is
                // returned exactly as it was assigned.
                Evenement evt = evenement;
                // An event with Id 0 counts as not yet persisted and is not looked up. For
                // example, an event with Id 12 is fetched again by 12, while an event with Id 0 is
                // returned unchanged.
                if (this.evenement != null && this.evenement.Id != 0)
                {
                    // A new helper is built and a new lookup is made on every read, so repeated
                    // reads cost one getInstance call each. Changes made to the returned object
                    // are not written back into the field.
                    NHibernateHelper<Evenement> nhh = new NHibernateHelper<Evenement>();
                    evt = nhh.getInstance(this.evenement.Id, "casamedao");
                }
                return evt; 
            }
            set { evenement = value; }
        }

        private int aggravationNon;
        public virtual int AggravationNon
        {
            get { return aggravationNon; }
            set { aggravationNon = value; }
        }

        private int aggravationEtatGeneral;
        public virtual int AggravationEtatGeneral
        {
            get { return aggravationEtatGeneral; }
            set { aggravationEtatGeneral = value; }
        }

        private int aggravationEtatMamelle;
        public virtual int AggravationEtatMamelle
        {
            get { return aggravationEtatMamelle; }
            set { aggravationEtatMamelle = value; }
        }

        private int aggravationAspectLait;
        public virtual int AggravationAspectLait
        {
            get { return aggravationAspectLait; }
            set { aggravationAspectLait = value; }
        }

        private string observation1;
        public virtual string Observation1
        {
            get { return observation1; }
            set { observation1 = value; }
        }

        private string observation2;
        public virtual string Observation2
        {
            get { return observation2; }
            set { observation2 = value; }
        }
  
        public override int Icon
        {
            get
            {
                // The icon is fixed for every instance and does not depend on any field.
                return (int)TypeIconEnum.mammite;
            }
        }
        public override string ToString()
        {
            // The record gives no text of its own, so it shows as an empty string wherever
            // ToString is used for display.
            return "";
        }

        public override bool Equals(object obj)
        {
            // A null argument or one of another type gives false. Otherwise only Id is compared,
            // so two unsaved records that both have Id 0 are equal.
            Mammite arg = obj as Mammite;
            if (arg == null)
                return false;
            else
                return this.Id.Equals(arg.Id);
        }

        public override int GetHashCode()
        {
            // The type name's hash is added to Id, so records of different classes with the same
            // Id get different hashes. Addition wraps around on overflow in the default unchecked
            // context. String hashes are not guaranteed to be the same across processes, so this
            // value should not be stored.
            return "MAMMITE".GetHashCode() + this.Id;
        }
    }
}

/*
 * Defines the persisted record of one feed supply: which Aliment and Site it concerns, its
 * manufacture, delivery, first-use and expiry dates, a free comment, and a set of
 * NumeroApprovisionnement entries. Two instances count as equal when they share the same Aliment,
 * Site and DateLivraison, and GetHashCode mixes exactly those three values, so the two agree. The
 * static constructor fills the CHAMP_* strings once from lambda expressions on the matching
 * properties. A new instance starts with an empty Numeros set, while ToString expects Aliment and
 * Site to be set.
 */
using System;
using System.Collections.Generic;
using sime.commun;
using sime.commun.helper;
using sime.alimentation.business.aliment;
using sime.alimentation.business.numerotation;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using System.Linq.Expressions;

namespace sime.alimentation.business.approvisionnement {
    /// <summary>
    /// Représentation d'un approvisionnement en aliment
    /// </summary>  
    public class Approvisionnement : DRAVEREXBusinessBD
    {
        /// <summary>
        /// These static fields are not readonly; the static constructor assigns them before any
        /// instance is created or any of them is read.
        /// </summary>
        public static string CHAMP_ALIMENT;
        public static string CHAMP_SITE;
        public static string CHAMP_DATE_FABRICATION;
        public static string CHAMP_DATE_LIVRAISON;
        public static string CHAMP_DATE_DEBUT_UTILISATION;
        public static string CHAMP_DATE_PEREMPTION;
        public static string CHAMP_COMMENTAIRE;

        // ********************** ATTRIBUTS ***************************
        private Aliment aliment;
        private Site_Alimentation site;
        private DateTime dateFabrication;
        private DateTime dateLivraison;
        private DateTime dateDebutUtilisation;
        private DateTime datePeremption;
        private String commentaire;
        /// <summary>
        /// Holds an empty HashSet after construction, but the Numeros setter may replace it with
        /// another set or with null.
        /// </summary>
        private ISet<NumeroApprovisionnement> numeros;

        //*********************** PROPRIETES ***************************

        public override int Icon { get { return 0; } }

        /// <summary>
        /// Aliment concerné par l'approvisionnement
        /// </summary>
        public virtual Aliment Aliment
        {
            get { return aliment; }
            set { aliment = value; }
        }

        /// <summary>
        /// Site concerné par l'approvisionnement
        /// </summary>
        public virtual Site_Alimentation Site
        {
            get { return site; }
            set { site = value; }
        }

        /// <summary>
        /// Date de fabrication de l'aliment
        /// </summary>
        public virtual DateTime DateFabrication
        {
            get { return dateFabrication; }
            set { dateFabrication = value; }
        }

        /// <summary>
        /// Date de l'approvisionnement
        /// </summary>
        public virtual DateTime DateLivraison
        {
            get { return dateLivraison; }
            set { dateLivraison = value; }
        }

        /// <summary>
        /// Date de début de l'utilisation de l'aliment
        /// </summary>
        public virtual DateTime DateDebutUtilisation
        {
            get { return dateDebutUtilisation; }
            set { dateDebutUtilisation = value; }
        }

        /// <summary>
        /// Date de péremption de l'aliment
        /// </summary>
        public virtual DateTime DatePeremption
        {
            get { return datePeremption; }
            set { datePeremption = value; }
        }

        /// <summary>
        /// Commentaire sur l'approvisionnement
        /// </summary>
        public virtual String Commentaire
        {
            get { return commentaire; }
            set { commentaire = value; }
        }

        /// <summary>
        /// Membership follows NumeroApprovisionnement's own Equals and GetHashCode, so an entry
        /// equal to one already held is not added twice.
        /// </summary>
        public virtual ISet<NumeroApprovisionnement> Numeros
        {
            get { return numeros; }
            set { numeros = value; }
        }

        //*********************** CONTRUCTEURS ***************************
        public Approvisionnement()
        {
            // Creating the set here lets callers add numbers straight away without a null check.
            this.Numeros = new HashSet<NumeroApprovisionnement>();
        }

        //*********************** Méthodes ***************************

        public override bool Equals(object obj)
        {
            // The as cast yields null both for a null argument and for an object of another type,
            // so either case makes Equals return false.
            Approvisionnement equal = obj as Approvisionnement;

            // Id, the other dates, Commentaire and Numeros play no part, so two records that
            // differ only there are equal; object.Equals also treats two null Aliment or Site
            // values as equal.
            return (!object.ReferenceEquals(null, equal)
                        && object.Equals(this.Aliment, equal.Aliment)
                        && object.Equals(this.Site, equal.Site)
                        && object.Equals(this.DateLivraison, equal.DateLivraison));
        }

        /// <summary>
        /// The hash is built from the same three values as Equals, so equal instances always
        /// produce the same hash; the multiplications overflow and wrap silently in the default
        /// unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;

            // A null Aliment or Site contributes 0, matching Equals, which treats two nulls as
            // equal.
            hash = hash * 16777619 ^ (object.ReferenceEquals(null, this.Aliment) ? 0 : this.Aliment.GetHashCode());
            hash = hash * 16777619 ^ (object.ReferenceEquals(null, this.Site) ? 0 : this.Site.GetHashCode());
            // DateLivraison is a DateTime value, so after boxing the null test never matches and
            // the date's own hash is always mixed in.
            hash = hash * 16777619 ^ (object.ReferenceEquals(null, this.DateLivraison) ? 0 : this.DateLivraison.GetHashCode());

            return hash;
        }

        public override string ToString()
        {
            // Reads Aliment.Nom and Site.Nom directly, so calling ToString on a record without an
            // Aliment or Site throws a NullReferenceException.
            string str = "[APPROVISIONNEMENT]";
            str += " id : " + this.Id;
            str += ", aliment : " + this.Aliment.Nom;
            str += ", site : " + this.Site.Nom;
            str += ", date livraison : " + this.DateLivraison.ToString();

            return str;
        }

        /// <summary>
        /// Runs once per application domain, before the first instance is created or any static
        /// field is read.
        /// </summary>
        static Approvisionnement()
        {
            CHAMP_ALIMENT = Utilitaire.GetPropertyName<Approvisionnement, Aliment>(a => a.Aliment);
            CHAMP_SITE = Utilitaire.GetPropertyName<Approvisionnement, Site_Alimentation>(a => a.Site);
            CHAMP_DATE_FABRICATION = Utilitaire.GetPropertyName<Approvisionnement, DateTime>(a => a.DateFabrication);
            CHAMP_DATE_LIVRAISON = Utilitaire.GetPropertyName<Approvisionnement, DateTime>(a => a.DateLivraison);
            CHAMP_DATE_DEBUT_UTILISATION = Utilitaire.GetPropertyName<Approvisionnement, DateTime>(a => a.DateDebutUtilisation);
            CHAMP_DATE_PEREMPTION = Utilitaire.GetPropertyName<Approvisionnement, DateTime>(a => a.DatePeremption);
            CHAMP_COMMENTAIRE = Utilitaire.GetPropertyName<Approvisionnement, String>(a => a.Commentaire);
        }
    }
}

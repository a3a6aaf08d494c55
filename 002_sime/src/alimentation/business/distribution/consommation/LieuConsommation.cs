/*
 * Represents a place where feed is made available, tied to a Site_Alimentation, a name and an
 * optional TypeDistribution, and owning sets of consumptions, offer sessions and offers. The
 * constructor starts the three sets empty. Equals and GetHashCode use only Site and Nom, so
 * hash-based collections keep one place per site and name pair. GetLibelle groups a set of places
 * by site, then by distribution type, and builds one display label from the ToString values of
 * sites and places.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun.helper;

namespace sime.alimentation.business.distribution.consommation
{
    /// <summary>
    /// Lieu pour lequel l'aliment est mis à disposition.
    /// </summary>
    public class LieuConsommation : DRAVEREXBusinessBD
    {
        #region CHAMPS

        /// <summary>
        /// Champ : Site.
        /// </summary>
        public static string CHAMP_SITE = Utilitaire.GetPropertyName<LieuConsommation, Site_Alimentation>(l => l.Site);
        /// <summary>
        /// Champ : Nom.
        /// </summary>
        public static string CHAMP_NOM = Utilitaire.GetPropertyName<LieuConsommation, string>(l => l.Nom);
        /// <summary>
        /// Champ : TypeDistribution.
        /// </summary>
        public static string CHAMP_TYPE_DISTRIBUTION = Utilitaire.GetPropertyName<LieuConsommation, TypeDistribution>(s => s.TypeDistribution);
        /// <summary>
        /// Champ : Commentaire.
        /// </summary>
        public static string CHAMP_COMMENTAIRE = Utilitaire.GetPropertyName<LieuConsommation, string>(l => l.Commentaire);
        /// <summary>
        /// Champ : Consommations.
        /// </summary>
        public static string CHAMP_CONSOMMATIONS = Utilitaire.GetPropertyName<LieuConsommation, ISet<Consommation>>(l => l.Consommations);
        /// <summary>
        /// Champ : SessionsOfferts.
        /// </summary>
        public static string CHAMP_SESSIONS_OFFERTS = Utilitaire.GetPropertyName<LieuConsommation, ISet<sime.alimentation.business.distribution.session.SessionOfferts>>(l => l.SessionsOfferts);
        /// <summary>
        /// Champ : Offerts.
        /// </summary>
        public static string CHAMP_OFFERTS = Utilitaire.GetPropertyName<LieuConsommation, ISet<sime.alimentation.business.distribution.offertRefus.Offert>>(l => l.Offerts);

        #endregion
        #region ATTRIBUTS

        /// <summary>
        /// Together with nom, the only field used by Equals and GetHashCode.
        /// </summary>
        private sime.commun_alimentation.business.Site_Alimentation site;
        private string nom;
        private TypeDistribution typeDistribution;
        private string commentaire;
        /// <summary>
        /// Membership in this set uses Consommation.Equals, which compares Ration, DateDebut and
        /// the base entity.
        /// </summary>
        private ISet<Consommation> consommations;
        private ISet<sime.alimentation.business.distribution.session.SessionOfferts> sessionsOfferts;
        private ISet<sime.alimentation.business.distribution.offertRefus.Offert> offerts;

        #endregion
        #region ACCESSEURS

        /// <summary>
        /// Accesseur sur l'icon pour DataTreeView.
        /// </summary>
        public override int Icon { get { return 0; } }

        /// <summary>
        /// Site.
        /// </summary>
        public virtual Site_Alimentation Site { get => site; set => site = value; }
        /// <summary>
        /// Nom.
        /// </summary>
        public virtual string Nom { get => nom; set => nom = value; }
        /// <summary>
        /// Type de distribution.
        /// </summary>
        public virtual TypeDistribution TypeDistribution { get => typeDistribution; set => typeDistribution = value; }
        /// <summary>
        /// Commentaire.
        /// </summary>
        public virtual string Commentaire { get => commentaire; set => commentaire = value; }
        /// <summary>
        /// Consommations.
        /// </summary>
        public virtual ISet<Consommation> Consommations { get => consommations; set => consommations = value; }
        /// <summary>
        /// SessionsOfferts.
        /// </summary>
        public virtual ISet<sime.alimentation.business.distribution.session.SessionOfferts> SessionsOfferts { get => sessionsOfferts; set => sessionsOfferts = value; }
        /// <summary>
        /// Offerts.
        /// </summary>
        public virtual ISet<sime.alimentation.business.distribution.offertRefus.Offert> Offerts { get => offerts; set => offerts = value; }

        #endregion
        #region CONSTRUCTEURS

        /// <summary>
        /// Constructeur.
        /// </summary>
        public LieuConsommation() : base()
        {
            // Starting the sets empty lets callers Add without a null check; the public setters
            // can still replace them, including with null.
            Consommations = new HashSet<Consommation>();
            SessionsOfferts = new HashSet<sime.alimentation.business.distribution.session.SessionOfferts>();
            Offerts = new HashSet<sime.alimentation.business.distribution.offertRefus.Offert>();
        }

        #endregion
        #region METHODES

        /// <summary>
        /// Builds "site : dispositif : place, place - ..." text, e.g. places A and B on S1 under
        /// dispositif "Auge" plus C on S2 with a blank dispositif label give "S1 : Auge : A, B - S2
        /// : C". An empty set returns "", a null set throws, and each place needs a non-null Site
        /// because it is used as a dictionary key.
        /// </summary>
        public static string GetLibelle(ISet<LieuConsommation> lieuxConsommation)
        {
            IDictionary<Site_Alimentation, IDictionary<TypeDistribution, ISet<LieuConsommation>>> unsort = new Dictionary<Site_Alimentation, IDictionary<TypeDistribution, ISet<LieuConsommation>>>();
            foreach(LieuConsommation lieuConsommation in lieuxConsommation)
            {
                LieuConsommation l = lieuConsommation;
                if(!unsort.ContainsKey(l.Site))
                {
                    unsort.Add(l.Site, new Dictionary<TypeDistribution, ISet<LieuConsommation>>());
                }
                // Places without a type are grouped under a fresh TypeDistribution key; whether
                // several such keys merge depends on TypeDistribution's own equality.
                TypeDistribution typeDistribution = (l.TypeDistribution == null ? new TypeDistribution() : l.TypeDistribution);
                if(!unsort[l.Site].ContainsKey(typeDistribution))
                {
                    unsort[l.Site].Add(typeDistribution, new HashSet<LieuConsommation>());
                }
                // HashSet uses Equals below, so two places with the same Site and Nom appear only
                // once in the label.
                unsort[l.Site][typeDistribution].Add(l);
            }
            // The site name is written as a prefix only when the places span more than one site.
            bool surSite = unsort.Count > 1;
            string libelle = "";
            string strSite = "";
            // Sorting sites by their text, then dispositifs by LibelleDispositif, then places by
            // name makes the label independent of the input set's iteration order.
            foreach (var entry1 in unsort.OrderBy(kvp => kvp.Key.ToString()))
            {
                Site_Alimentation site = entry1.Key;
                if(surSite)
                {
                    libelle += strSite + site.ToString() + " : ";
                }
                string strTypeDistribution = "";
                foreach(var entry2 in entry1.Value.OrderBy(kvp => kvp.Key.LibelleDispositif))
                {
                    TypeDistribution typeDistribution = entry2.Key;
                    // A blank dispositif label adds no prefix, and no " - " separator either, so
                    // its places follow the previous text directly.
                    if(!string.IsNullOrWhiteSpace(typeDistribution.LibelleDispositif))
                    {
                        libelle += strTypeDistribution + typeDistribution.LibelleDispositif + " : ";
                    }
                    string strLieuConsommation = "";
                    foreach(LieuConsommation lieuConsommation in entry2.Value.OrderBy(l => l.ToString()))
                    {
                        LieuConsommation l = lieuConsommation;
                        libelle += strLieuConsommation + l.ToString();
                        // Separators start empty and are set after the first item, so each one
                        // goes before every item except the first in its group.
                        strLieuConsommation = ", ";
                    }
                    strTypeDistribution = " - ";
                }
                strSite = " - ";
            }
            return libelle;
        }

        /// <summary>
        /// Only Site and Nom count; type, comment and the related sets are ignored, matching
        /// GetHashCode so equal places hash alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            LieuConsommation value = obj as LieuConsommation;
            return !ReferenceEquals(null, value)
                && Equals(Site, value.Site)
                && Equals(Nom, value.Nom);
        }

        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            // Multiply-then-xor mixing; a null Site or Nom contributes 0, and overflow wraps in
            // C#'s default unchecked context.
            hash = (hash * 16777619) ^ (ReferenceEquals(null, Site) ? 0 : Site.GetHashCode());
            hash = (hash * 16777619) ^ (ReferenceEquals(null, Nom) ? 0 : Nom.GetHashCode());
            return hash;
        }

        public override string ToString()
        {
            // GetLibelle uses this value both for sorting and for the label text; a null Nom adds
            // nothing to the label.
            return Nom;
        }
        #endregion
    }
}

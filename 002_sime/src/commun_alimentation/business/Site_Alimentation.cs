using NHibernate;
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.business.animal;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using System;

namespace sime.commun_alimentation.business
{

    /// <summary>
    /// Classe représentant un site d'élevage présent dans la base de donnée de SIME
    /// </summary>
    public class Site_Alimentation : DRAVEREXBusinessBD
    {
        /// <summary>
        /// EQUIN's value is "CSV_EQUINS", not the constant's name. Compare against the value.
        /// </summary>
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

        public static string CHAMP_NOM = Utilitaire.GetPropertyName<Site_Alimentation, String>(s => s.Nom);
        public static string CHAMP_CODE = Utilitaire.GetPropertyName<Site_Alimentation, string>(s => s.Code);
        public static string CHAMP_NOM_BD = Utilitaire.GetPropertyName<Site_Alimentation, string>(s => s.NomBD);
        public static string CHAMP_IDENTIFIANT_BD = Utilitaire.GetPropertyName<Site_Alimentation, string>(s => s.IdentifiantBD);
        public static string CHAMP_UNITE = Utilitaire.GetPropertyName<Site_Alimentation, Unite_Alimentation>(s => s.Unite);
        public static string CHAMP_ESPECE = Utilitaire.GetPropertyName<Site_Alimentation, Espece_Alimentation>(s => s.Espece);
        public static string CHAMP_LABEL_COMPLET = Utilitaire.GetPropertyName<Site_Alimentation, string>(s => s.LabelComplet);
        /// <summary>
        /// Keyed by the site code constants. A duplicate key throws when the type initializes, and
        /// indexing with a code not listed here throws KeyNotFoundException.
        /// </summary>
        public static IDictionary<string, IDictionary<TypeEntiteAnimal, string>> MAP_BD_TYPES_LOTS = new Dictionary<string, IDictionary<TypeEntiteAnimal, string>>
        {
            {ALADIN, AnimalAladin.MAP_TYPE_LOT_CHAMP},
            {EQUIN, AnimalEquin.MAP_TYPE_LOT_CHAMP},
            {GEEDOC, AnimalGeedoc.MAP_TYPE_LOT_CHAMP},
            {GEEL, AnimalGeel.MAP_TYPE_LOT_CHAMP},
            {MARGAUB, AnimalBovin.MAP_TYPE_LOT_CHAMP},
            {MARGAUP, AnimalPorcin.MAP_TYPE_LOT_CHAMP},
            {POISSON, AnimalPoisson.MAP_TYPE_LOT_CHAMP},
            {PORSTA, AnimalPorsta.MAP_TYPE_LOT_CHAMP},
            {SIVOL, AnimalSivol.MAP_TYPE_LOT_CHAMP},
            {TEST, AnimalTest.MAP_TYPE_LOT_CHAMP}
        };

        #region Field
        private Unite_Alimentation unite;
        private Espece_Alimentation espece;
        private string nom;
        //Correspond au code dans la base de donnée
        private string code;
        //Correspond au nom du site dans la base de donnée
        private string nomBD;
        private string identifiantBD;

        #endregion

        #region IcnType
        public override int Icon
        {
            get
            {
                return 2;
            }
        }
        #endregion

        #region Properties
        public virtual string Nom
        {
            get { return nom; }
            set { this.nom = value; }
        }

        public virtual string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        public virtual String NomBD
        {
            get { return nomBD; }
            set { this.nomBD = value; }
        }

        public virtual String IdentifiantBD
        {
            get { return this.identifiantBD; }
            set { this.identifiantBD = value; }
        }

        public virtual Unite_Alimentation Unite
        {
            get
            {
                // An uninitialized NHibernate proxy is replaced by an instance fetched by its Id
                // through the "simecommundaoalimentation" helper. Reading the proxy's Id does not load it.
                if (!NHibernate.NHibernateUtil.IsInitialized(unite))
                    if (unite != null)
                    {
                        NHibernateHelper<Unite_Alimentation> uh = new NHibernateHelper<Unite_Alimentation>();
                        // The field keeps the fetched instance, so later reads skip the reload.
                        unite = uh.getInstance(unite.Id, "simecommundaoalimentation");
                    }
                return unite;
            }
            set { this.unite = value; }
        }

        public virtual Espece_Alimentation Espece
        {
            get
            {
                // Same reload rule as Unite, applied to the species reference.
                if (!NHibernate.NHibernateUtil.IsInitialized(espece))
                    if (espece != null)
                    {
                        NHibernateHelper<Espece_Alimentation> eh = new NHibernateHelper<Espece_Alimentation>();
                        espece = eh.getInstance(espece.Id, "simecommundaoalimentation");
                    }

                return espece;
            }
            set { this.espece = value; }
        }

        public virtual String LabelComplet
        {
            // Unit text, then " - ", then the site name. For example, unit "U1" and name "Site A"
            // give "U1 - Site A". Unite must not be null.
            get { return Unite.ToString() + " - " + ToString(); }
        }
        #endregion Properties

        #region Methods

        public static IEnumerable<Espece_Alimentation> GetEspeces(ISet<Site_Alimentation> sites)
        {
            // Distinct relies on Espece_Alimentation equality, so species are merged by Id, and
            // unsaved ones only by reference. Evaluation is deferred, so each Espece getter runs
            // when the result is enumerated.
            return sites.Select(s => s.Espece).Distinct();
        }

        #endregion Methods

        #region Convert to Common
        public virtual sime.commun.business.Site GetSiteCommun()
        {
            sime.commun.business.Site site = new sime.commun.business.Site();

            // Espece is optional and stays unset when null. Unite is required, since
            // GetUniteCommun is called on it without a check.
            if (Espece != null)
                site.Espece = Espece.GetEspeceCommun();
            site.Id = this.Id;
            site.IdentifiantBD = this.IdentifiantBD;
            site.Nom = this.Nom;
            site.NomBD = this.NomBD;
            site.Unite = this.Unite.GetUniteCommun();
            return site;
        }
        #endregion

        #region egalité et hashcode
        /// <summary>
        /// Redéfinition de l'opérateur d'égalité logique.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Si on ne redéfinit pas Equals(), deux référence vers le même objet ne seront pas Equals().
        /// </para>
        /// <para>
        /// Il faut aussi appliquer dans la mesure du possible des restriction d'unicité sur la bd concernant les attribut choisit ici.
        /// </para>
        /// </remarks>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality is by Id alone, so two unsaved sites (Id 0) compare equal.
            Site_Alimentation site = obj as Site_Alimentation;

            //référence null --> non eqals
            if (object.ReferenceEquals(null, site))
                return false;

            //égalité par valeur
            return object.Equals(this.Id, site.Id);
        }

        /// <summary>
        /// Redéfinition nécéssaire du hashCode() pour faire la cohérence avec Equals
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            // Id is an int, so the null branch never applies and the hash depends only on Id,
            // matching Equals. The multiplication wraps on overflow.
            hash = (hash * 16777619) ^ (object.ReferenceEquals(null, Id) ? 0 : Id.GetHashCode());
            return hash;
        }

        #endregion

        #region Displayable implementation

        /// <summary>
        /// Redéfinit l'affichage en texte de l'instance courante. Hors cette méthode est utilisé partout où il y a
        /// affichage graphique an nom des objets.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Used wherever a site is shown on screen. It returns null when Nom is unset.
            return this.Nom;
        }

        #endregion
    }
}

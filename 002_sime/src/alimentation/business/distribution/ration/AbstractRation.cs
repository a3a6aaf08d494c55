using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.alimentation.business.analyses;
using sime.commun_alimentation.business;
using sime.alimentation.business.aliment;
using sime.commun_alimentation.draverex;
using sime.commun.helper;
using sime.alimentation.business.distribution.session;
using sime.alimentation.business.distribution.consommation;

namespace sime.alimentation.business.distribution.ration
{
    /// <summary>
    /// Base for rations served at a feeding site. Subclasses add their own field-name constants and
    /// identity rules; this class holds the site, feed, comment and the sets that hang off a
    /// ration.
    /// </summary>
    public abstract class AbstractRation : DRAVEREXBusinessBD
    {
        /// <summary>
        /// Property names captured in the static constructor. Queries and code that refer to fields
        /// by name read these, so renaming a property updates them instead of leaving a stale
        /// string.
        /// </summary>
        public static String CHAMP_SITE;
        public static String CHAMP_ALIMENT;
        public static String CHAMP_COMMENTAIRE;
        public static String CHAMP_CONSOMMATIONS_MAX;
        public static String CHAMP_CONSOMMATIONS;
        public static String CHAMP_ECHANTILLONS_CONSOMMATIONS;
        public static String CHAMP_SESSIONS_OFFERTS;

        private Site_Alimentation siteAlimentation;
        private Aliment aliment;
        private String commentaire;
        private ISet<ConsommationMax> consommationsMax;
        private ISet<sime.alimentation.business.distribution.consommation.Consommation> consommations;
        private ISet<Echantillon> echantillonsConsommations;
        private ISet<SessionOfferts> sessionsOfferts;

        /// <summary>
        /// Subclasses override this and return the same value.
        /// </summary>
        public override int Icon
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Obtient ou d√©finit le site.
        /// </summary>
        /// <value>Le site.</value>
        public virtual Site_Alimentation Site
        {
            get { return siteAlimentation; }
            set { this.siteAlimentation = value; }
        }

        /// <summary>
        /// Obtient ou d√©finit l'aliment.
        /// </summary>
        /// <value>L'aliment.</value>
        public virtual Aliment Aliment
        {
            get { return aliment; }
            set { this.aliment = value; }
        }

        /// <summary>
        /// Obtient ou d√©finit le commentaire.
        /// </summary>
        /// <value>Le commentaire.</value>
        public virtual String Commentaire
        {
            get { return commentaire; }
            set { this.commentaire = value; }
        }

        /// <summary>
        /// Obtient ou d√©finit les consommations maximum.
        /// </summary>
        /// <value>Les consommations maximum.</value>
        public virtual ISet<ConsommationMax> ConsommationsMax
        {
            get { return consommationsMax; }
            set { this.consommationsMax = value; }

        }

        /// <summary>
        /// Obtient ou d√©finit les consommations.
        /// </summary>
        /// <value>Les consommations.</value>
        public virtual ISet<sime.alimentation.business.distribution.consommation.Consommation> Consommations
        {
            get { return consommations; }
            set { this.consommations = value; }
        }

        /// <summary>
        /// Obtient ou d√©finit les √©chantillons consomm√©s.
        /// </summary>
        /// <value>Les √©chantillons consomm√©s.</value>
        public virtual ISet<Echantillon> EchantillonsConsommations
        {
            get { return echantillonsConsommations; }
            set { this.echantillonsConsommations = value; }         
        }

        /// <summary>
        /// Obtient ou d√©finit les sessions d'offerts.
        /// </summary>
        /// <value>Les sessions d'offerts.</value>
        public virtual ISet<SessionOfferts> SessionsOfferts
        {
            get { return sessionsOfferts; }
            set { this.sessionsOfferts = value; }    
        }

        /// <summary>
        /// The constructor with no arguments is what NHibernate uses when it loads a ration, so the
        /// collections start empty rather than null.
        /// </summary>
        public AbstractRation()
        {
            ConsommationsMax = new HashSet<ConsommationMax>();
            Consommations = new HashSet<sime.alimentation.business.distribution.consommation.Consommation>();
            EchantillonsConsommations = new HashSet<Echantillon>();
            SessionsOfferts = new HashSet<SessionOfferts>();

        }

        /// <summary>
        /// Chains to the constructor with no arguments first, so the sets exist before the site and
        /// feed are assigned.
        /// </summary>
        public AbstractRation(Site_Alimentation site, Aliment aliment) : this()
        {
            Site = site;
            Aliment = aliment;
        }

        /// <summary>
        /// Requires Aliment to be set. A ration built with the constructor with no arguments and
        /// never given a feed cannot be displayed.
        /// </summary>
        public override string ToString()
        {
            return Aliment.Nom;
        }
        /// <summary>
        /// Runs once, before any of these constants is first read. Each lambda names a property of
        /// this class, so the captured strings follow the member names.
        /// </summary>
        static AbstractRation()
        {
            CHAMP_SITE = Utilitaire.GetPropertyName<AbstractRation, Site_Alimentation>(r => r.Site);
            CHAMP_ALIMENT = Utilitaire.GetPropertyName<AbstractRation, Aliment>(r => r.Aliment);
            CHAMP_COMMENTAIRE = Utilitaire.GetPropertyName<AbstractRation, String>(r => r.Commentaire);
            CHAMP_CONSOMMATIONS_MAX = Utilitaire.GetPropertyName<AbstractRation, ISet<ConsommationMax>>(r => r.ConsommationsMax);
            CHAMP_CONSOMMATIONS = Utilitaire.GetPropertyName<AbstractRation, ISet<sime.alimentation.business.distribution.consommation.Consommation>>(r => r.Consommations);
            CHAMP_ECHANTILLONS_CONSOMMATIONS = Utilitaire.GetPropertyName<AbstractRation, ISet<Echantillon>>(r => r.EchantillonsConsommations);
            CHAMP_SESSIONS_OFFERTS = Utilitaire.GetPropertyName<AbstractRation, ISet<SessionOfferts>>(r => r.SessionsOfferts);
        } 
    }
}

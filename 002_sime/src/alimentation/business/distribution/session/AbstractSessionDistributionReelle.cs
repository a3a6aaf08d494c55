/*
 * Base for sessions tied to an AbstractRation. It keeps the ration, a NonSuivi flag and a set of
 * Echantillon, and leaves subclasses to supply ElementsDistribution and LibelleLieuxConsommation.
 * Building a session from a ration also copies the ration's site onto the session.
 */
using System.Collections.Generic;
using sime.commun.helper;
using sime.commun_alimentation;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao;
using sime.commun_alimentation.form;
using sime.commun_alimentation.draverex;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.form.analyses;
using sime.commun_alimentation.helper;
using sime.alimentation.business.analyses;
using NHibernate.Linq;
using sime.alimentation.business.distribution.regime;
using sime.alimentation.business.distribution.offertRefus;

namespace sime.alimentation.business.distribution.session
{
    public abstract class AbstractSessionDistributionReelle : AbstractSessionDistribution
    {
        public static string CHAMP_RATION = Utilitaire.GetPropertyName<AbstractSessionDistributionReelle, AbstractRation>(s => s.Ration);
        public static string CHAMP_NON_SUIVI = Utilitaire.GetPropertyName<AbstractSessionDistributionReelle, bool>(s => s.NonSuivi);
        public static string CHAMP_ECHANTILLONS = Utilitaire.GetPropertyName<AbstractSessionDistributionReelle, ISet<Echantillon>>(s => s.Echantillons); 
        
        protected AbstractSessionDistributionReelle()
        {
            // Both constructors run this one, so Echantillons starts as an empty set rather than
            // null on every path.
            Echantillons = new HashSet<Echantillon>();
        }

        protected AbstractSessionDistributionReelle(AbstractRation ration) : this()
        {
            // ration must not be null, since its Site is read here. The site is copied once into
            // the inherited Site property, so a later change to the ration's site does not reach
            // the session.
            Ration = ration;
            Site = ration.Site;
        }

        /// <summary>
        /// Abstract: each concrete session decides which AbstractElementDistributionReel it
        /// exposes.
        /// </summary>
        public abstract IEnumerable<AbstractElementDistributionReel> ElementsDistribution { get; }
        
        #region Proprietes persistantes

        private AbstractRation ration;

        /// <summary>
        /// Ration proposée pour la session
        /// </summary>
        public virtual AbstractRation Ration
        {
            get { return ration; }
            set { ration = value; }
        }
        
        private bool nonSuivi;

        /// <summary>
        /// Lot créé en cas de distribution non suivie
        /// </summary>
        public virtual bool NonSuivi
        {
            get { return nonSuivi; }
            set { nonSuivi = value; }
        }

        private ISet<Echantillon> echantillons;

        public virtual ISet<Echantillon> Echantillons
        {
            get { return echantillons; }
            set { echantillons = value; }
        }
        
        #endregion Proprietes persistantes

        public abstract string LibelleLieuxConsommation { get; }
    }
}

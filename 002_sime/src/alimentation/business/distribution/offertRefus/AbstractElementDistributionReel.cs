/*
 * Specializes a distribution element so that its base Session is typed as an
 * AbstractSessionDistributionReelle; the typed constructor and property both feed the base
 * Session.
 */
namespace sime.alimentation.business.distribution.offertRefus
{
    using sime.alimentation.business.distribution.session;
    using sime.commun_alimentation.business.animal;

    public abstract class AbstractElementDistributionReel : AbstractElementDistribution
    {
        #region Constructor

        public AbstractElementDistributionReel()
        { }

        public AbstractElementDistributionReel(AbstractSessionDistributionReelle sessionDistribution, AbstractEntiteAnimal entite) : base(sessionDistribution, entite)
        { }

        #endregion

        #region Properties

        public virtual AbstractSessionDistributionReelle SessionDistribution
        {
            // The cast throws InvalidCastException if Session was assigned another session type
            // elsewhere; a null Session returns null.
            get { return (AbstractSessionDistributionReelle)this.Session; }
            set { this.Session = value; }
        }

        #endregion
    }
}

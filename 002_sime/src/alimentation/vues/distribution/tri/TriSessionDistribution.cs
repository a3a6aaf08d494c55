/*
 * Sorting keys for real distribution sessions. The wrapped session is stored in the base field, so
 * keys for the same session are equal. An offer key is typed as with or without refusals from its
 * refusal sessions, and a refusal key is typed from its ingredients flag. Labels and identifiers
 * are the same fixed text per kind.
 */
using sime.alimentation.business.distribution.session;
using sime.alimentation.enums.distribution;


namespace sime.alimentation.vues.distribution.tri
{
    public abstract class AbstractTriSessionDistribution : AbstractTri
    {
        protected EnumTypeDistribution typeDistribution;
        public EnumTypeDistribution TypeDistribution { get { return typeDistribution; } }

        /// <summary>
        /// Reads and writes the base field, so equality and hashing follow the session set here.
        /// </summary>
        public AbstractSessionDistributionReelle SessionDistribution
        {
            get { return (AbstractSessionDistributionReelle)objet; }
            set { objet = value; }
        }

        public AbstractTriSessionDistribution(EnumTypeDistribution typeDistribution)
        {
            this.typeDistribution = typeDistribution;
        }

        /// <summary>
        /// Label and identifier are the same text, so keys of one kind cannot be told apart by
        /// label.
        /// </summary>
        public override string GetLabel()
        {
            return GetTypeDistribution();
        }
        public override string GetIdentifiant()
        {
            return GetTypeDistribution();
        }

        protected abstract string GetTypeDistribution();
    }

    public class TriSessionRefus : AbstractTriSessionDistribution
    {
        public SessionRefus SessionRefus
        {
            get { return (SessionRefus)SessionDistribution; }
            set { SessionDistribution = value; }
        }

        /// <summary>
        /// Evaluated before the body runs, so sessionRefus must not be null.
        /// </summary>
        public TriSessionRefus(SessionRefus sessionRefus) : base(sessionRefus.IsIngredients ? EnumTypeDistribution.refusAvecIngredients : EnumTypeDistribution.refusSansIngredients)
        {
            SessionRefus = sessionRefus;
        }

        protected override string GetTypeDistribution()
        {
            return "REFUS";
        }
    }

    public class TriSessionOfferts : AbstractTriSessionDistribution
    {
        public SessionOfferts SessionOfferts
        {
            get { return (SessionOfferts)SessionDistribution; }
            set { SessionDistribution = value; }
        }

        /// <summary>
        /// A session with at least one refusal session gets the with-refusal type; an empty list
        /// gives the without-refusal type.
        /// </summary>
        public TriSessionOfferts(SessionOfferts sessionOfferts) : base(sessionOfferts.SessionsRefus.Count > 0 ? EnumTypeDistribution.offertAvecRefus : EnumTypeDistribution.offertSansRefus)
        {
            SessionOfferts = sessionOfferts;
        }

        protected override string GetTypeDistribution()
        {
            return "OFFERT";
        }
    }
}

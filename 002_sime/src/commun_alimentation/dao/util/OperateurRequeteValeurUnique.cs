/*
 * Fixed set of single-value SQL comparison operators. The private constructor means only these
 * eight can exist. Each static property returns a new instance on every read rather than a shared
 * one.
 */
namespace sime.commun_alimentation.dao.util
{
    public class OperateurRequeteValeurUnique : AbstractOperateurRequete
    {
        public static OperateurRequeteValeurUnique EGAL { get { return new OperateurRequeteValeurUnique("="); } }
        public static OperateurRequeteValeurUnique DIFFERENT { get { return new OperateurRequeteValeurUnique("<>"); } }
        public static OperateurRequeteValeurUnique SUP { get { return new OperateurRequeteValeurUnique(">"); } }
        public static OperateurRequeteValeurUnique SUP_EGAL { get { return new OperateurRequeteValeurUnique(">="); } }
        public static OperateurRequeteValeurUnique INF { get { return new OperateurRequeteValeurUnique("<"); } }
        public static OperateurRequeteValeurUnique INF_EGAL { get { return new OperateurRequeteValeurUnique("<="); } }
        public static OperateurRequeteValeurUnique LIKE { get { return new OperateurRequeteValeurUnique("LIKE"); } }
        /// <summary>
        /// Takes no value on its right-hand side even though it sits in the single-value set. The
        /// value part of the condition must account for that.
        /// </summary>
        public static OperateurRequeteValeurUnique IS_NULL { get { return new OperateurRequeteValeurUnique("IS NULL"); } }

        private OperateurRequeteValeurUnique(string valeur) : base(valeur) { }
    }
}

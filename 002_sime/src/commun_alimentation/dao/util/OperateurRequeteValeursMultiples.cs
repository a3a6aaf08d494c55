/*
 * Operator for conditions over a list of values. The private constructor limits it to IN and NOT
 * IN, and each read builds a fresh instance.
 */
namespace sime.commun_alimentation.dao.util
{
    public class OperateurRequeteValeursMultiples : AbstractOperateurRequete
    {
        public static OperateurRequeteValeursMultiples IN { get { return new OperateurRequeteValeursMultiples("IN"); } }
        public static OperateurRequeteValeursMultiples NOT_IN { get { return new OperateurRequeteValeursMultiples("NOT IN"); } }

        private OperateurRequeteValeursMultiples(string valeur) : base(valeur) { }
    }
}

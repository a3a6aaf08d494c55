/*
 * Sort direction for ORDER BY clauses, limited to ASC and DESC by the private constructor. Each
 * read creates a new instance.
 */
using sime.commun.helper;

namespace sime.commun_alimentation.dao.util
{
    public class OrdreTri : EnumString
    {
        public static OrdreTri ASC { get { return new OrdreTri("ASC"); } }
        public static OrdreTri DESC { get { return new OrdreTri("DESC"); } }

        private OrdreTri(string valeur) : base(valeur) { }
    }
}

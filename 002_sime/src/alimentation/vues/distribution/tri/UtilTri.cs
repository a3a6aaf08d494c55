/*
 * Orders a set of sorting keys with one comparer. Keys of the same kind (ration, day, hour) are
 * compared by that kind's own static comparison. A refusal key comes before an offer key, and any
 * other mix of kinds compares as equal.
 */
using sime.alimentation.business.distribution.session;
using System.Linq;
using System.Collections.Generic;


namespace sime.alimentation.vues.distribution.tri
{
    public class UtilTri
    {
        public static IOrderedEnumerable<AbstractTri> GetOrderBy(ISet<AbstractTri> tris)
        {
            // OrderBy is stable, so keys that compare as 0 keep the order in which the set
            // enumerates them.
            return tris.OrderBy(tri => tri, new TriComparer());
        }
    }

    public class TriComparer : IComparer<AbstractTri>
    {
        public int Compare(AbstractTri tri1, AbstractTri tri2)
        {
            int compare = 0;
            if (tri1 is TriRation && tri2 is TriRation)
            {
                compare = TriRation.Compare((TriRation)tri1, (TriRation)tri2);
            }
            else if (tri1 is TriJour && tri2 is TriJour)
            {
                compare = TriJour.Compare((TriJour)tri1, (TriJour)tri2);
            }
            else if (tri1 is TriHeure && tri2 is TriHeure)
            {
                compare = TriHeure.Compare((TriHeure)tri1, (TriHeure)tri2);
            }
            else if (tri1 is TriSessionOfferts && tri2 is TriSessionRefus)
            {
                // Offer after refusal; together with the next case this puts refusal sessions
                // first.
                compare = 1;
            }
            else if (tri1 is TriSessionRefus && tri2 is TriSessionOfferts)
            {
                compare = -1;
            }

            // Every pair not matched above, such as a day key against an hour key, returns 0.
            return compare;
        }
    }
}

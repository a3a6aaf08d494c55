/*
 * Sorting key that carries its own set of child keys, so keys form a tree. Merge folds a key into
 * a set: when an equal key exists, this key's children are merged into that key's children, one
 * level at a time; otherwise the key is added. Init, defined by subclasses, builds the key from a
 * real distribution session.
 */
using sime.alimentation.business.distribution.session;
using System;
using System.Collections.Generic;
using System.Linq;


namespace sime.alimentation.vues.distribution.tri
{
    public abstract class AbstractTriAttributDistribution : AbstractTri
    {
        private ISet<AbstractTri> sousTris = new HashSet<AbstractTri>();
        public ISet<AbstractTri> SousTris { get { return sousTris; } }

        public abstract void Init(AbstractSessionDistributionReelle sessionDistribution);

        public override void Merge(ISet<AbstractTri> tris)
        {
            AbstractTriAttributDistribution tri;
            if (tris.Contains(this))
            {
                // Found through Equals, the same test the set uses, and cast because an equal key
                // in the set is expected to be of this kind. Recursion stops at keys whose Merge
                // only adds.
                tri = (AbstractTriAttributDistribution)tris.First(t => t.Equals(this));
                foreach (var sousTri in SousTris)
                {
                    sousTri.Merge(tri.SousTris);
                }
            }
            else
            {
                tris.Add(this);
            }
        }
    }
}

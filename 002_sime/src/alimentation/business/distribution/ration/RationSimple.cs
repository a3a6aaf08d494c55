/*
 * Defines a ration identified by its site and feed: two rations are equal when both values match
 * under object.Equals, and the hash code combines the same two values.
 */
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.alimentation.business.aliment;
using sime.commun.business;
namespace sime.alimentation.business.distribution.ration
{
    public class RationSimple : AbstractRation
    {

        public override int Icon { get { return 0; } }
        public RationSimple() : base()
        {
        }

        public RationSimple(Site_Alimentation site, Aliment aliment) : base(site, aliment)
        {
        }

        public override bool Equals(object obj)
        {
            // A null argument, or one of an unrelated type, becomes null here, so Equals returns
            // false for it.
            RationSimple key = obj as RationSimple;
            if (object.ReferenceEquals(null, key)) {
                return false;
            }
            return object.Equals(this.Site, key.Site) && object.Equals(this.Aliment, key.Aliment);
        }

        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            // A null member contributes 0, so rations that both have a null site still hash alike,
            // which keeps this consistent with Equals.
            hash = hash * 16777619 ^ (object.ReferenceEquals(null, this.Site) ? 0 : this.Site.GetHashCode());
            hash = hash * 16777619 ^ (object.ReferenceEquals(null, this.Aliment) ? 0 : this.Aliment.GetHashCode());
            return hash;
        }
    }
}

using talroto.commun_alimentation.business;
using talroto.commun_alimentation.treeNode;

namespace talroto.alimentation.treenode.distribution
{
    public class SiteAnimauxAlimentationTreeNode : AbstractSiteAnimauxParLotsTreeNode<LotAnimauxAlimentationTreeNode>
    {
        #region Constructeurs
        public SiteAnimauxAlimentationTreeNode()
        {
             
        }
        #endregion
    }
}

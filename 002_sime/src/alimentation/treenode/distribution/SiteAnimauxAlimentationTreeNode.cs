/*
 * Site node whose animals are grouped under LotAnimauxAlimentationTreeNode lot nodes; every
 * behaviour comes from the generic base class.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.treeNode;

namespace sime.alimentation.treenode.distribution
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

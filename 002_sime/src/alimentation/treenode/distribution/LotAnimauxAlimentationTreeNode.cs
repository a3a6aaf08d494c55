/*
 * Tree node for a lot of animals whose only addition to its base is the context menu it builds,
 * passing in the tree view, the node itself, the selection, the working date and the view's
 * selected site.
 */
namespace sime.alimentation.treenode.distribution
{
    using sime.alimentation.form.distribution;
    using sime.alimentation.form.menus;
    using sime.commun_alimentation.business;
    using sime.commun_alimentation.business.lot;
    using sime.commun_alimentation.treeNode;

    public class LotAnimauxAlimentationTreeNode : AbstractLotAnimauxTreeNode
    {
        public LotAnimauxAlimentationTreeNode()
            : base()
        {
        }

        protected override System.Windows.Forms.ContextMenu GetContextMenu()
        {
            // The cast requires the node's view to be an AnimauxParLotsAlimentationTvlv; any other
            // implementation throws InvalidCastException when the menu is built.
            return new LotsAnimauxAlimentationContextMenu(this.DraverexTvlv, this, this.GetObjetsSelectionnes, this.GetDateTravail, ((AnimauxParLotsAlimentationTvlv)this.AnimauxTvlv).GetSiteSelectionne);
        }
    }
}

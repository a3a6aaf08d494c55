/*
 * Base tree node for a lot of animals whose child objects are the Animal items that the owning
 * view returns for that lot.
 */
namespace sime.commun_alimentation.treeNode
{
    using sime.commun_alimentation.business.animal;
    using sime.commun_alimentation.business.lot;
    using sime.commun_alimentation.form;
    using System.Collections.Generic;
    using System.Linq;

    public abstract class AbstractLotAnimauxTreeNode : AbstractDraverexTreeNodeBusinessAvecListe<AbstractLotAnimaux, Animal>, ILotAnimauxTreeNode
    {
        public IAbstractAnimauxParLotsTvlv AnimauxTvlv
        {
            get
            {
                // Yields null when the tree view does not implement IAbstractAnimauxParLotsTvlv,
                // and GetListeSousObjets then throws NullReferenceException.
                return DraverexTvlv as IAbstractAnimauxParLotsTvlv;
            }
        }

        public AbstractLotAnimauxTreeNode()
            : base()
        {
        }

        protected override IList<Animal> GetListeSousObjets()
        {
            // A new list is built on each call from the view's current animals for the bound lot.
            return AnimauxTvlv.Vue.GetAnimaux(this.ObjetLie).ToList();
        }
    }
}

/*
 * Tree node for a food category: it takes its child category nodes and its list of foods from the
 * view held by its tvlv, so the tree reflects whatever that view returns.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.form.aliment.tvlv;
using sime.commun_alimentation.treeNode;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.treenode.aliment
{
    public class CategorieAlimentTreeNode : AbstractDraverexTreeNodeBusinessAvecListeEtFilsTypeDifferent<CategorieAliment, Aliment, CategorieAlimentTreeNode, CategorieAliment>
    {
        public AbstractAlimentsParCategoriesTvlv AlimentsParCategoriesTvlv
        {
            // Returns null when the node's tvlv is not of this type, and the two overrides below
            // then cannot reach the view.
            get 
            {
                return DraverexTvlv as AbstractAlimentsParCategoriesTvlv;
            }
        }

        public CategorieAlimentTreeNode() {}

        public CategorieAlimentTreeNode(AbstractAlimentsParCategoriesTvlv tvlv, CategorieAliment categorieAliment)
            : base(tvlv, categorieAliment) {}

        protected override IList<CategorieAliment> GetObjetsNoeudsFils()
        {
            // Child categories come back as base objects and are cast, so each one must really be
            // a CategorieAliment.
            return AlimentsParCategoriesTvlv.Vue.GetChildren(ObjetLie).Cast<CategorieAliment>().ToList();
        }

        protected override IList<Aliment> GetListeSousObjets()
        {
            // Foods are taken from the same view, limited to this node's category.
            return AlimentsParCategoriesTvlv.Vue.GetAliments(ObjetLie).ToList();
        }
    }
}

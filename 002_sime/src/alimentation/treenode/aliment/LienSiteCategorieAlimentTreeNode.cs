/*
 * Tree node for one aliment category at one site. Its child nodes are the sub-category links for
 * the same site. Its filtered list holds the aliments of that category at that site. Both come
 * from the Vue of the tree view, so this node only works inside an AbstractAlimentsParSitesTvlv.
 */
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.aliment;
using sime.alimentation.form.aliment.tvlv;
using sime.commun_alimentation.treeNode;

namespace sime.alimentation.treenode.aliment
{
    public class LienSiteCategorieAlimentTreeNode : AbstractDraverexTreeNodeBusinessAvecListeEtFilsTypeDifferent<LienSiteCategorieAliment, Aliment, LienSiteCategorieAlimentTreeNode, LienSiteCategorieAliment>
    {
        #region Propriétés

        /// <summary>
        /// The as cast gives null when the node's tree view is of another type.
        /// </summary>
        public AbstractAlimentsParSitesTvlv AlimentsParSitesTvlv
        {
            get
            {
                return DraverexTvlv as AbstractAlimentsParSitesTvlv;
            }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// The parameterless constructor meets the new() constraint, so a parent node can create
        /// this node and then hand it its data through SetData.
        /// </summary>
        public LienSiteCategorieAlimentTreeNode()
        {
        }

        #endregion

        #region Méthodes

        protected override IList<LienSiteCategorieAliment> GetObjetsNoeudsFils()
        {
            return AlimentsParSitesTvlv.Vue.GetLiensSiteSousCategories(ObjetLie.CategorieAliment, ObjetLie.Site).ToList();
        }

        protected override IList<Aliment> GetListeSousObjets()
        {
            return AlimentsParSitesTvlv.Vue.GetAliments(ObjetLie.CategorieAliment, ObjetLie.Site).ToList();
        }

        #endregion
    }
}

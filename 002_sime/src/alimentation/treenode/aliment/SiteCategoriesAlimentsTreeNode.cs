/*
 * Tree node for one site. Its children are the category links that Vue.GetChildren returns for
 * that site. Its context menu launches the Aladin transfer for the node's site, and the node
 * itself is passed as the container to refresh.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using sime.alimentation.business.aliment;
using sime.alimentation.form.aliment.tvlv;
using sime.alimentation.transferts.aladin.forms;
using sime.commun_alimentation.business;
using sime.commun_alimentation.treeNode;

namespace sime.alimentation.treenode.aliment
{
    public class SiteCategoriesAlimentsTreeNode : AbstractDraverexTreeNodeBusinessAvecListeEtFils<Site_Alimentation, LienSiteCategorieAlimentTreeNode, LienSiteCategorieAliment>
    {
        #region Propriétés

        public AbstractAlimentsParSitesTvlv AlimentsParSitesTvlv
        {
            get
            {
                return DraverexTvlv as AbstractAlimentsParSitesTvlv;
            }
        }

        #endregion

        #region Constructeurs

        public SiteCategoriesAlimentsTreeNode()
        {
        }

        #endregion

        #region Méthodes

        protected override IList<LienSiteCategorieAliment> GetObjetsNoeudsFils()
        {
            // Cast throws InvalidCastException if any child returned by the view is not a
            // LienSiteCategorieAliment.
            return AlimentsParSitesTvlv.Vue.GetChildren(ObjetLie).Cast<LienSiteCategorieAliment>().ToList();
        }

        protected override ContextMenu GetContextMenu()
        {
            // SetData assigns DraverexTvlv before it calls this method, so the view is available
            // here. GetObjetsSelectionnes yields a one-item list holding this node's site.
            return new SitesTransfertAladinContextMenu(DraverexTvlv, this, GetObjetsSelectionnes);
        }
        #endregion
    }
}

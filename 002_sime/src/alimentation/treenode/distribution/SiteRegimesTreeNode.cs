/*
 * Tree node whose list holds the Regime objects of its linked site, asked from the view of its
 * RegimesParSitesUtilisateurTvlv, and whose context menu works on the selected objects and the
 * working date through delegates.
 */
using sime.alimentation.business.distribution.regime;
using sime.alimentation.form.distribution.regime;
using sime.alimentation.form.menus;
using sime.commun_alimentation.business;
using sime.commun_alimentation.treeNode;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.alimentation.treenode.distribution
{
    public class SiteRegimesTreeNode : AbstractDraverexTreeNodeBusinessAvecListe<Site_Alimentation, Regime>
    {
        #region Propriétés
        
        public RegimesParSitesUtilisateurTvlv RegimesParSitesUtilisateurTvlv
        {
            // Yields null when the node's tvlv is of another type, so the list lookup below then
            // throws.
            get { return DraverexTvlv as RegimesParSitesUtilisateurTvlv; }
        }
        #endregion

        #region Constructeurs
        public SiteRegimesTreeNode()
        {
        }
        #endregion

        #region Surcharges
        protected override IList<Regime> GetListeSousObjets()
        {
            return RegimesParSitesUtilisateurTvlv.Vue.GetRegimes(ObjetLie);
        }

        protected override ContextMenu GetContextMenu()
        {
            return new SitesRegimesContextMenu(DraverexTvlv, this, GetObjetsSelectionnes, GetDateTravail);
        }
        #endregion
    }
}

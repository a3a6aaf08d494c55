/*
 * Base node for a site: its list holds the site's animals, taken through a FiltresAnimaux built
 * for the site, and its child nodes are one per LienSiteTypeEntiteAnimal link returned by the
 * view. SetData must run before the list is loaded, since the filters are created there.
 */
using sime.alimentation.treenode.distribution;
using sime.commun_alimentation.filter;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.form;
using sime.commun_alimentation.form.menus;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sime.commun_alimentation.treeNode
{
    public abstract class AbstractSiteAnimauxParLotsTreeNode<TypeNoeudsLotAnimaux> :
        AbstractDraverexTreeNodeBusinessAvecListeEtFilsTypeDifferent<Site_Alimentation, Animal, LienSiteTypeLotAnimauxTreeNode<TypeNoeudsLotAnimaux>, LienSiteTypeEntiteAnimal>,
        ISiteAnimauxTreeNode
        where TypeNoeudsLotAnimaux : AbstractLotAnimauxTreeNode, new()
    {
        private FiltresAnimaux filtresAnimaux = null;

        #region Propriétés

        public IAbstractAnimauxParLotsTvlv AnimauxTvlv
        {
            get { return DraverexTvlv as IAbstractAnimauxParLotsTvlv; }
        }

        public FiltresAnimaux FiltresAnimaux
        {
            get { return filtresAnimaux; }
        }
        #endregion

        #region Methodes
        public override void SetData(AbstractDraverexTreeNode noeudParent, Site_Alimentation site)
        {
            base.SetData(noeudParent, site);

            // Filters are rebuilt on each SetData, after the base has stored the parent and the
            // site.
            this.filtresAnimaux = new FiltresAnimaux(this, site);
        }
        #endregion

        #region Surcharges

        protected override IList<LienSiteTypeEntiteAnimal> GetObjetsNoeudsFils()
        {
            return AnimauxTvlv.Vue.GetLiensSiteTypeLotAnimaux(ObjetLie).ToList();
        }

        protected override IList<Animal> GetListeSousObjets()
        {
            // Uses the node's working date; throws while filtresAnimaux is still null.
            return filtresAnimaux.GetAnimaux(DateTravail);
        }

        protected override ContextMenu GetContextMenu()
        {
            // The menu gets a delegate, so it reads the filters current when it runs rather than
            // those at creation.
            return new SitesAnimauxContextMenu(AnimauxTvlv, this, GetObjetsSelectionnes, GetFiltresAnimaux);
        }

        private FiltresAnimaux GetFiltresAnimaux()
        {
            return this.FiltresAnimaux;
        }
        #endregion
    }
}

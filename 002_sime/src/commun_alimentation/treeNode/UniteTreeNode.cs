/*
 * Tree node for a Unite_Alimentation whose child objects are the Site_Alimentation records that
 * its view's Vue.GetSites returns for the linked unit.
 */
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form;

namespace sime.commun_alimentation.treeNode {
    public class UniteTreeNode<TypeNoeudSite> : AbstractDraverexTreeNodeBusinessAvecListeEtFils<Unite_Alimentation, TypeNoeudSite, Site_Alimentation> where TypeNoeudSite : AbstractDraverexTreeNodeBusiness<Site_Alimentation>, new() {
        /// <summary>
        /// Null when the node's DraverexTvlv is not a UnitesTvlv with the same site node type.
        /// </summary>
        public UnitesTvlv<TypeNoeudSite> UnitesTvlv { get { return this.DraverexTvlv as UnitesTvlv<TypeNoeudSite>; } }

        public UniteTreeNode(UnitesTvlv<TypeNoeudSite> unitesTvlv, Unite_Alimentation unite)
            : base(unitesTvlv, unite) {
        }

        protected override IList<Site_Alimentation> GetObjetsNoeudsFils() {
            // Without a UnitesTvlv the result is null, not an empty list; otherwise the sites are
            // copied into a new list.
            return UnitesTvlv == null ? null : UnitesTvlv.Vue.GetSites(ObjetLie).ToList();
        }
    }
}

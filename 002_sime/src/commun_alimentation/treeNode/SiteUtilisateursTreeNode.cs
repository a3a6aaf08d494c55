using System.Collections.Generic;
using sime.commun_alimentation.business;
using System.Windows.Forms;
using sime.commun_alimentation.form.menus;
using sime.commun_alimentation.form;
using System.Linq;

namespace sime.commun_alimentation.treeNode
{
    /// <summary>
    /// Tree node for a site whose children are site and user link nodes.
    /// </summary>
    public class SiteUtilisateursTreeNode : AbstractDraverexTreeNodeBusinessAvecListeEtFils<Site_Alimentation, LienSiteUtilisateurTreeNode, LienSiteUtilisateur>
    {
        public UtilisateursTvlv UtilisateursTvlv
        {
            get { return DraverexTvlv as UtilisateursTvlv; }
        }

        public SiteUtilisateursTreeNode()
            : base()
        {
        }

        protected override IList<LienSiteUtilisateur> GetObjetsNoeudsFils()
        {
            // The owning tree view must be a UtilisateursTvlv. Otherwise the cast gives null and
            // this call throws.
            return UtilisateursTvlv.Vue.GetLiensSiteUtilisateurs(ObjetLie).ToList();
        }

        protected override ContextMenu GetContextMenu()
        {
            // The selection is passed as a method, not as a list taken at this point.
            return new SitesUtilisateursContextMenu(DraverexTvlv, this, GetObjetsSelectionnes);
        }
    }
}

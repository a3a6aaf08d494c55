/*
 * Tree node for a site whose children are site-user links. It loads them through the
 * UtilisateursTvlv view, and it routes the deletion of a user assignment down to the matching link
 * node before removing the link itself.
 */
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using System.Windows.Forms;
using sime.commun_alimentation.form.menus;
using sime.commun_alimentation.form;
using System.Linq;

namespace sime.commun_alimentation.treeNode
{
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
            return UtilisateursTvlv.Vue.GetLiensSiteUtilisateurs(ObjetLie).ToList();
        }

        /// <summary>
        /// Le dernier rôle d'un utilisateur sur le site supprimé (le site est alors l'objet père),
        /// le rôle quitte la liste de l'utilisateur et l'utilisateur quitte le site.
        /// </summary>
        public override void refreshDelete(DRAVEREXBusiness objet)
        {
            // For an assignment, the child node is looked up with a new link built from the
            // assignment's site and user, and that node handles the assignment first.
            Usr_Alimentation affectation = objet as Usr_Alimentation;
            if (affectation != null)
            {
                LienSiteUtilisateur lien = new LienSiteUtilisateur(affectation.Site, affectation.Utilisateur);
                AbstractDraverexTreeNode noeudLien = DraverexController.getTreeNodeFils(lien, this);
                if (noeudLien != null)
                {
                    noeudLien.refreshDelete(affectation);
                }
                // The link then replaces the assignment, so the base class removes the link's node
                // from this site node.
                objet = lien;
            }
            base.refreshDelete(objet);
        }

        protected override ContextMenu GetContextMenu()
        {
            // GetObjetsSelectionnes is passed as a method, so the menu reads the selection when it
            // needs it rather than when it is built.
            return new SitesUtilisateursContextMenu(DraverexTvlv, this, GetObjetsSelectionnes);
        }
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form;
using sime.commun_alimentation.form.menus;

namespace sime.commun_alimentation.treeNode
{
    /// <summary>
    /// Noeud d'un lien site - utilisateur : sa liste contient les affectations (rôles) de
    /// l'utilisateur sur le site.
    /// </summary>
    public class LienSiteUtilisateurTreeNode : AbstractDraverexTreeNodeBusinessAvecListe<LienSiteUtilisateur, Usr_Alimentation>
    {
        #region Propriétés

        /// <summary>
        /// La fenêtre des utilisateurs qui contient le noeud (null si le noeud est dans une autre fenêtre).
        /// </summary>
        public UtilisateursTvlv UtilisateursTvlv
        {
            get { return DraverexTvlv as UtilisateursTvlv; }
        }

        #endregion

        #region Constructeurs

        public LienSiteUtilisateurTreeNode()
            : base()
        {
        }

        #endregion

        #region Surcharges

        /// <summary>
        /// Les affectations de l'utilisateur sur le site, fournies par la vue de la fenêtre des
        /// utilisateurs.
        /// </summary>
        protected override IList<Usr_Alimentation> GetListeSousObjets()
        {
            return UtilisateursTvlv.Vue.GetAffectations(ObjetLie);
        }

        protected override ContextMenu GetContextMenu()
        {
            return new LiensSiteUtilisateurContextMenu(DraverexTvlv, this, GetObjetsSelectionnes);
        }

        #endregion
    }
}

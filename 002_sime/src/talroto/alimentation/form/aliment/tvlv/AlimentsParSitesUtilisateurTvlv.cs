using System.Windows.Forms;
using BrightIdeasSoftware;
using talroto.alimentation.business.aliment;
using talroto.alimentation.treenode.aliment;
using talroto.alimentation.vues.aliment.arborescence;
using talroto.commun.helper;
using talroto.commun_alimentation.draverex;
using talroto.commun_alimentation.vues.util.interfaces;

namespace talroto.alimentation.form.aliment.tvlv
{
    /// <summary>
    /// Food items by site, limited to the user's own sites.
    /// </summary>
    public class AlimentsParSitesUtilisateurTvlv : AbstractAlimentsParSitesTvlv
    {
        #region Constructeurs

        /// <summary>
        /// Passes true so the view only loads the user's sites; the title stays "Aliments".
        /// </summary>
        public AlimentsParSitesUtilisateurTvlv()
            : base(true)
        {
        }

        #endregion
    }
}

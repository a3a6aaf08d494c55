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
    /// Food items by site across every site.
    /// </summary>
    public class AlimentsParSitesTousTvlv : AbstractAlimentsParSitesTvlv
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur appelant le constructeur d'AbstractAlimentsParSitesTvlv
        /// avec le paramètre limiterASitesUtilisateur à false et initialisant le nom.
        /// </summary>
        public AlimentsParSitesTousTvlv()
            : base(false)
        {
            // Replaces the title "Aliments" set by the base constructor.
            Text = "Tous les aliments";
        }
        #endregion
    }
}

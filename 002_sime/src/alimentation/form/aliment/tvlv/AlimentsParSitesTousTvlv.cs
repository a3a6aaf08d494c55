using System.Windows.Forms;
using BrightIdeasSoftware;
using sime.alimentation.business.aliment;
using sime.alimentation.treenode.aliment;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.interfaces;

namespace sime.alimentation.form.aliment.tvlv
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

using System.Windows.Forms;
using BrightIdeasSoftware;
using talroto.alimentation.business.aliment;
using talroto.alimentation.treenode.aliment;
using talroto.alimentation.vues.aliment.arborescence;
using talroto.commun.helper;
using talroto.commun_alimentation.draverex;

namespace talroto.alimentation.form.aliment.tvlv
{
    /// <summary>
    /// Food items by category across every site.
    /// </summary>
    public class AlimentsParCategoriesTousSitesTvlv : AbstractAlimentsParCategoriesTvlv
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur appelant le constructeur d'AbstractAlimentsParCategoriesTvlv
        /// avec le paramètre limiterASitesUtilisateur à false et initialisant le nom.
        /// </summary>
        public AlimentsParCategoriesTousSitesTvlv()
            : base(false)
        {
            // Replaces the title "Aliments" set by the base constructor.
            Text = "Tous les aliments (multi-sites)";
        }
        #endregion
    }
}

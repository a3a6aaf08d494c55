using System.Windows.Forms;
using BrightIdeasSoftware;
using sime.alimentation.business.aliment;
using sime.alimentation.treenode.aliment;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.aliment.tvlv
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

/*
 * Tree and list browser of foods by category, limited to the food of the user's own sites; it only
 * fixes the flag given to the base constructor.
 */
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
    public class AlimentsParCategoriesSitesUtilisateurTvlv : AbstractAlimentsParCategoriesTvlv
    {
        #region Constructeurs

        /// <summary>
        /// Passing true limits loading to the user's site, and the title stays the base's
        /// "Aliments".
        /// </summary>
        public AlimentsParCategoriesSitesUtilisateurTvlv()
            : base(true)
        {
        }

        #endregion
    }
}

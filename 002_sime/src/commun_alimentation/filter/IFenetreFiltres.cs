using System.Windows.Forms;

namespace sime.commun_alimentation.filter
{
    /// <summary>
    /// Interface des fenêtres pouvant réaliser des actions après avoir réalisé une action sur les filtres.
    /// </summary>
    public interface IFenetreFiltres : IWin32Window
    {
        /// <summary>
        /// Méthode appellée après l'application ou la réinitialisation des filtres d'un composant.
        /// </summary>
        void AfterActionFiltres();
    }
}

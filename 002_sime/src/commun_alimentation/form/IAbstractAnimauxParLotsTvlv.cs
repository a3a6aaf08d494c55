using sime.commun_alimentation.filter;

namespace sime.commun_alimentation.form
{
	/// <summary>
	/// Interface des fenêtres listables et filtrables d'arborescences de lots d'animaux.
	/// </summary>
	public interface IAbstractAnimauxParLotsTvlv : IFenetreFiltres
	{
		#region Propriétés

		/// <summary>
		/// The tree of animal lots grouped by unit and site, shown by the window.
		/// </summary>
		sime.commun_alimentation.vues.business.arborescence.ArborescenceLotsAnimauxParUnitesSitesVue Vue { get; }

		#endregion Propriétés
	}
}

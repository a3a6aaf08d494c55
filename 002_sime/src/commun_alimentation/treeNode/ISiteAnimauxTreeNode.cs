using sime.commun_alimentation.filter;

namespace sime.commun_alimentation.treeNode
{
	/// <summary>
	/// Interface des nœuds de site d'arborescences contenant des filtres.
	/// </summary>
	public interface ISiteAnimauxTreeNode
	{
		/// <summary>
		/// The filters held at site level for the animals below it.
		/// </summary>
		FiltresAnimaux FiltresAnimaux { get; }
	 }
}

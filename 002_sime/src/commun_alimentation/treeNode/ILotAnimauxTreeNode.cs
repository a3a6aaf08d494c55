using sime.commun_alimentation.business.lot;

namespace sime.commun_alimentation.treeNode
{
	/// <summary>
	/// Interface des nœuds des arborescences contenant un lot d'animaux.
	/// </summary>
	public interface ILotAnimauxTreeNode
	{
		#region Propriétés

		/// <summary>
		/// The animal lot held by this node.
		/// </summary>
		AbstractLotAnimaux ObjetLie { get; }

		#endregion
	}
}

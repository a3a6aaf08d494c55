using sime.commun_alimentation.business.animal;

namespace sime.commun_alimentation.treeNode
{
	/// <summary>
	/// Interface des nœuds des arborescences contenant un lien avec un type de lots d'animaux.
	/// </summary>
	public interface ILienSiteTypeLotAnimauxTreeNode
	{
		#region Propriétés

		/// <summary>
		/// The site link to an animal entity type held by this node.
		/// </summary>
		LienSiteTypeEntiteAnimal ObjetLie { get; }

		#endregion
	}
}

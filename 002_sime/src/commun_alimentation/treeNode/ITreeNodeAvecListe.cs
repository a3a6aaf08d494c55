using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.treeNode
{
	/// <summary>
	/// Interface des nœuds d'une arborescence avec liste d'un même type, dont les filtres seront à appliquer sur une autre liste du même type.
	/// </summary>
	public interface ITreeNodeAvecListe
	{
		/// <summary>
		/// The object this node stands for.
		/// </summary>
		object GetObjetLie();
		/// <summary>
		/// The element type of the list, used to match filters to a list of the same type.
		/// </summary>
		Type GetTypeListe();

		/// <summary>
		/// Untyped sequence, so callers cast its elements using GetTypeListe.
		/// </summary>
		System.Collections.IEnumerable GetListe();
	}
}

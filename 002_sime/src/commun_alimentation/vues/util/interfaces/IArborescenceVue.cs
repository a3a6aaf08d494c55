using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.util.interfaces
{
	/// <summary>
	/// Interface des vues d'arborescence non triées et non paginées mais avec une date de travail.
	/// </summary>
	/// <typeparam name="TypeRacine">Type des nœuds racines.</typeparam>
	/// <typeparam name="TypeArborescence">Type des nœuds de l'arborescence.</typeparam>
	public interface IArborescenceVue<TypeRacine, TypeArborescence>
		: IDateTravailVue
		where TypeRacine : TypeArborescence
	{
		#region Propriétés

		/// <summary>
		/// The roots must be usable as tree nodes, which the generic constraint enforces.
		/// </summary>
		IEnumerable<TypeRacine> Roots { get; }
		
		#endregion

		#region Méthodes

		/// <summary>
		/// Lets the tree show an expand mark without loading the children.
		/// </summary>
		bool CanExpand(TypeArborescence element);
		/// <summary>
		/// Returns the direct children of the element.
		/// </summary>
		IEnumerable<TypeArborescence> GetChildren(TypeArborescence element);

		#endregion
	}
}

using System.Collections.Generic;

namespace sime.commun_alimentation.vues.util.interfaces
{
	/// <summary>
	/// Interface des vues de sélection d'un élément parmi une liste.
	/// </summary>
	/// <typeparam name="TypeSelection">Type des éléments à choisir.</typeparam>
	public interface ISelectionElementUniqueVue<TypeSelection>
	{
		/// <summary>
		/// The chosen element.
		/// </summary>
		TypeSelection ElementSelectionne { get; set; }
		/// <summary>
		/// Elements shown but not selectable.
		/// </summary>
		IEnumerable<TypeSelection> ElementsDesactives { get; set; }
	}
}

using System.Collections.Generic;

namespace sime.commun_alimentation.vues.util.interfaces
{
	/// <summary>
	/// Interface des vues de sélection d'éléments d'un ensemble non vide d'éléments.
	/// </summary>
	/// <typeparam name="TypeChoix">Type des éléments proposés.</typeparam>
	/// <typeparam name="TypeSelection">Type des éléments selectionnés.</typeparam>
	public interface ISelectionElementsMultiplesVue<TypeChoix, TypeSelection>
	{
		/// <summary>
		/// The current selection.
		/// </summary>
		IEnumerable<TypeSelection> ElementsSelectionnes { get; set; }

		/// <summary>
		/// Elements shown but not selectable.
		/// </summary>
		IEnumerable<TypeSelection> ElementsDesactives { get; set; }
		/// <summary>
		/// Converts offered elements into selected elements.
		/// </summary>
		IEnumerable<TypeSelection> GetElementsSelectionFromChoix(IEnumerable<TypeChoix> elementsChoix);
		/// <summary>
		/// The reverse conversion, from selection back to choices.
		/// </summary>
		IEnumerable<TypeChoix> GetElementsChoixFromSelection(IEnumerable<TypeSelection> elementsSelection);

		/// <summary>
		/// The message explains why the removal is refused.
		/// </summary>
		bool IsSuppressionPossible(IEnumerable<TypeSelection> elementsSupprimes, out string messageErreur);
		/// <summary>
		/// Checks the whole selection and explains any refusal.
		/// </summary>
		bool IsListeElementsSelectionnesOK(out string messageErreur);
	}
}

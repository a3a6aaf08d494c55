using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.util.interfaces
{
	/// <summary>
	/// Interface des vues affichant une liste triable et paginée.
	/// </summary>
	/// <typeparam name="T">Type des objets de la liste affichée.</typeparam>
	public interface IListeVue<T>
		: IDateTravailVue
	{
		/// <summary>
		/// The objects shown, read-only for callers.
		/// </summary>
		IEnumerable<T> Objets { get; }
	}
}

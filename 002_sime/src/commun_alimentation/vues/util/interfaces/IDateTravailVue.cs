using System;

namespace sime.commun_alimentation.vues.util.interfaces
{
	/// <summary>
	/// Interface des vues avec possibilité de date de travail.
	/// </summary>
	public interface IDateTravailVue
	{
		#region Propriétés

		/// <summary>
		/// Date de travail actuelle de la vue.
		/// </summary>
		DateTime DateTravail { get; set; }

		/// <summary>
		/// Indique si la date de travail est utilisée.
		/// </summary>
		bool UtiliserDateTravail { get; set; }

		#endregion
	}
}

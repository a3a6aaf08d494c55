using sime.alimentation.enums;
using System;

namespace sime.alimentation.business.caracteristique
{
	/// <summary>
	/// Une valeur de caractéristique relative à un élément caractérisable comme un aliment, un échantillon, etc...
	/// </summary>
	public interface IValeurCaracteristique
	{
		/// <summary>
		/// Tells which kind of element carries the value, so one list can mix feed, sample and
		/// other values.
		/// </summary>
		EnumElementCaracteristique TypeElement { get; }
		string LibelleTypeElement { get; }

		DateTime? DateElement { get; }
		string LibelleDateElement { get; }

		/// <summary>
		/// Value and date are settable so an edit form can change them after the value has been
		/// created.
		/// </summary>
		Caracteristique Caracteristique
		{
			get;
			set;
		}
		/// <summary>
		/// Kept as text, so numeric checks and parsing are left to the caller.
		/// </summary>
		string Valeur
		{
			get;
			set;
		}
		DateTime DateValeur
		{
			get;
			set;
		}
		string LibelleDateValeur { get; }
		string Commentaire { get; set; }

		string NomCaracteristique { get; }
		string NomAdminCaracteristique { get; }
		string LabelCaracteristique { get; }
		string NomCategorieCaracteristique { get; }
		string LabelValeur { get; }
	}
}

namespace sime.alimentation.enums.distribution
{
	/// <summary>
	/// Types de quantité
	/// </summary>
	public enum EnumTypeQuantite
	{
		/// <summary>
		/// Tells whether a quantity is given as raw or dry matter, or is not tracked.
		/// </summary>
		brut,
		sec,
		nonSuivi
	}
}

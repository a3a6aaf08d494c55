using sime.alimentation.business.distribution.offertRefus;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{

	/// <summary>
	/// Interface de la gestion des refus
	/// </summary>
	public interface IRefusDAO
	{
		/// <summary>
		/// Saves a whole set of refusals in one call.
		/// </summary>
		void Enregistrer(ISet<Refus> refus);
	}
}

using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.services
{
	/// <summary>
	/// Interface des méthodes relatives aux animaux.
	/// </summary>
	public interface IAnimalService
	{
		/// <summary>
		/// Returns the animals of the site at that date, since the membership of a lot changes over
		/// time.
		/// </summary>
		List<Animal> GetAnimauxBySiteAndDate(Site_Alimentation site, DateTime date);

		/// <summary>
		/// Returns the lot with its animals as they stand at the given date.
		/// </summary>
		AbstractLotAnimaux GetLotAvecAnimaux(AbstractLotAnimaux lot, DateTime date);

		#region Services pour l'arborescence

		/// <summary>
		/// Animals are tied to the date because a lot's composition varies over time.
		/// </summary>
		IEnumerable<Animal> GetAnimaux(AbstractLotAnimaux lot, DateTime date);

		/// <summary>
		/// A set, so each lot appears only once.
		/// </summary>
		ISet<AbstractLotAnimaux> GetLotsAnimaux(Site_Alimentation site, DateTime date);

		/// <summary>
		/// Récupère une map représentant tous les lots d'animaux d'un site à une date donnée, groupés par leur type d'animal.
		/// </summary>
		/// <param name="date">Date courante</param>
		/// <param name="site">Site courant</param>
		/// <returns>Map des lots groupés par leur type d'animal.</returns>
		IDictionary<TypeEntiteAnimal, ISet<AbstractLotAnimaux>> GetLotsAnimauxParTypes(Site_Alimentation site, DateTime date);

		#endregion
	}
}

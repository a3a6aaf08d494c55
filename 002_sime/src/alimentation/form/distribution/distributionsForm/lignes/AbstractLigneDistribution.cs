/*
 * Base row for the distribution grid: one animal entity with its offers and refusals, both keyed
 * by column key.
 */
using System;
using System.Collections.Generic;
using sime.commun_alimentation.business.animal;
using sime.alimentation.business.distribution.offertRefus;

namespace sime.alimentation.form.distribution.distributionsForm.lignes
{
	public abstract class AbstractLigneDistribution
	{

		public AbstractEntiteAnimal Entite { get; set; }

		/// <summary>
		/// Keys follow the "id1-id2-id3-idSession" shape from the column GetCle methods.
		/// </summary>
		public IDictionary<String, Offert> Offerts { get; set; }

		public IDictionary<String, Refus> Refus { get; set; }

		public AbstractLigneDistribution(AbstractEntiteAnimal entite)
		{
			Entite = entite;
			Offerts = new Dictionary<String, Offert>();
			Refus = new Dictionary<String, Refus>();
		}
	}
}

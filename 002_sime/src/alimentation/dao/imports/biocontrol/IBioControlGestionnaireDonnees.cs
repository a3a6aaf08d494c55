/*
 * Contract for reading BioControl import data: checking and closing data access, then querying
 * distribution days, visits, animal and food numbers, and trough weights over time ranges.
 */
using sime.alimentation.business.imports.bioControl;
using System;
using System.Collections.Generic;

namespace sime.alimentation.dao.imports.biocontrol
{
	public interface IBioControlGestionnaireDonnees
	{
		void TestAccesDonnees();
		void FermerAccesDonnees();
		/// <summary>
		/// Fills the supplied dictionary instead of returning one, and the range includes its start
		/// and excludes its end.
		/// </summary>
		void RechercherDatesHeuresJournees(IDictionary<DateTime, BioControlJourDistribution> joursDistribution, DateTime dateDebutInclusive, DateTime dateFinExclusive);
		IEnumerable<BioControlVisite> GetVisites(DateTime dateHeureDebut, DateTime dateHeureFin, ISet<BioControlNumeroAliment> numsAliments = null, bool exclureAliments = false);
		void GetNumsAnimauxEtAliments(DateTime dateHeureDebut, DateTime dateHeureFin, out ISet<BioControlNumeroAnimal> numsAnimaux, out ISet<BioControlNumeroAliment> numsAliments);
		IDictionary<BioControlNumeroAuge, int> GetPoidsAuge(DateTime dateHeure);
		ISet<BioControlNumeroAuge> GetAugesOffertVeille(DateTime dateHeure);
	}
}

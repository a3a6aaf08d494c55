/*
 * Multi-selection view that links foods to one site's distribution type. The base class is given a
 * food tree for that site and the work date, together with the distribution-type link, the
 * selections already made and the disabled entries. The two overrides translate through the import
 * service between the tree's choices, which are site-food links, and the selections, which are
 * site-distribution-type-food links.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution;
using sime.alimentation.business.imports;
using sime.alimentation.services;
using sime.alimentation.services.imports;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun_alimentation.vues.business.selection;

#endregion

namespace sime.alimentation.vues.imports
{
	public class SelectionAlimentsLienSiteTypeDistributionVue : AbstractSelectionElementsMultiplesParSitesVue
		<LienSiteTypeDistribution, LienSiteAliment, LienSiteTypeDistributionAliment>
	{
		#region Champs d'instance

		/// <summary>
		/// Obtained once for each view, when the instance is created, and shared by both
		/// conversions.
		/// </summary>
		private IImportService importService = ServicesAlimentation.GetImportService();

		#endregion

		#region Construct

		/// <summary>
		/// Initialisation de la page.
		/// </summary>
		/// <param name="dateTravail">Date de travail</param>
		/// <param name="utiliserDateTravail">Utiliser la date de travail</param>
		/// <param name="lienSiteTypeDistribution">Instance concernée par la sélection</param>
		/// <param name="elementsSelectionnes">Eléments déjà sélectionnés</param>
		/// <param name="elementsDesactives">Eléments désactivés</param>
		public SelectionAlimentsLienSiteTypeDistributionVue
			(DateTime dateTravail, bool utiliserDateTravail, LienSiteTypeDistribution lienSiteTypeDistribution,
			 IEnumerable<LienSiteTypeDistributionAliment> elementsSelectionnes,
			 IEnumerable<LienSiteTypeDistributionAliment> elementsDesactives)
			: base(new ArborescenceAlimentsSiteVue(dateTravail, lienSiteTypeDistribution.Site, utiliserDateTravail),
			       lienSiteTypeDistribution, true, elementsSelectionnes, elementsDesactives)
		{
		}

		#endregion

		#region Implémentations abstraites

		public override IEnumerable<LienSiteTypeDistributionAliment> GetElementsSelectionFromChoix(
			IEnumerable<LienSiteAliment> elementsChoix)
		{
			// Builds distribution-type links from the chosen site-food links, tied to ElementLie
			// from the base class.
			return importService.GetLiensSiteTypeDistributionAlimentFromLiensSiteAliment(ElementLie, elementsChoix);
		}

		public override IEnumerable<LienSiteAliment> GetElementsChoixFromSelection(
			IEnumerable<LienSiteTypeDistributionAliment> elementsSelection)
		{
			// The reverse mapping needs no linked element, only the selected links themselves.
			return importService.GetLiensSiteAlimentFromLiensSiteTypeDistributionAliment(elementsSelection);
		}

		#endregion
	}
}

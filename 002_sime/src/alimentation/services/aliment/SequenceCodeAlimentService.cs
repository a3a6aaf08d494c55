using sime.alimentation.business.aliment;
using sime.alimentation.dao.aliment;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System;
namespace sime.alimentation.services.aliment {
	/// <summary>
	/// Hands out per-site, per-year counter values used to number feed codes.
	/// </summary>
	public class SequenceCodeAlimentService : ISequenceCodeAlimentService {
		#region Propriétés et accesseurs

		private ISequenceCodeAlimentDAO SequenceCodeAlimentDAO {
			get;
			set;
		}

		#endregion
		#region Méthodes de ISequenceCodeAlimentService

		/// <summary>
		/// Récupère la valeur pour le site et l'année indiqués, puis incrémente la valeur en base pour le site et l'année indiqués.
		/// </summary>
		/// <param name="site">
		/// <para><see cref="Site_Alimentation"/></para>
		/// <para>Site pour lequel on veut la valeur</para>
		/// </param>
		/// <param name="annee">
		/// <para><see cref="System.Int32"/></para>
		/// <para>Année pour laquelle on veut la valeur</para>
		/// </param>
		/// <returns>
		/// <para><see cref="System.Int32"/></para>
		/// <para>Valeur</para>
		/// </returns>
		public int GetValeurSequenceCodeAliment(Site_Alimentation site, int annee) {
			// A null site yields 0 and touches nothing in the database, so 0 does not always mean
			// a fresh sequence.
			if (site == null) {
				return 0;
			}

			ICondition conditionEgalSite = new ConditionEgal(SequenceCodeAliment.CHAMP_SITE, site);
			ICondition conditionEgalAnnee = new ConditionEgal(SequenceCodeAliment.CHAMP_ANNEE, annee);

			SequenceCodeAliment sequenceCodeAliment = SequenceCodeAlimentDAO.GetSequenceCodeAliment(conditionEgalSite, conditionEgalAnnee);

			// The first request for a site and year creates the row and saves it, so the following
			// increment updates a stored row.
			if (sequenceCodeAliment == null) {
				sequenceCodeAliment = new SequenceCodeAliment(site, annee);
				SaveIsNew(sequenceCodeAliment);
			}

			// The value is read before the increment, so the caller gets the current number: a row
			// holding 5 returns 5 and stores 6. A fresh row returns the SequenceCodeAliment
			// constructor's starting value.
			int valeurSequenceCodeAliment = sequenceCodeAliment.Valeur;

			// The read and the write are two separate steps, so unique numbers under concurrent
			// calls depend on the transaction around this method.
			sequenceCodeAliment.Valeur++;
			SaveIsNew(sequenceCodeAliment);

			return valeurSequenceCodeAliment;
		}

		/// <summary>
		/// Sauvegarde ou met à jour une SequenceCodeAliment
		/// </summary>
		/// <param name="sequenceCodeAliment">
		/// <para><see cref="SequenceCodeAliment"/></para>
		/// <para>SequenceCodeAliment à sauvegarder ou à mettre à jour</para>
		/// </param>
		public bool SaveIsNew(SequenceCodeAliment sequenceCodeAliment) {
			return SequenceCodeAlimentDAO.SaveIsNew(sequenceCodeAliment);
		}

		#endregion
	}
}

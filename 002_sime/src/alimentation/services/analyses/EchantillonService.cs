using System;
using sime.alimentation.business.analyses;
using sime.alimentation.dao.analyses;
using System.Collections.Generic;
using sime.commun_alimentation.draverex;
using System.Collections;
using System.Linq;
using sime.commun_alimentation.business;
using sime.alimentation.business.caracteristique;
using sime.alimentation.services.aliment;
using sime.alimentation.dao.aliment;
using sime.commun_alimentation.dao.util;
using sime.alimentation.business.aliment;
using sime.alimentation.services.distribution;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;

namespace sime.alimentation.services.analyses
{
	/// <summary>
	/// Service over analysis samples. Its DAOs and ration service are private auto-properties that
	/// must be injected before use.
	/// </summary>
	public sealed class EchantillonService : IEchantillonService
	{
		#region Propriétés et accesseurs

		private IEchantillonDAO EchantillonDAO {				
			get;
			set;
		}

		private ILienEspeceCategorieAlimentDAO LienEspeceCategorieAlimentDAO {
			get;
			set;
		}

		private IRationService RationService {
			get;
			set;
		}

		#endregion
		#region Méthodes de IEchantillonService

		/// <summary>
		/// Charge les informations nécessaires du formulaire de gestion des échantillons d'analyse d'aliment
		/// Actuellement ne charge rien due à l'architecture (les caractéristiques sont déjà là via un attribut)
		/// </summary>
		/// <param name="echantillon">
		/// <para>Type : <see cref="Echantillon"/></para>
		/// <para>Nom : echantillon</para>
		/// <para>Echantillon pour lequel on charge les informations nécessaires</para>
		/// </param>
		/// <returns>
		/// <para>Type : <see cref="Echantillon"/></para>
		/// <para>Echantillon chargé</para>
		/// </returns>
		public Echantillon LoadEchantillonForm(Echantillon echantillon) {
			// The block is empty, so the sample is returned as is; characteristics already come
			// with the sample.
			if (echantillon != null && echantillon.Id != 0) {
			}
			
			return echantillon;
		}

		/// <summary>
		/// Récupère les caractéristiques pouvant analyser un échantillon d'une session de distribution
		/// </summary>
		/// <param name="sessionDistribution">
		/// <para><see cref="AbstractSessionDistributionReelle"/></para>
		/// <para>Session de distribution réelle</para>
		/// </param>
		/// <returns>
		/// <para><see cref="ISet{Caracteristique}"/></para>
		/// <para>Liste des caractéristiques</para>
		/// </returns>
		public ISet<Caracteristique> GetCaracteristiques(AbstractSessionDistributionReelle sessionDistribution) {
			ISet<Caracteristique> res = new HashSet<Caracteristique>();

			if (sessionDistribution != null) {
				// The ration is reloaded so that its feed and the feed's category can be used; a
				// session without a ration, feed or category would fail here.
				AbstractRation ration = RationService.LoadRation(sessionDistribution.Ration);
				CategorieAliment categorie = ration.Aliment.Categorie;

				// on récupère toutes les caractéristiques référencées pour la catégorie d'aliment et l'espèce et marquées comme étant des caractéristiques d'échantillon
				IList<ICondition> conditionsLEC = new List<ICondition>();
				// Links are filtered on the session site's species and the feed category, because
				// both together decide what can be measured.
				conditionsLEC.Add(new ConditionEgal(LienEspeceCategorieAliment.CHAMP_ESPECE, sessionDistribution.Site.Espece));
				conditionsLEC.Add(new ConditionEgal(LienEspeceCategorieAliment.CHAMP_CATEGORIE_ALIMENT, categorie));
				
				IList<Relation> relationsLEC = new List<Relation>();
				// This condition is applied to the loaded link-characteristic collection, so only
				// characteristics flagged for samples are fetched.
				ICondition condition = new ConditionEgal(LienEspeceCategorieAlimentCaracteristique.CHAMP_IS_CARACTERISTIQUE_ECHANTILLON, true);
				Relation relation = new Relation(
						LienEspeceCategorieAliment.CHAMP_LIENS_ESPECE_CATEGORIE_ALIMENT_CARACTERISTIQUE,
						new ICondition[] { condition },
						new Relation(LienEspeceCategorieAlimentCaracteristique.CHAMP_CARACTERISTIQUE,
							new Relation(Caracteristique.CHAMP_UNITE_MESURE),
							new Relation(Caracteristique.CHAMP_VALEURS_DISCRETES)
						)
					);
				relationsLEC.Add(relation);

				foreach (LienEspeceCategorieAliment lien in LienEspeceCategorieAlimentDAO.GetLiensEspeceCategorieAliment(conditionsLEC, relationsLEC, null)) {
					foreach (Caracteristique c in lien.LiensEspeceCategorieAlimentCaracteristique.Select(l => l.Caracteristique)) {
						// The set removes a characteristic shared by several links according to
						// its equality rules.
						res.Add(c);
					}
				}
			}
			
			return res;
		}

		/// <summary>
		/// Permet de savoir si l'échantillon est correct
		/// Il est correct lorsqu'il n'y a pas d'erreur
		/// </summary>
		/// <param name="echantillon">
		/// <para>Type : <see cref="Echantillon"/></para>
		/// <para>Nom : echantillon</para>
		/// <para>Echantillon à tester</para>
		/// </param>
		/// <param name="erreurs">
		/// <para>Type : <see cref="IDictionary{T, U}"/> où T= <see cref="string"/> et U = <see cref="string"/></para>
		/// <para>Nom : erreurs</para>
		/// <para>Variable de sortie permettant de connaître les erreurs</para>
		/// </param>
		/// <param name="warnings">
		/// <para>Type : <see cref="IDictionary{T, U}"/> où T= <see cref="string"/> et U = <see cref="string"/></para>
		/// <para>Nom : warnings</para>
		/// <para>Variable de sortie permettant de connaître les warnings</para>
		/// </param>
		/// <returns>
		/// <para>Type : <see cref="bool"/></para>
		/// <para>True s'il n'y a pas d'erreurs, false sinon</para>
		/// </returns>
		public bool IsEchantillonOK(Echantillon echantillon, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings) {
			bool res = true;
			erreurs = new Dictionary<string, string>();
			warnings = new Dictionary<string, string>();

            // controle de l'élément prélevé obligatoire
            if (echantillon.ElementPreleve == null) {
				res = false;
				// The field key and wording come from the sample, so the message names the kind of
				// element sampled.
				erreurs[echantillon.ElementPreleveChamp] = string.Format("L'échantillon doit être lié à {0}.", echantillon.ElementPreleveLibelleArticleIndefini);
			}

			// controle de la date : doit être postérieure à la date de l'élément prélevé
			if (echantillon.Date < echantillon.ElementPreleveDateReference) {
				res = false;
				erreurs[Echantillon.CHAMP_DATE] = string.Format("La date de l'échantillon doit être égale ou supérieure à la date {0}.", echantillon.ElementPreleveLibellePreposition);
			}

			// controle du numéro obligatoire
			if (string.IsNullOrWhiteSpace(echantillon.Numero)) {
				res = false;
				erreurs[Echantillon.CHAMP_NUMERO] = "Le numéro de l'échantillon est obligatoire.";
			}

			// controle de la quantité : doit être inférieur à la quantité de l'élément prélevé
			if (echantillon.ElementPreleveQuantite != -1 && echantillon.Quantite >= echantillon.ElementPreleveQuantite) {
				res = false;
				erreurs[Echantillon.CHAMP_QUANTITE] = string.Format("La quantité de l'échantillon doit être inférieure à la quantité {0}.", echantillon.ElementPreleveLibellePreposition);
			}

			return res;
		}

		/// <summary>
		/// Sauvegarde ou met à jour un échantillon
		/// </summary>
		/// <param name="echantillon">
		/// <para>Type : <see cref="Echantillon"/></para>
		/// <para>Nom : echantillon</para>
		/// <para>Echantillon à sauvegarder ou à mettre à jour</para>
		/// </param>
		/// <returns>
		/// <para>Type : <see cref="bool"/></para>
		/// <para>True si la sauvegarde a réussi, false sinon</para>
		/// </returns>
		public bool SaveIsNew(Echantillon echantillon) {
			bool isNew = EchantillonDAO.SaveIsNew(echantillon);
			// The sampled session or ration lists its samples (inverse side): it holds the new one
			// too while the same NHibernate session keeps it in memory.
			AbstractSessionDistributionReelle session = (AbstractSessionDistributionReelle)echantillon.SessionOfferts ?? echantillon.SessionRefus;
			if (session != null) {
				session.Echantillons.Add(echantillon);
			} else if (echantillon.RationConsommations != null && echantillon.RationConsommations.EchantillonsConsommations != null) {
				echantillon.RationConsommations.EchantillonsConsommations.Add(echantillon);
			}
			return isNew;
		}

		/// <summary>
		/// Indique si la suppression de l'échantillon indiqué est possible ou non
		/// </summary>
		/// <param name="echantillon">
		/// <para>Type : <see cref="Echantillon"/></para>
		/// <para>Nom : echantillon</para>
		/// <para>Echantillon à tester</para>
		/// </param>
		/// <param name="message">
		/// <para>Type : <see cref="string"/></para>
		/// <para>Nom : message</para>
		/// <para>Message de retour</para>
		/// </param>
		/// <returns>
		/// <para>Type : <see cref="bool"/></para>
		/// <para>True si la suppression est possible, false sinon</para>
		/// </returns>
		public bool IsSuppressionPossible(Echantillon echantillon, out string message) {
			// Samples are never blocked from deletion here: this always returns true with an empty
			// message.
			bool res = true;
			message = "";

			return res;
		}

		/// <summary>
		/// Supprimer logiquement un échantillon
		/// </summary>
		/// <param name="echantillon">
		/// <para>Type : <see cref="Echantillon"/></para>
		/// <para>Nom : echantillon</para>
		/// <para>Echantillon à supprimer</para>
		/// </param>
		public void Supprimer(Echantillon echantillon) {
			EchantillonDAO.Delete(echantillon);
		}

		#endregion
	}
}

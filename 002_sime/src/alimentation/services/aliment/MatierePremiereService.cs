using sime.alimentation.business.aliment;
using sime.alimentation.dao.aliment;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.draverex;
using System.Collections.Generic;
namespace sime.alimentation.services.aliment {
	/// <summary>
	/// Service over raw materials of a feed category: listing, validation, saving and deletion. Its
	/// DAO and category service are private auto-properties, so they must be set from outside, by
	/// injection, before any method is called.
	/// </summary>
	public class MatierePremiereService : IMatierePremiereService {
		#region Propriétés et accesseurs

		private IMatierePremiereDAO MatierePremiereDAO {
			get;
			set;
		}

		private ICategorieAlimentService CategorieAlimentService {
			get;
			set;
		}

		#endregion

		#region Méthodes de IMatierePremiereService

		/// <summary>
		/// Récupère les matières premières d'une catégorie d'aliment
		/// </summary>
		/// <param name="idCategorieAliment">
		/// <para><see cref="System.Int32"/></para>
		/// <para>Identifiant de la catégorie d'aliment</para>
		/// </param>
		/// <returns>
		/// <para><see cref="ISet{MatierePremiere}"/></para>
		/// <para>Liste des matières premières</para>
		/// </returns>
		public ISet<MatierePremiere> GetMatieresPremieres(int idCategorieAliment) {
			// An empty set is returned when the category is not found, so callers never have to
			// test for null.
			ISet<MatierePremiere> res = new HashSet<MatierePremiere>();
			// The raw-materials relation is requested up front so that MatieresPremieres is loaded
			// with the category.
			CategorieAliment categorieAliment = CategorieAlimentService.GetCategorieAliment(idCategorieAliment, 0, new Relation(CategorieAliment.CHAMP_MATIERES_PREMIERES));

			if (categorieAliment != null) {
				// The category's own collection is returned, not a copy, so changes made by the
				// caller reach that collection.
				res = categorieAliment.MatieresPremieres;
			}

			return res;
		}

		/// <summary>
		/// Permet de savoir si la matière première est correcte
		/// Elle est correcte lorsqu'il n'y a pas d'erreur
		/// </summary>
		/// <param name="matierePremiere">
		/// <para><see cref="MatierePremiere"/></para>
		/// <para>Matière première à tester</para>
		/// </param>
		/// <param name="erreurs">
		/// <para><see cref="IDictionary{T, U}"/> où T = <see cref="System.String"/> et U = <see cref="System.String"/></para>
		/// <para>Variable de sortie permettant de connaître les erreurs</para>
		/// </param>
		/// <param name="warnings">
		/// <para><see cref="IDictionary{T, U}"/> où T = <see cref="System.String"/> et U = <see cref="System.String"/></para>
		/// <para>Variable de sortie permettant de connaître les warnings</para>
		/// </param>
		/// <returns>
		/// <para><see cref="System.Boolean"/></para>
		/// <para>True s'il n'y a pas d'erreurs, false sinon</para>
		/// </returns>
		public bool IsMatierePremiereOK(MatierePremiere matierePremiere, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings) {
			bool res = true;
			erreurs = new Dictionary<string, string>();
			warnings = new Dictionary<string, string>();

			// controle du référentiel obligatoire
			if (matierePremiere.Categorie == null) {
				res = false;
				// Errors are keyed by field name, so each field keeps a single message and a later
				// check on the same field replaces the earlier one.
				erreurs[MatierePremiere.CHAMP_CATEGORIE] = "La famille est obligatoire.";
			}

			// controle du nom obligatoire
			if (string.IsNullOrWhiteSpace(matierePremiere.Nom)) {
				res = false;
				erreurs[MatierePremiere.CHAMP_NOM] = "Le nom de la matière première est obligatoire.";
			} else { // controle d'un doublon
				// The duplicate check runs only when a name is present; a blank name already
				// fails, and querying on it would be pointless.
				ICondition condition = new ConditionEgal(MatierePremiere.CHAMP_NOM, matierePremiere.Nom);
				// Excluding the material's own Id stops an update from being reported as a
				// duplicate of itself; for a new material whatever Id it carries is excluded.
				ICondition conditionId = new ConditionValeurUnique(DRAVEREXBusinessBD.CHAMP_ID, OperateurRequeteValeurUnique.DIFFERENT, matierePremiere.Id);
				// The name is compared against every raw material in the DAO, not only those of
				// the same category.
				IList<MatierePremiere> mp = MatierePremiereDAO.GetMatieresPremieres(new List<ICondition>() { condition, conditionId }, null);

				if (mp.Count > 0) {
					res = false;
					erreurs[MatierePremiere.CHAMP_NOM] = "La matière première \"" + matierePremiere.Nom + "\" existe déjà.";
				}
			}

			return res;
		}

		/// <summary>
		/// Sauvegarde ou met à jour une matière première
		/// </summary>
		/// <param name="matierePremiere">
		/// <para><see cref="MatierePremiere"/></para>
		/// <para>Matière première à sauvegarder ou à mettre à jour</para>
		/// </param>
		/// <returns>
		/// <para><see cref="System.Boolean"/></para>
		/// <para>True si la sauvegarde a réussi, false sinon</para>
		/// </returns>
		public bool SaveIsNew(MatierePremiere matierePremiere) {
			bool isNew = MatierePremiereDAO.SaveIsNew(matierePremiere);
			// La famille, gardée par la session, compte aussitôt sa nouvelle matière première : sa
			// liste déjà chargée n'est pas relue de la base.
			if (isNew && matierePremiere.Categorie != null && matierePremiere.Categorie.MatieresPremieres != null) {
				matierePremiere.Categorie.MatieresPremieres.Add(matierePremiere);
			}
			return isNew;
		}

		/// <summary>
		/// Indique si la suppression de la matière première indiquée est possible ou non
		/// </summary>
		/// <param name="matierePremiere">
		/// <para><see cref="MatierePremiere"/></para>
		/// <para>Matière première à tester</para>
		/// </param>
		/// <param name="message">
		/// <para><see cref="string"/></para>
		/// <para>Message de retour</para>
		/// </param>
		/// <returns>
		/// <para><see cref="System.Boolean"/></para>
		/// <para>True si la suppression est possible, false sinon</para>
		/// </returns>
		public bool IsSuppressionPossible(MatierePremiere matierePremiere, out string message) {
			bool res = true;
			message = "";

			// Characteristic values and feeds are loaded explicitly so that their counts can be
			// read here; the material passed in may not have them loaded.
			MatierePremiere matierePremiereLazed = MatierePremiereDAO.GetObjet(matierePremiere.Id, new Relation(MatierePremiere.CHAMP_VALEURS_CARACTERISTIQUES), new Relation(MatierePremiere.CHAMP_ALIMENTS));

			bool isValeursCaracteristiquesPresent = matierePremiereLazed.ValeursCaracteristiques.Count > 0;
			bool isAlimentsPresent = matierePremiereLazed.Aliments.Count > 0;

			if (isValeursCaracteristiquesPresent || isAlimentsPresent) {
				res = false;
				// The joined message reads "... liée à des caractéristiques et des aliments." when
				// both are present, or names only the one present.
				message = "La matière première \"" + matierePremiere.ToString() + "\" est liée à ";
				string separateur = "";

				if (isValeursCaracteristiquesPresent) {
					message += separateur + "des caractéristiques";
					separateur = " et ";
				}
				if (isAlimentsPresent) {
					message += separateur + "des aliments";
					separateur = " et ";
				}

				message += "." + System.Environment.NewLine + "Il n'est pas possible de la supprimer.";
			}

			return res;
		}

		/// <summary>
		/// Supprimer logiquement une matière première
		/// </summary>
		/// <param name="matierePremiere">
		/// <para><see cref="MatierePremiere"/></para>
		/// <para>Matière première à supprimer</para>
		/// </param>
		public void Supprimer(MatierePremiere matierePremiere) {
			// Whether the deletion is logical or physical is decided by the DAO; call
			// IsSuppressionPossible first, because this method checks nothing itself.
			MatierePremiereDAO.Delete(matierePremiere);
		}

		#endregion
	}
}

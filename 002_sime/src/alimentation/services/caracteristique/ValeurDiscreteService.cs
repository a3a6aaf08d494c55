/*
 * Validates, saves and deletes discrete values of a characteristic. Validation reports problems in
 * dictionaries keyed by field name and can restore the previous value, while saving and deleting
 * go directly to the DAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.dao.util;
using sime.alimentation.dao.caracteristique;
using sime.alimentation.business.caracteristique;


namespace sime.alimentation.services.caracteristique
{
	public sealed class ValeurDiscreteService : IValeurDiscreteService
	{
		private IValeurDiscreteDAO ValeurDiscreteDAO { get; set; }

		/// <summary>
		/// Returns false when any error is recorded, and warnings always comes back empty. A
		/// missing characteristic and a blank value are each reported, and the duplicate check runs
		/// only when the value is non-blank and a characteristic is set.
		/// </summary>
		public bool IsValeurDiscreteOK(ValeurDiscrete valeurDiscrete, string ancienneValeur, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
		{
			bool result = true;
			erreurs = new Dictionary<string, string>();
			warnings = new Dictionary<string, string>();
			
			if (valeurDiscrete.Caracteristique == null) {
				result = false;
				erreurs[ValeurDiscrete.CHAMP_CARACTREISTIQUE] = "La caractéristique est obligatoire.";
			}
			
			if (String.IsNullOrWhiteSpace(valeurDiscrete.Valeur)) {
				result = false;
				erreurs[ValeurDiscrete.CHAMP_VALEUR] = "La valeur est obligatoire.";
			}
			else if (valeurDiscrete.Caracteristique != null) {
				// The comparison is case-sensitive and runs against every value of the
				// characteristic, and an unchanged value equal to ancienneValeur never counts as a
				// duplicate. For example, renaming "A" to "B" when "B" exists fails and resets
				// Valeur to "A".
				Func<ValeurDiscrete, bool> predicate = (v) => valeurDiscrete.Valeur.Equals(v.Valeur) && !valeurDiscrete.Valeur.Equals(ancienneValeur);
				ValeurDiscrete valeurExistante = valeurDiscrete.Caracteristique.ValeursDiscretes.FirstOrDefault(predicate);
				if (valeurExistante != null) {
					result = false;
					erreurs[ValeurDiscrete.CHAMP_VALEUR] = "La valeur \"" + valeurDiscrete.Valeur + "\" existe déjà.";
					valeurDiscrete.Valeur = ancienneValeur;
				}
			}
			
			return result;
		}
		/// <summary>
		/// Always allows deletion and returns an empty message.
		/// </summary>
		public bool IsSuppressionPossible(ValeurDiscrete valeurDiscrete, out string message)
		{
			bool result = true;
			message = "";
			return result;
		}

		public bool SaveIsNew(ValeurDiscrete valeurDiscrete)
		{
			return ValeurDiscreteDAO.SaveIsNew(valeurDiscrete);
		}
		
		public void Supprimer(ValeurDiscrete valeurDiscrete)
		{
			ValeurDiscreteDAO.Delete(valeurDiscrete);
		}
	}
}

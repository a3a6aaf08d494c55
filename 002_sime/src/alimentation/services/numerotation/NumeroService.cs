/*
 * Checks and stores the numbers attached to foods and to supplies, passing saves and deletions for
 * each kind straight to its own DAO. Validation collects messages into error and warning
 * dictionaries keyed by field name, so a form can mark each field, and returns false when either
 * dictionary received a message.
 */
using sime.alimentation.business.numerotation;
using sime.alimentation.dao.numerotation;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace sime.alimentation.services.numerotation
{
	public sealed class NumeroService : INumeroService
    {
        private INumeroAlimentDAO NumeroAlimentDAO { get; set; }
        private INumeroApprovisionnementDAO NumeroApprovisionnementDAO { get; set; }

		public bool SaveIsNew(NumeroAliment numeroAliment)
        {
            return NumeroAlimentDAO.SaveIsNew(numeroAliment);
        }

		public bool SaveIsNew(NumeroApprovisionnement numeroApprovisionnement)
        {
            return NumeroApprovisionnementDAO.SaveIsNew(numeroApprovisionnement);
        }

		/// <summary>
		/// Each check runs on its own, so one call can report several missing fields at once; the
		/// dictionaries are always new and empty at the start, even when the input is valid.
		/// </summary>
		public bool IsNumeroAlimentOK(NumeroAliment numeroAliment, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
		{
            bool isOK = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            if (numeroAliment.Aliment == null)
            {
                isOK = false;
                erreurs[NumeroAliment.CHAMP_ALIMENT] = "L'aliment est obligatoire.";
            }

            if (numeroAliment.TypeNumero == null)
            {
                isOK = false;
                erreurs[NumeroAliment.CHAMP_TYPE_NUMERO] = "Le type de numéro est obligatoire.";
            }

            if (string.IsNullOrWhiteSpace(numeroAliment.Valeur))
            {
                isOK = false;
                erreurs[NumeroAliment.CHAMP_VALEUR] = "La valeur est obligatoire.";
            }
            else if (numeroAliment.TypeNumero != null && !string.IsNullOrWhiteSpace(numeroAliment.TypeNumero.ExpressionReguliere))
            {
                // The pattern is unanchored unless it anchors itself, so IsMatch accepts a value
                // that contains a match anywhere.
                Regex regexNomNonAutorise = new Regex(numeroAliment.TypeNumero.ExpressionReguliere);
                if (!regexNomNonAutorise.IsMatch(numeroAliment.Valeur))
                {
                    // A format mismatch is stored as a warning, not an error, yet it still makes
                    // the method return false.
                    isOK = false;
                    warnings[NumeroAliment.CHAMP_VALEUR] = "La valeur ne respecte pas le format du type de numéro.";
                }
            }

			return isOK;
		}

		/// <summary>
		/// Deleting a food number is always allowed; the message is returned empty.
		/// </summary>
		public bool IsSuppressionPossible(NumeroAliment numeroAliment, out string message)
		{
            message = "";

			return true;
		}

		public void Supprimer(NumeroAliment numeroAliment)
		{
            NumeroAlimentDAO.Delete(numeroAliment);
		}

		public void Supprimer(NumeroApprovisionnement numeroApprovisionnement)
		{
            NumeroApprovisionnementDAO.Delete(numeroApprovisionnement);
		}
    }
}

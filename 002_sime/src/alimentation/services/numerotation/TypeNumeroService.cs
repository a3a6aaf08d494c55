/*
 * Reads, checks and deletes number types through one DAO. Reads catch any exception, write it to
 * the console and return an empty list, so callers never see a load failure, only no results. The
 * name check and the choice of unused types both build on these reads, and deletion is refused
 * while foods or supplies still use the type.
 */
using sime.alimentation.business.numerotation;
using sime.alimentation.dao.numerotation;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.services.numerotation
{
	public sealed class TypeNumeroService : ITypeNumeroService
    {
        private ITypeNumeroDAO TypeNumeroDAO { get; set; }

		public bool SaveIsNew(TypeNumero typeNumero)
        {
            return TypeNumeroDAO.SaveIsNew(typeNumero);
        }

		/// <summary>
		/// Starts from an empty list so that a failed load returns it instead of null.
		/// </summary>
		public IList<TypeNumero> GetTypesNumeros()
		{
            IList<TypeNumero> typesNumeros = new List<TypeNumero>();

            try
            {
                typesNumeros = TypeNumeroDAO.GetTypesNumeros();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            return typesNumeros;
		}

		/// <summary>
		/// Returns the types not yet used by the given food numbers; with no numbers, or a null
		/// set, it returns every type.
		/// </summary>
		public IList<TypeNumero> GetTypesNumerosNonUtilises(ISet<NumeroAliment> numeros)
		{
            IList<TypeNumero> typesNumeros;

            if (numeros == null || numeros.Count == 0)
            {
                typesNumeros = GetTypesNumeros();
            }
            else
            {
                typesNumeros = new List<TypeNumero>();

                // A set removes repeats: numbers whose types have ids 3, 3 and 5 give {3, 5}, and
                // the query then excludes those two ids.
                ISet<object> idsNumerosUtilises = new HashSet<object>();
                foreach (NumeroAliment numero in numeros)
                {
                    // Each number must have a type here, because its Id is read directly.
                    idsNumerosUtilises.Add(numero.TypeNumero.Id);
                }

                ICondition conditionTypesNumerosNonUtilises = new ConditionValeursMultiples(DRAVEREXBusinessBD.CHAMP_ID, OperateurRequeteValeursMultiples.NOT_IN, idsNumerosUtilises);

                try
                {
                    typesNumeros = TypeNumeroDAO.GetTypesNumeros(conditionTypesNumerosNonUtilises);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }

            return typesNumeros;
		}

		public bool IsSuppressionPossible(TypeNumero typeNumero, out string message)
		{
            bool isOK = true;
            message = "";

            // Reloads the type by id with both child collections loaded, since the object passed
            // in may not have them.
            TypeNumero numeroAvecFilsCharges = TypeNumeroDAO.GetObjet(typeNumero.Id,
                new Relation(TypeNumero.CHAMP_NUMEROS_ALIMENTS),
                new Relation(TypeNumero.CHAMP_NUMEROS_APPROVISIONNEMENTS)
            );

            bool isLieAliment = numeroAvecFilsCharges.NumerosAliments.Count > 0;
            bool isLieApprovisionnement = numeroAvecFilsCharges.NumerosApprovisionnements.Count > 0;

            if (isLieAliment || isLieApprovisionnement)
            {
                isOK = false;
                // With both links the text reads "… est lié à des numéros d'aliments et des
                // numéros d'approvisionnements.", and with one link there is no " et ".
                message = "Le type de numéro \"" + typeNumero.Nom + "\" est lié à ";
                string lien = "";

                if (isLieAliment)
                {
                    message += lien + "des numéros d'aliments";
                    lien = " et ";
                }

                if (isLieApprovisionnement)
                {
                    message += lien + "des numéros d'approvisionnements";
                }

                message += "." + Environment.NewLine + "Il n'est pas possible de le supprimer.";
            }

			return isOK;
		}

		public void Supprimer(TypeNumero typeNumero)
		{
            TypeNumeroDAO.Delete(typeNumero);
		}

		public bool IsTypeNumeroOK(TypeNumero typeNumero, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
		{
            bool isOK = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            // Uniqueness is only checked when the name is not blank.
            if (string.IsNullOrWhiteSpace(typeNumero.Nom))
            {
                isOK = false;
                erreurs[TypeNumero.CHAMP_NOM] = "Le nom du type de numéro est obligatoire.";
            }
            else 
            {
                // The Id test keeps a saved type from clashing with itself; names compare exactly,
                // so case and spacing count.
                Func<TypeNumero, bool> conditionNomDejaExistant = ((t) => (t.Nom == typeNumero.Nom && t.Id != typeNumero.Id));
                // Compares against every type loaded; if loading fails the list is empty and no
                // duplicate is reported.
                TypeNumero typeNumeroSelectionne = GetTypesNumeros().FirstOrDefault(conditionNomDejaExistant);
                if (typeNumeroSelectionne != null)
                {
                    isOK = false;
                    erreurs[TypeNumero.CHAMP_NOM] = "Le nom \"" + typeNumero.Nom + "\" existe déjà.";
                }
            }

			return isOK;
		}
    }
}

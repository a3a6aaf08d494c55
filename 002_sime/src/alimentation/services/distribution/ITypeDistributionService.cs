/*
 * Declares distribution type lookups by id or by configuration code, an unfiltered list and a
 * per-user enumerable. It also declares form loading, validation, saving, a deletion check and
 * deletion.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.distribution;
using sime.commun_alimentation.business;

namespace sime.alimentation.services.distribution
{
    public interface ITypeDistributionService
    {
        TypeDistribution GetTypeDistribution(int id);

        /// <summary>
        /// Overload resolution selects by argument type: an int selects the id lookup, a string the
        /// code lookup.
        /// </summary>
        TypeDistribution GetTypeDistribution(string codeParametrage);

        TypeDistribution LoadTypeDistributionForm(TypeDistribution typeDistribution);

        IList<TypeDistribution> GetTypesDistribution();

        /// <summary>
        /// Overloads differ by argument count: with no argument the result is an IList, with a user
        /// argument it is an IEnumerable.
        /// </summary>
        IEnumerable<TypeDistribution> GetTypesDistribution(Utilisateur_Alimentation utilisateur);

        bool IsTypeDistributionOK(TypeDistribution typeDistribution, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool SaveIsNew(TypeDistribution typeDistribution);

        bool IsSuppressionPossible(TypeDistribution typeDistribution, out string message);

        void Supprimer(TypeDistribution typeDistribution);
    }
}

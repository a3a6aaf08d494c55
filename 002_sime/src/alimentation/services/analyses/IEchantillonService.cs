/*
 * Declares sample operations: loading for a form, listing the characteristics of an actual
 * distribution session, validating with separate error and warning dictionaries, saving, deleting,
 * and a deletion check that returns a message beside its bool.
 */
using System.Collections.Generic;
using sime.alimentation.business.analyses;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.distribution.session;

namespace sime.alimentation.services.analyses
{
    public interface IEchantillonService
    {
        Echantillon LoadEchantillonForm(Echantillon echantillon);

        ISet<Caracteristique> GetCaracteristiques(AbstractSessionDistributionReelle sessionDistribution);

        bool IsEchantillonOK(Echantillon echantillon, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings);

        bool SaveIsNew(Echantillon echantillon);

        bool IsSuppressionPossible(Echantillon echantillon, out string message);

        void Supprimer(Echantillon echantillon);
    }
}

/*
 * Declares validation, a deletion check, saving and deletion for discrete values. Validation also
 * takes the previous value as a string, alongside the entity, and fills separate error and warning
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.caracteristique;

namespace sime.alimentation.services.caracteristique
{
    public interface IValeurDiscreteService
    {
        bool IsValeurDiscreteOK(ValeurDiscrete valeurDiscrete, String ancienneValeur, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool IsSuppressionPossible(ValeurDiscrete valeurDiscrete, out string message);

        bool SaveIsNew(ValeurDiscrete valeurDiscrete);

        void Supprimer(ValeurDiscrete valeurDiscrete);
    }
}

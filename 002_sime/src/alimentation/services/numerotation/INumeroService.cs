/*
 * Declares saving and deletion for aliment numbers and supply numbers, with validation and a
 * deletion check for aliment numbers only. SaveIsNew and Supprimer are overloaded, so the
 * argument's static type selects the version called.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.numerotation;

namespace sime.alimentation.services.numerotation
{
    public interface INumeroService
    {
        bool SaveIsNew(NumeroAliment numeroAliment);

        bool SaveIsNew(NumeroApprovisionnement numeroApprovisionnement);

        bool IsNumeroAlimentOK(NumeroAliment numeroAliment, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool IsSuppressionPossible(NumeroAliment numeroAliment, out string message);

        void Supprimer(NumeroAliment numeroAliment);

        void Supprimer(NumeroApprovisionnement numeroApprovisionnement);
    }
}

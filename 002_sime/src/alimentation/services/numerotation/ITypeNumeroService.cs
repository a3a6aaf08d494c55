/*
 * Declares number type operations: a full list, a list filtered against a set of aliment numbers,
 * a deletion check, deletion, validation and saving. Results come back as ILists.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.numerotation;

namespace sime.alimentation.services.numerotation
{
    public interface ITypeNumeroService
    {
        IList<TypeNumero> GetTypesNumeros();

        IList<TypeNumero> GetTypesNumerosNonUtilises(ISet<NumeroAliment> numeros);

        bool IsSuppressionPossible(TypeNumero typeNumero, out string message);

        void Supprimer(TypeNumero typeNumero);

        bool IsTypeNumeroOK(TypeNumero typeNumero, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool SaveIsNew(TypeNumero typeNumero);
    }
}

/*
 * Declares lookup, validation, saving and deletion for raw materials. Lookup is keyed by an
 * aliment category id and returns an ISet, so the result holds no duplicates under the set's
 * equality.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.aliment;

namespace sime.alimentation.services.aliment
{
    public interface IMatierePremiereService
    {
        ISet<MatierePremiere> GetMatieresPremieres(int idCategorieAliment);

        bool IsMatierePremiereOK(MatierePremiere matierePremiere, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool SaveIsNew(MatierePremiere matierePremiere);

        bool IsSuppressionPossible(MatierePremiere matierePremiere, out string message);

        void Supprimer(MatierePremiere matierePremiere);
    }
}

/*
 * Declares measurement unit operations. There are three list queries: all units, aliment units and
 * characteristic units. The interface also chooses a default unit from a list of sites, and
 * declares form loading, validation, a deletion check, deletion and saving.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.business;

namespace sime.alimentation.services.caracteristique
{
    public interface IUniteMesureService
    {
        UniteMesure LoadUniteMesureForm(UniteMesure uniteMesure);

        IList<UniteMesure> GetUnitesMesure();

        IList<UniteMesure> GetUnitesMesureAliment();

        IList<UniteMesure> GetUnitesMesureCaracteristiques();

        /// <summary>
        /// Takes several sites yet yields one unit; this signature does not fix the result for an
        /// empty list.
        /// </summary>
        UniteMesure GetUniteMesureDefaut(IList<Site_Alimentation> sites);

        bool IsSuppressionPossible(UniteMesure uniteMesure, out string message);

        void Supprimer(UniteMesure uniteMesure);

        bool IsUniteMesureOK(UniteMesure uniteMesure, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool SaveIsNew(UniteMesure uniteMesure);
    }
}

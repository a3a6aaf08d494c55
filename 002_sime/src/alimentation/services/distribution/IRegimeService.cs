/*
 * Declares regime operations and regime-period operations. These cover form loading, the periods
 * of an animal lot at a date, the regimes of a site, and validation, deletion checks and saving
 * for both. Deletion is declared for regimes only, along with mapping in both directions between
 * regime aliments and site–aliment links.
 */
using System;
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.alimentation.business.distribution;
using sime.commun_alimentation.business.lot;
using sime.alimentation.business.distribution.regime;

namespace sime.alimentation.services.distribution
{
    public interface IRegimeService
    {
        Regime LoadRegimeForm(Regime regime);

        IEnumerable<PeriodeRegime> GetPeriodesRegime(AbstractLotAnimaux lot, DateTime date);

        IList<Regime> GetRegimes(Site_Alimentation site);

        /// <summary>
        /// LienSiteAliment is written fully qualified in both mappings.
        /// </summary>
        IEnumerable<AlimentRegime> GetAlimentsRegimeFromLiensSiteAliment(Regime regime, IEnumerable<sime.alimentation.business.aliment.LienSiteAliment> liensSiteAliment);

        /// <summary>
        /// The reverse mapping takes a start-of-use date, which the forward mapping does not take.
        /// </summary>
        IEnumerable<sime.alimentation.business.aliment.LienSiteAliment> GetLiensSiteAlimentFromAlimentsRegime(IEnumerable<AlimentRegime> alimentsRegime, DateTime dateDebutUtilisation);

        bool IsRegimeOK(Regime regime, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool IsSuppressionPossible(Regime regime, out string message);

        bool IsPeriodeRegimeOK(PeriodeRegime periodeRegime, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool IsSuppressionPossible(PeriodeRegime periodeRegime, out string message);

        bool SaveIsNew(Regime regime);

        void Supprimer(Regime regime);

        bool SaveIsNew(PeriodeRegime periodeRegime);
    }
}

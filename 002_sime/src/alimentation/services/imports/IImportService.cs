/*
 * Declares lookups of site–distribution-type links by id, or by a user or site plus a type
 * configuration code. It also declares a use check, form loading, validation, saving, and mappings
 * in both directions between these links' aliment entries and site–aliment links.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.distribution;
using sime.commun_alimentation.business;
using sime.alimentation.business.aliment;
using sime.alimentation.business.imports;

namespace sime.alimentation.services.imports
{
    public interface IImportService
    {
        LienSiteTypeDistribution GetLienSiteTypeDistribution(int id);

        /// <summary>
        /// This overload and the site overload differ only in the first argument's type, so a bare
        /// null there can match both; cast it.
        /// </summary>
        LienSiteTypeDistribution GetLienSiteTypeDistribution(Utilisateur_Alimentation utilisateur, string codeParametrageTypeDistribution);

        LienSiteTypeDistribution GetLienSiteTypeDistribution(Site_Alimentation site, string codeParametrageTypeDistribution);

        LienSiteTypeDistribution LoadLienSiteTypeDistributionForm(LienSiteTypeDistribution lienSiteTypeDistribution);

        /// <summary>
        /// Utilise mirrors the lookup overloads, by user or by site, but returns only a bool.
        /// </summary>
        bool Utilise(Utilisateur_Alimentation utilisateur, string codeParametrageTypeDistribution);

        bool Utilise(Site_Alimentation site, string codeParametrageTypeDistribution);

        bool IsLienSiteTypeDistributionOK(LienSiteTypeDistribution lienSiteTypeDistribution, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool SaveIsNew(LienSiteTypeDistribution lienSiteTypeDistribution);

        IEnumerable<LienSiteTypeDistributionAliment> GetLiensSiteTypeDistributionAlimentFromLiensSiteAliment(LienSiteTypeDistribution lienSiteTypeDistribution, IEnumerable<LienSiteAliment> liensSiteAliment);

        IEnumerable<LienSiteAliment> GetLiensSiteAlimentFromLiensSiteTypeDistributionAliment(IEnumerable<LienSiteTypeDistributionAliment> liensSiteTypeDistributionAliment);
    }
}

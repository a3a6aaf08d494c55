/*
 * Declares consumption place operations: form loading and saving, plus two lookups. One lookup
 * takes a site and an optional distribution type that defaults to null. The other takes a
 * site–distribution-type link.
 */
using System.Collections.Generic;
using sime.alimentation.business.distribution.consommation;
using sime.commun_alimentation.business;
using sime.alimentation.business.distribution;

namespace sime.alimentation.services.distribution
{
    public interface ILieuConsommationService
    {
        LieuConsommation LoadLieuConsommationForm(LieuConsommation lieuConsommation);

        IEnumerable<LieuConsommation> GetLieuxConsommation(Site_Alimentation site, TypeDistribution typeDistribution = null);

        IEnumerable<LieuConsommation> GetLieuxConsommation(LienSiteTypeDistribution lienSiteTypeDistribution);

        bool SaveIsNew(LieuConsommation lieuConsommation);
    }
}

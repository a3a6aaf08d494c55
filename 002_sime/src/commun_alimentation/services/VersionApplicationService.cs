/*
 * Looks up application version records of type "IHM", either by a given number or as the one with
 * the highest number.
 */
using System.Collections.Generic;
using System.Linq;
using sime.commun.business;
using sime.commun_alimentation.dao.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.services
{
    public class VersionApplicationService : IVersionApplicationService
    {
        private IVersionApplicationDAO VersionApplicationDAO { get; set; }

        public VersionApplication GetVersionApplication(int numero)
        {
            ICondition conditionType = new ConditionEgal(VersionApplication.CHAMP_TYPE, "IHM");
            ICondition conditionNumero = new ConditionEgal(VersionApplication.CHAMP_NUMERO, numero);
            return VersionApplicationDAO.GetVersionApplication(new ICondition[] {conditionType, conditionNumero});
        }

        public VersionApplication GetDerniereVersionApplication()
        {
            ICondition conditionType = new ConditionEgal(VersionApplication.CHAMP_TYPE, "IHM");
            IList<VersionApplication> versions = VersionApplicationDAO.GetVersionsApplication(new ICondition[] {conditionType});
            VersionApplication versionCourante = null;
            // The guard matters because Max throws on an empty sequence; null or empty results
            // give null instead.
            if (versions != null && versions.Count > 0)
            {
                int dernierNumero = versions.Max(v => v.Numero);
                // If several IHM rows share the highest number, the first one the DAO returned is
                // used.
                versionCourante = versions.First(v => v.Numero == dernierNumero);
            }
            return versionCourante;
        }
    }
}

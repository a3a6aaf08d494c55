/*
 * Extends the units-and-sites tree so that each site node expands into that site's diets, fetched
 * from the diet service. Every other node expands as the base tree does.
 */
using sime.alimentation.business.distribution.regime;
using sime.alimentation.services;
using sime.alimentation.services.distribution;
using sime.commun_alimentation.vues.business;
using sime.commun_alimentation.vues.business.arborescence;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.distribution.regime
{
    public class ArborescenceRegimesParUnitesSitesVue : ArborescenceUnitesSitesVue
    {
        private IRegimeService regimeService;

        public ArborescenceRegimesParUnitesSitesVue(DateTime dateTravail) : base(dateTravail, true, true)
        {
            // The service is obtained only while the program is running. Otherwise regimeService
            // stays null, so GetRegimes and the expansion of sites need the program running.
            if (Program.IsRunning)
                regimeService = ServicesAlimentation.GetRegimeService();
        }

        public IList<Regime> GetRegimes(Site_Alimentation site)
        {
            return regimeService.GetRegimes(site);
        }

        protected override IEnumerable<DRAVEREXBusiness> GetSousElements(DRAVEREXBusiness element)
        {
            IEnumerable<DRAVEREXBusiness> sousElements;

            // Sites are tested first, so a site's children are its diets rather than what the base
            // tree would give for it.
            if (element is Site_Alimentation)
                sousElements = GetRegimes((Site_Alimentation)element);
            else
                sousElements = base.GetSousElements(element);

            return sousElements;
        }
    }
}

/*
 * Lists the diets of one site and sends deletion checks and deletions to the diet service.
 */
using sime.alimentation.business.distribution.regime;
using sime.alimentation.services;
using sime.alimentation.services.distribution;
using sime.commun_alimentation.business;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.distribution.regime
{
    public class ListeRegimesVue : AbstractListeAvecSuppressionVue<Regime>
    {
        private IRegimeService regimeService;
        public Site_Alimentation Site { get; private set; }

        public override IEnumerable<Regime> Objets
        {
            get
            {
                // Asked of the service on each read, so the list follows the stored diets of Site.
                return regimeService.GetRegimes(Site);
            }
        }

        public ListeRegimesVue(Site_Alimentation site, DateTime dateTravail) : base (dateTravail, true)
        {
            // The service is obtained only while the program is running. Otherwise regimeService
            // stays null, so every member that uses it needs the program running.
            if (Program.IsRunning)
                regimeService = ServicesAlimentation.GetRegimeService();

            Site = site;
        }

        public override bool IsSuppressionPossible(Regime regime, out string message)
        {
            return regimeService.IsSuppressionPossible(regime, out message);
        }

        public override string GetDescription(Regime regime)
        {
            // Wraps the diet's ToString in quotes, giving le régime "…".
            return "le régime \"" + regime.ToString() + "\"";
        }

        public override void Supprimer(Regime regime)
        {
            regimeService.Supprimer(regime);
        }
    }
}

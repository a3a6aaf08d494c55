/*
 * Declares consumption queries over a site and a date range named inclusive at the start and
 * exclusive at the end. The queries filter by distribution type, by presence of samples, or by
 * animal entities. It also declares single and batch saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using sime.alimentation.business.distribution.consommation;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.alimentation.business.distribution;

namespace sime.alimentation.services.distribution
{
    public interface IConsommationService
    {
        /// <summary>
        /// rechercherParJour defaults to true in all three queries, so omitting it passes true.
        /// </summary>
        IEnumerable<Consommation> GetConsommationsTypeDistribution(Site_Alimentation site, DateTime dateDebutInclusive, DateTime dateFinExclusive,
            TypeDistribution typeDistribution, bool rechercherParJour = true);

        IEnumerable<Consommation> GetConsommationsSiteAvecEchantillons(Site_Alimentation site, DateTime dateDebutInclusive, DateTime dateFinExclusive,
            bool rechercherParJour = true);

        IEnumerable<Consommation> GetConsommationsAnimaux(Site_Alimentation site, DateTime dateDebutInclusive, DateTime dateFinExclusive, 
            IEnumerable<AbstractEntiteAnimal> animaux, bool rechercherParJour = true);

        bool SaveIsNew(Consommation consommation);

        /// <summary>
        /// enregistrerRations defaults to true, so Save(list, worker) passes true. The caller
        /// supplies the BackgroundWorker, so any progress reporting or cancellation depends on how
        /// that worker is set up.
        /// </summary>
        void Save(IList<Consommation> consommations, BackgroundWorker backgroundWorker, bool enregistrerRations = true);
    }
}

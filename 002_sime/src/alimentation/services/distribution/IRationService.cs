/*
 * Declares ration lookups and persistence: one general getter and two typed getters by site and
 * aliment, three list queries, loading, saving, a deletion check and deletion.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.distribution.ration;
using sime.commun_alimentation.business;
using sime.alimentation.business.aliment;

namespace sime.alimentation.services.distribution
{
    public interface IRationService
    {
        AbstractRation LoadRation(AbstractRation ration);

        /// <summary>
        /// nouvelleSiInexistante defaults to true in all three getters. Only the simple-ration
        /// getter takes no date.
        /// </summary>
        AbstractRation GetRation(Site_Alimentation site, Aliment aliment, DateTime date, bool nouvelleSiInexistante = true);

        RationSimple GetRationSimple(Site_Alimentation site, Aliment aliment, bool nouvelleSiInexistante = true);

        RationMelangee GetRationMelangee(Site_Alimentation site, Aliment aliment, DateTime date, bool nouvelleSiInexistante = true);

        IList<AbstractRation> GetRations(Site_Alimentation site, DateTime dateDebut, DateTime dateFin);

        IList<RationSimple> GetRationsSimples(Site_Alimentation site, Aliment aliment);

        /// <summary>
        /// nbJoursRecherche defaults to 7, so GetRationsMelangees(site, aliment, date) searches
        /// with 7.
        /// </summary>
        IList<RationMelangee> GetRationsMelangees(Site_Alimentation site, Aliment aliment, DateTime date, int nbJoursRecherche = 7);

        bool SaveIsNew(AbstractRation ration);

        bool IsSuppressionPossible(AbstractRation ration, out string message);

        void Supprimer(AbstractRation ration);
    }
}

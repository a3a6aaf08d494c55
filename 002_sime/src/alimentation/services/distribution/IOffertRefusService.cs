/*
 * Declares operations on planned-offer periods, planned offers, offer sessions and refusal
 * sessions for a site and its animal entities. Periods and both session kinds each follow the same
 * load-for-form, validate and save steps. Each validation returns a bool and fills string-keyed
 * error and warning dictionaries. SaveIsNew is overloaded per entity type, so the argument's
 * static type picks the version called.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.distribution.session;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.distribution;
using sime.alimentation.business.distribution.offertRefus;

namespace sime.alimentation.services.distribution
{
    public interface IOffertRefusService
    {
        /// <summary>
        /// Takes a collection of entities, unlike the other entity parameters, which are
        /// enumerables, and takes a single date.
        /// </summary>
        IEnumerable<PeriodeOffertsPrevisionnels> GetPeriodesOffertsPrevisionnelsRegimeAVolonte(Site_Alimentation site, ICollection<AbstractEntiteAnimal> entites, DateTime date);
        
        PeriodeOffertsPrevisionnels LoadPeriodeOffertsPrevisionnelsForm(PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels);

        bool IsPeriodeOffertsPrevisionnelsOK(PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool SaveIsNew(PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels);

        IList<OffertPrevisionnel> GetOffertsPrevisionnels(IEnumerable<AbstractEntiteAnimal> entites, DateTime date, Aliment aliment);

        /// <summary>
        /// Takes one date-time instead of a start and end, which sets it apart from the other three
        /// session overloads.
        /// </summary>
        IEnumerable<SessionOfferts> GetSessionsOfferts(Site_Alimentation site, DateTime dateHeure, IEnumerable<AbstractEntiteAnimal> entites, Aliment aliment);

        /// <summary>
        /// aliment and typeDistribution default to null, so a call with only a site, two dates and
        /// entites resolves here. A bare null as the fourth argument can match this overload, the
        /// TypeDistribution overload or the Caracteristique overload, so pass a typed value.
        /// </summary>
        IEnumerable<SessionOfferts> GetSessionsOfferts(Site_Alimentation site, DateTime dateDebutDistributionInclusive, DateTime dateFinDistributionExclusive, IEnumerable<AbstractEntiteAnimal> entites, Aliment aliment = null, TypeDistribution typeDistribution = null);

        IEnumerable<SessionOfferts> GetSessionsOfferts(Site_Alimentation site, DateTime dateDebutDistributionInclusive, DateTime dateFinDistributionExclusive, TypeDistribution typeDistribution);

        IEnumerable<SessionOfferts> GetSessionsOfferts(Site_Alimentation site, DateTime dateDebutDistributionInclusive, DateTime dateFinDistributionExclusive, Caracteristique caracteristique);

        SessionOfferts LoadSessionOffertsForm(SessionOfferts sessionOfferts);

        bool IsSessionOffertsOK(SessionOfferts sessionOfferts, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool SaveIsNew(SessionOfferts sessionOfferts);

        SessionRefus LoadSessionRefusForm(SessionRefus sessionRefus);

        bool IsSessionRefusOK(SessionRefus sessionRefus, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool SaveIsNew(SessionRefus sessionRefus);        
    }
}

/*
 * Lists every distribution type and hands both the deletion check and the deletion to the
 * distribution-type service, which the view gets when it is created. Objets asks the service on
 * each read, so every enumeration shows the types as currently stored.
 */
using sime.alimentation.business.distribution;
using sime.alimentation.services;
using sime.alimentation.services.distribution;
using sime.commun_alimentation.vues.util.classes;
using System.Collections.Generic;

namespace sime.alimentation.vues.distribution
{
    public class ListeTypesDistributionVue : AbstractListeAvecSuppressionVue<TypeDistribution>
    {
        public override IEnumerable<TypeDistribution> Objets { get { return typeDistributionService.GetTypesDistribution(); } }

        private ITypeDistributionService typeDistributionService = ServicesAlimentation.GetTypeDistributionService();

        public ListeTypesDistributionVue(System.DateTime dateTravail, bool utiliserDateTravail = true) : base(dateTravail, utiliserDateTravail) { }

        public override bool IsSuppressionPossible(TypeDistribution typeDistribution, out string message)
        {
            return typeDistributionService.IsSuppressionPossible(typeDistribution, out message);
        }

        public override string GetDescription(TypeDistribution typeDistribution)
        {
            // Quotes the type's name; for example, a type named Foin gives: le type de
            // distribution "Foin".
            return "le type de distribution \"" + typeDistribution.Nom + "\"";
        }

        public override void Supprimer(TypeDistribution typeDistribution)
        {
            typeDistributionService.Supprimer(typeDistribution);
        }
    }
}

/*
 * Presents one TypeDistribution to the shared business-view base and hands its checks, saving and
 * reloading to the distribution-type service. The base class holds the object, and the typed
 * property casts it back. Each override is one call to the service.
 */
using sime.alimentation.business.distribution;
using sime.alimentation.services;
using sime.alimentation.enums;
using System.Collections.Generic;
using sime.commun_alimentation.vues.util.classes;
using sime.alimentation.services.distribution;

namespace sime.alimentation.vues.distribution
{
    public class TypeDistributionVue : AbstractDraverexBusinessBdVue
    {
        /// <summary>
        /// Casts the object held by the base class, so it is only valid when the view was built
        /// from a TypeDistribution.
        /// </summary>
        public TypeDistribution TypeDistribution { get { return (TypeDistribution)DraverexBusinessBD; } }


        /// <summary>
        /// Fetched once per view instance from the service locator and used by all three overrides.
        /// </summary>
        ITypeDistributionService typeDistributionService = ServicesAlimentation.GetTypeDistributionService();

        public TypeDistributionVue(TypeDistribution typeDistribution)
            : base(typeDistribution, false, EnumModeAffichage.visualisation) { }


        /// <summary>
        /// Errors and warnings are filled by the service, keyed by string, and the boolean result
        /// comes from the service as well.
        /// </summary>
        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return typeDistributionService.IsTypeDistributionOK(TypeDistribution, out erreurs, out warnings);
        }
        /// <summary>
        /// SaveIsNew receives the same instance the view displays, so the view and the service work
        /// on one object.
        /// </summary>
        public override bool Enregistrer()
        {
            return typeDistributionService.SaveIsNew(TypeDistribution);
        }
        /// <summary>
        /// The base class calls this to get the loaded form of the object; the service loads it
        /// from the current TypeDistribution.
        /// </summary>
        protected override commun_alimentation.draverex.DRAVEREXBusinessBD GetObjetCharge()
        {
            return typeDistributionService.LoadTypeDistributionForm(TypeDistribution);
        }

    }
}

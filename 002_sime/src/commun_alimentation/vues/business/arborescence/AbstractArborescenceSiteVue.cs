/*
 * Abstract tree view bound to one site, with the working date and the utiliserDateTravail flag
 * (true by default) forwarded to the base view. Site is set only by the constructor.
 */
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.draverex;
using System;
using sime.commun_alimentation.business;

namespace sime.commun_alimentation.vues.business.arborescence
{
    public abstract class AbstractArborescenceSiteVue : AbstractArborescenceVue<DRAVEREXBusiness, DRAVEREXBusiness>
    {
        public Site_Alimentation Site { get; private set; }

        public AbstractArborescenceSiteVue(DateTime dateTravail, Site_Alimentation site, bool utiliserDateTravail = true)
            : base(dateTravail, utiliserDateTravail)
        {
            Site = site;
        }
    }
}

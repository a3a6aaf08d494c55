/*
 * Turns a set of animal entities into three IN conditions for a query. They filter on the site
 * database name, the entity type Id and the entity Id, each using the values collected from the
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.business.animal;

namespace sime.alimentation.services.distribution
{
    public class ServicesDistributionUtil
    {
        public static ICondition[] GetConditionsEntites(IEnumerable<AbstractEntiteAnimal> entites)
        {
            // Distinct removes repeated database names and type Ids, which many entities share.
            // Entity Ids are passed as they are.
            ICondition cSite = new ConditionValeursMultiples(
                AbstractElementAvecEntiteAnimal.CHAMP_ENTITE_BD,
                OperateurRequeteValeursMultiples.IN,
                entites.Select(e => e.Site.NomBD).Distinct());

            ICondition cTypeEntite = new ConditionValeursMultiples(
                AbstractElementAvecEntiteAnimal.CHAMP_ENTITE_TYPE_ID,
                OperateurRequeteValeursMultiples.IN,
                entites.Select(e => e.TypeEntite.Id).Distinct());

            ICondition cNomEntite = new ConditionValeursMultiples(
                AbstractElementAvecEntiteAnimal.CHAMP_ENTITE_ID,
                OperateurRequeteValeursMultiples.IN,
                entites.Select(e => e.Id));

            ICondition[] conditions = { cSite, cTypeEntite, cNomEntite };

            return conditions;
        }
    }
}

/*
 * Reads and saves places of consumption (LieuConsommation) through their DAO. Lists are filtered
 * by site and, optionally, by distribution type; they load the site and type objects and are
 * sorted by name. A single load fetches a place again by Id with the requested relations.
 */
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using sime.alimentation.dao.distribution;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution;

namespace sime.alimentation.services.distribution
{
    public class LieuConsommationService : ILieuConsommationService
    {
        private ILieuConsommationDAO LieuConsommationDAO { get; set; }


        /// <summary>
        /// Charge en plus l'objet "Site_Alimentation" et l'objet "TypeDistribution" associé au lieu de consommation.
        /// </summary>
        public LieuConsommation LoadLieuConsommationForm(LieuConsommation lieuConsommation)
        {
            return LoadLieuConsommation(lieuConsommation,
                new Relation(LieuConsommation.CHAMP_SITE),
                new Relation(LieuConsommation.CHAMP_TYPE_DISTRIBUTION));
        }


        public IEnumerable<LieuConsommation> GetLieuxConsommation(Site_Alimentation site, 
            TypeDistribution typeDistribution = null)
        {
            // A null site skips the query and returns this empty list instead of querying every
            // place.
            IEnumerable<LieuConsommation> lieuxConsommation = new List<LieuConsommation>();

            if (site != null)
            {
                IList<ICondition> conditions = new List<ICondition>();
                ICondition conditionSite = new ConditionEgal(LieuConsommation.CHAMP_SITE, site);
                conditions.Add(conditionSite);

                // Without a type, every place of the site is returned, whatever its distribution
                // type.
                if (typeDistribution != null)
                {
                    ICondition conditionTypeDistribution = new ConditionEgal(
                        LieuConsommation.CHAMP_TYPE_DISTRIBUTION, typeDistribution);
                    conditions.Add(conditionTypeDistribution);
                }

                Relation relationSite = new Relation(LieuConsommation.CHAMP_SITE);
                Relation relationTypeDistribution = new Relation(LieuConsommation.CHAMP_TYPE_DISTRIBUTION);

                IList<Relation> relations = new List<Relation>() { relationSite, relationTypeDistribution };
                // Results are ordered by place name.
                Tri tri = new Tri(LieuConsommation.CHAMP_NOM);
                IList<Tri> tris = new List<Tri>() { tri };

                lieuxConsommation = LieuConsommationDAO.GetLieuxConsommation(conditions, relations, tris);
            }

            return lieuxConsommation;
        }


        public IEnumerable<LieuConsommation> GetLieuxConsommation(LienSiteTypeDistribution lienSiteTypeDistribution)
        {
            // The link supplies both filters. Its TypeDistribution may be null, which lists all
            // the site's places, but the link itself must not be null.
            return GetLieuxConsommation(lienSiteTypeDistribution.Site, lienSiteTypeDistribution.TypeDistribution);
        }



        public bool SaveIsNew(LieuConsommation lieuConsommation)
        {
            return LieuConsommationDAO.SaveIsNew(lieuConsommation);
        }



        private LieuConsommation LoadLieuConsommation(LieuConsommation lieuConsommation, params Relation[] relations)
        {
            // A null place, or one with Id 0, is returned unchanged without a DAO call. Otherwise
            // the result is the object from GetObjet, not the argument.
            if (lieuConsommation != null && lieuConsommation.Id != 0)
            {
                lieuConsommation = LieuConsommationDAO.GetObjet(lieuConsommation.Id, relations);
            }

            return lieuConsommation;
        }
    }
}

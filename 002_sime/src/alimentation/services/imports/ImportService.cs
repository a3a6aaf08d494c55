/*
 * Looks up, checks and converts the links between a site and a distribution type. Links are
 * reached in two ways: through TypeDistributionService, which resolves a parameter code to a
 * TypeDistribution whose LiensSiteTypeDistribution are then filtered by site, or through
 * LienSiteTypeDistributionDAO, which loads one link by id together with its related data. Both
 * dependencies are set through properties and must be assigned before any method that uses them is
 * called. Callers reload a link with LoadLienSiteTypeDistributionForm, validate it with
 * IsLienSiteTypeDistributionOK, then persist it with SaveIsNew.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution;
using sime.alimentation.business.imports;
using sime.alimentation.dao.distribution;
using sime.alimentation.services.distribution;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.services.imports
{
    public sealed class ImportService : IImportService
    {
        #region Propriétés

        /// <summary>
        /// Resolves a parameter code to its TypeDistribution for every code-based lookup and for
        /// the Utilise checks.
        /// </summary>
        public ITypeDistributionService TypeDistributionService { get; set; }

        public ILienSiteTypeDistributionDAO LienSiteTypeDistributionDAO { get; set; }

        #endregion

        #region Implémentation IImportService


        /// <summary>
        /// The nested relations load the periods of each animal link and of each aliment link along
        /// with the link itself, so IsLienSiteTypeDistributionOK can walk them.
        /// </summary>
        public LienSiteTypeDistribution GetLienSiteTypeDistribution(int id)
        {
            Relation relationSite = new Relation(LienSiteTypeDistribution.CHAMP_SITE);
            Relation relationTypeDistribution = new Relation(LienSiteTypeDistribution.CHAMP_TYPE_DISTRIBUTION);
            Relation relationLiensSiteTypeDistributionAnimal = new Relation(LienSiteTypeDistribution.CHAMP_LIENS_SITE_TYPE_DISTRIBUTION_ANIMAL, new Relation(LienSiteTypeDistributionAnimal.CHAMP_PERIODES));
            Relation relationLiensSiteTypeDistributionAliment = new Relation(LienSiteTypeDistribution.CHAMP_LIENS_SITE_TYPE_DISTRIBUTION_ALIMENT, new Relation(LienSiteTypeDistributionAliment.CHAMP_PERIODES));

            return LienSiteTypeDistributionDAO.GetObjet(id, relationSite, relationTypeDistribution, relationLiensSiteTypeDistributionAnimal, relationLiensSiteTypeDistributionAliment);
        }

        /// <summary>
        /// Picks which links the user may see: a super user sees every link, a multi-site work site
        /// limits them to the user's Sites, and otherwise only the single work site counts. A link
        /// is returned only when exactly one matches, so zero or several matches give null; for
        /// example, a super user whose type is linked to three sites gets null.
        /// </summary>
        public LienSiteTypeDistribution GetLienSiteTypeDistribution(Utilisateur_Alimentation utilisateur, string codeParametrageTypeDistribution)
        {
            LienSiteTypeDistribution lienSiteTypeDistribution = null;

            TypeDistribution typeDistribution = TypeDistributionService.GetTypeDistribution(codeParametrageTypeDistribution);

            // The query is deferred, so Count() and First() each enumerate it again.
            var liens = (utilisateur.IsSuper)
                            ? typeDistribution.LiensSiteTypeDistribution
                            : (utilisateur.SiteTravail.IsMultiSites)
                                  ? typeDistribution.LiensSiteTypeDistribution.Where(l => utilisateur.Sites.Contains(l.Site))
                                  : typeDistribution.LiensSiteTypeDistribution.Where(l => l.Site.Equals(utilisateur.SiteTravail.Site));

            if (liens.Count() == 1)
            {
                lienSiteTypeDistribution = liens.First();
            }

            return lienSiteTypeDistribution;
        }

        /// <summary>
        /// Unlike the user overload, this returns the first matching link even when several exist,
        /// and null when none does.
        /// </summary>
        public LienSiteTypeDistribution GetLienSiteTypeDistribution(Site_Alimentation site, string codeParametrageTypeDistribution)
        {
            TypeDistribution typeDistribution = TypeDistributionService.GetTypeDistribution(codeParametrageTypeDistribution);

            var liens = typeDistribution.LiensSiteTypeDistribution.Where(l => l.Site.Equals(site));

            return liens.FirstOrDefault();
        }

        /// <summary>
        /// A link with a non-zero id is replaced by a fresh copy loaded with all its relations for
        /// the form. A null link, or one with id 0 that has not been saved yet, is returned
        /// unchanged.
        /// </summary>
        public LienSiteTypeDistribution LoadLienSiteTypeDistributionForm(LienSiteTypeDistribution lienSiteTypeDistribution)
        {
            if (lienSiteTypeDistribution != null && lienSiteTypeDistribution.Id != 0)
            {
                lienSiteTypeDistribution = GetLienSiteTypeDistribution(lienSiteTypeDistribution.Id);
            }
            return lienSiteTypeDistribution;
        }

        #region Test d'utilisation

        /// <summary>
        /// A super user is always treated as using the type; for anyone else the answer comes from
        /// the user's own Utilise check on the resolved type.
        /// </summary>
        public bool Utilise(Utilisateur_Alimentation utilisateur, string codeParametrageTypeDistribution)
        {
            return utilisateur.IsSuper || utilisateur.Utilise(TypeDistributionService.GetTypeDistribution(codeParametrageTypeDistribution));
        }

        /// <summary>
        /// True as soon as the site has at least one link to the type.
        /// </summary>
        public bool Utilise(Site_Alimentation site, string codeParametrageTypeDistribution)
        {
            return GetLienSiteTypeDistribution(site, codeParametrageTypeDistribution) != null;
        }

        #endregion

        #region Vérification des données

        /// <summary>
        /// Gathers every problem instead of stopping at the first one. Errors are keyed by field
        /// constant, so each key holds one message: when several animals have a blank period
        /// number, the last one checked overwrites the earlier messages. A missing site or type
        /// does not skip the period checks. The warnings dictionary is always returned empty.
        /// </summary>
        public bool IsLienSiteTypeDistributionOK(LienSiteTypeDistribution lienSiteTypeDistribution, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            bool isDataOk = true;

            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            if (lienSiteTypeDistribution.Site == null)
            {
                isDataOk = false;
                erreurs[LienSiteTypeDistribution.CHAMP_SITE] = "Le site est obligatoire.";
            }

            if (lienSiteTypeDistribution.TypeDistribution == null)
            {
                isDataOk = false;
                erreurs[LienSiteTypeDistribution.CHAMP_TYPE_DISTRIBUTION] = "Le type de distribution est obligatoire.";
            }

            foreach (LienSiteTypeDistributionAnimal lien in lienSiteTypeDistribution.LiensSiteTypeDistributionAnimal)
            {
                foreach (PeriodeTypeDistributionAnimal periode in lien.Periodes)
                {
                    if (string.IsNullOrWhiteSpace(periode.Numero))
                    {
                        isDataOk = false;

                        erreurs[LienSiteTypeDistribution.CHAMP_LIENS_SITE_TYPE_DISTRIBUTION_ANIMAL] = string.Format("Animal '{0}' : le numéro des périodes doit être renseigné.", lien.Animal);
                        // Stops at the first blank period of this link; the outer loop still moves
                        // on to the next link.
                        break;
                    }
                }
            }

            foreach (LienSiteTypeDistributionAliment lien in lienSiteTypeDistribution.LiensSiteTypeDistributionAliment)
            {
                foreach (PeriodeTypeDistributionAliment periode in lien.Periodes)
                {
                    if (string.IsNullOrWhiteSpace(periode.Numero))
                    {
                        isDataOk = false;

                        erreurs[LienSiteTypeDistribution.CHAMP_LIENS_SITE_TYPE_DISTRIBUTION_ALIMENT] = string.Format("Aliment '{0}' : le numéro des périodes doit être renseigné.", lien.Aliment);
                        break;
                    }
                }
            }
            return isDataOk;
        }

        #endregion

        #region Persistence

        /// <summary>
        /// Persistence goes straight to the DAO; the boolean it returns is passed through
        /// unchanged.
        /// </summary>
        public bool SaveIsNew(LienSiteTypeDistribution lienSiteTypeDistribution)
        {
            return LienSiteTypeDistributionDAO.SaveIsNew(lienSiteTypeDistribution);
        }

        #endregion

        #endregion

        #region Méthodes

        /// <summary>
        /// Builds one new link per site-aliment link, attached to the given parent and keeping only
        /// its Aliment. A null input gives an empty list. The result is lazy, so new objects are
        /// created each time it is enumerated.
        /// </summary>
        public IEnumerable<LienSiteTypeDistributionAliment> GetLiensSiteTypeDistributionAlimentFromLiensSiteAliment(LienSiteTypeDistribution lienSiteTypeDistribution, IEnumerable<LienSiteAliment> liensSiteAliment)
        {
            return (liensSiteAliment == null)
                       ? new List<LienSiteTypeDistributionAliment>()
                       : liensSiteAliment.Select(lien => new LienSiteTypeDistributionAliment(lienSiteTypeDistribution, lien.Aliment));
        }

        /// <summary>
        /// The site is taken from each link's parent and the start date is DateTime.Today, read
        /// when the lazy result is enumerated rather than when this method is called.
        /// </summary>
        public IEnumerable<LienSiteAliment> GetLiensSiteAlimentFromLiensSiteTypeDistributionAliment(IEnumerable<LienSiteTypeDistributionAliment> liensSiteTypeDistributionAliment)
        {
            return (liensSiteTypeDistributionAliment == null)
                       ? new List<LienSiteAliment>()
                       : liensSiteTypeDistributionAliment.Select(lienSiteTypeDistributionAliment => new LienSiteAliment(lienSiteTypeDistributionAliment.LienSiteTypeDistribution.Site, lienSiteTypeDistributionAliment.Aliment, DateTime.Today));
        }        
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using sime.alimentation.business.imports;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;

namespace sime.alimentation.business.distribution
{
    /// <summary>
    /// Classe représentant le lien entre un site et un type de distribution
    /// </summary>
    public class LienSiteTypeDistribution : AbstractLienSiteElement
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété TypeDistribution
        /// Utilisé pour les requêtes
        /// </summary>
        public static string CHAMP_TYPE_DISTRIBUTION = Utilitaire.GetPropertyName((LienSiteTypeDistribution l) => l.TypeDistribution);
        /// <summary>
        /// Nom de la propriété LiensSiteTypeDistributionAnimal
        /// Utilisé pour les requêtes
        /// </summary>
        public static string CHAMP_LIENS_SITE_TYPE_DISTRIBUTION_ANIMAL = Utilitaire.GetPropertyName((LienSiteTypeDistribution l) => l.LiensSiteTypeDistributionAnimal);
        /// <summary>
        /// Nom de la propriété LiensSiteTypeDistributionAliment
        /// Utilisé pour les requêtes
        /// </summary>
        public static string CHAMP_LIENS_SITE_TYPE_DISTRIBUTION_ALIMENT = Utilitaire.GetPropertyName((LienSiteTypeDistribution l) => l.LiensSiteTypeDistributionAliment);

        #endregion

        #region Propriétés
        /// <summary>
        /// TypeDistribution
        /// </summary>
        public virtual TypeDistribution TypeDistribution
        {
            // TypeDistribution is the base class's Element viewed through its real type; the cast
            // throws if Element was set to any other kind of element.
            get { return (TypeDistribution)Element; }
            set { Element = value; }
        }

        /// <summary>
        /// L'ensemble des liens entre ce lien site/type de distribution et les animaux
        /// </summary>
        public virtual ISet<LienSiteTypeDistributionAnimal> LiensSiteTypeDistributionAnimal { get; set; }

        /// <summary>
        /// L'ensemble des liens entre ce lien site/type de distribution et les aliments
        /// </summary>
        public virtual ISet<LienSiteTypeDistributionAliment> LiensSiteTypeDistributionAliment { get; set; }
        #endregion

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public LienSiteTypeDistribution()
        {
            // Both sets start empty so AjouterAnimal, AjouterAliment and Merge can add to them
            // without a null check; every constructor keeps this rule.
            LiensSiteTypeDistributionAnimal = new HashSet<LienSiteTypeDistributionAnimal>();
            LiensSiteTypeDistributionAliment = new HashSet<LienSiteTypeDistributionAliment>();
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="site">Le site du lien</param>
        /// <param name="typeDistribution">Le type de distribution du lien</param>
        public LienSiteTypeDistribution(Site_Alimentation site, TypeDistribution typeDistribution) : base(site, typeDistribution)
        {
            // Same rule as the default constructor: the two link sets are never null after
            // construction.
            LiensSiteTypeDistributionAnimal = new HashSet<LienSiteTypeDistributionAnimal>();
            LiensSiteTypeDistributionAliment = new HashSet<LienSiteTypeDistributionAliment>();
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="id">L'id du lien</param>
        /// <param name="site">Le site du lien</param>
        /// <param name="typeDistribution">Le type de distribution du lien</param>
        public LienSiteTypeDistribution(int id, Site_Alimentation site, TypeDistribution typeDistribution) : base(id, site, typeDistribution)
        {
            // Same rule as the other constructors: the two link sets are never null after
            // construction.
            LiensSiteTypeDistributionAnimal = new HashSet<LienSiteTypeDistributionAnimal>();
            LiensSiteTypeDistributionAliment = new HashSet<LienSiteTypeDistributionAliment>();
        }

        /// <summary>
        /// Ajouter un lien à <see cref="LiensSiteTypeDistributionAnimal"/>
        /// </summary>
        /// <param name="animal">Animal du lien</param>
        /// <returns>Le lien créé</returns>
        public virtual LienSiteTypeDistributionAnimal AjouterAnimal(Animal animal)
        {
            // The new link points back to this site/type link, and is also added to the set so
            // both sides agree.
            LienSiteTypeDistributionAnimal liensSiteTypeDistributionAnimal = new LienSiteTypeDistributionAnimal(this, animal);
            LiensSiteTypeDistributionAnimal.Add(liensSiteTypeDistributionAnimal);
            return liensSiteTypeDistributionAnimal;
        }

        /// <summary>
        /// Ajouter un lien à <see cref="LiensSiteTypeDistributionAliment"/>
        /// </summary>
        /// <param name="aliment">Aliment du lien</param>
        /// <returns>Le lien créé</returns>
        public virtual LienSiteTypeDistributionAliment AjouterAliment(aliment.Aliment aliment)
        {
            // The new link points back to this site/type link, and is also added to the set so
            // both sides agree.
            LienSiteTypeDistributionAliment liensSiteTypeDistributionAliment = new LienSiteTypeDistributionAliment(this, aliment);
            LiensSiteTypeDistributionAliment.Add(liensSiteTypeDistributionAliment);
            return liensSiteTypeDistributionAliment;
        }

        /// <summary>
        /// Merge les alimentSelections avec les alimentsDesactives sur les liensSiteTypeDistributionAliments existants du lien
        /// </summary>
        /// <param name="alimentsSelectionnes">Les aliments sélectionnés (à avoir)</param>
        /// <param name="alimentsDesactives">Les aliments désactivés (à ne pas avoir)</param>
        /// <returns>Les liensSiteTypeDistributionAliments ajoutés</returns>
        public virtual ISet<LienSiteTypeDistributionAliment> Merge(
            IEnumerable<LienSiteTypeDistributionAliment> alimentsSelectionnes,
            IEnumerable<LienSiteTypeDistributionAliment> alimentsDesactives)
        {
            //-- Suppression des liensSiteTypeDistributionsAliments inexistants
            ISet<LienSiteTypeDistributionAliment> suppressions = new HashSet<LienSiteTypeDistributionAliment>();
            //Liens
            foreach (LienSiteTypeDistributionAliment l in LiensSiteTypeDistributionAliment)
            {
                // A link stays only if it is either selected or disabled; disabled links are kept
                // here but never added below. Contains uses the Equals of
                // LienSiteTypeDistributionAliment, so matching is by equality, not by reference.
                if (!alimentsSelectionnes.Contains(l) && !alimentsDesactives.Contains(l))
                {
                    suppressions.Add(l);
                }
            }
            //Suppressions
            foreach (LienSiteTypeDistributionAliment s in suppressions)
            {
                // Removal runs after the loop because changing LiensSiteTypeDistributionAliment
                // while iterating over it would throw.
                LiensSiteTypeDistributionAliment.Remove(s);
            }

            //-- Ajout des LiensSiteTypeDistributionAliment manquants
            ISet<LienSiteTypeDistributionAliment> ajouts = new HashSet<LienSiteTypeDistributionAliment>();
            //Liens
            foreach (LienSiteTypeDistributionAliment l in alimentsSelectionnes)
            {
                // Only selected links not already present are added, so calling Merge twice with
                // the same input adds nothing the second time and returns an empty set.
                if (!LiensSiteTypeDistributionAliment.Contains(l))
                {
                    LiensSiteTypeDistributionAliment.Add(l);
                    ajouts.Add(l);
                }
            }

            //Renvoi des liens ajoutés
            return ajouts;
        }

        //S'occupent également de supprimer les doublons
        #region GetTypesDistribution, GetSites

        /// <summary>
        /// Renvoi les types de distribution d'une liste de lienSiteTypeDistribution
        /// </summary>
        /// <param name="liensSiteTypeDistribution">liensSiteTypeDistribution</param>
        /// <returns>Les types de distribution de la liste de lienSiteTypeDistribution</returns>
        public static IEnumerable<TypeDistribution> GetTypesDistribution(IEnumerable<LienSiteTypeDistribution> liensSiteTypeDistribution)
        {
            // Null or empty input gives an empty list instead of throwing. Distinct removes a type
            // shared by several links, then the result is sorted by Nom. The query is lazy and
            // runs again on each enumeration.
            return liensSiteTypeDistribution == null || !liensSiteTypeDistribution.Any() ? new List<TypeDistribution>() : liensSiteTypeDistribution.Select((LienSiteTypeDistribution lienSiteTypeDistribution) => lienSiteTypeDistribution.TypeDistribution).Distinct().OrderBy((TypeDistribution t) => t.Nom);
        }

        /// <summary>
        /// Renvoi les sites d'une liste de lienSiteTypeDistribution
        /// </summary>
        /// <param name="liensSiteTypeDistribution">liensSiteTypeDistribution</param>
        /// <returns>Les sites de la liste de lienSiteTypeDistribution</returns>
        public static IEnumerable<Site_Alimentation> GetSites(IEnumerable<LienSiteTypeDistribution> liensSiteTypeDistribution)
        {
            // Null or empty input gives an empty list. Distinct removes a site shared by several
            // links, then the result is sorted by Nom.
            return liensSiteTypeDistribution == null || !liensSiteTypeDistribution.Any() ? new List<Site_Alimentation>() : liensSiteTypeDistribution.Select((LienSiteTypeDistribution lienSiteTypeDistribution) => lienSiteTypeDistribution.Site).Distinct().OrderBy((Site_Alimentation s) => s.Nom);
        }

        #endregion
        #region GetLiensSiteTypeDistribution

        /// <summary>
        /// Créé une liste de lienSiteTypeDistribution à partir du type de distribution et des sites fournis
        /// </summary>
        /// <param name="typeDistribution">Le type de distribution du lien</param>
        /// <param name="sites">Ensemble des sites des liens</param>
        /// <returns>Une liste de lienSiteTypeDistribution </returns>
        public static IEnumerable<LienSiteTypeDistribution> GetLiensSiteTypeDistribution(TypeDistribution typeDistribution, IEnumerable<Site_Alimentation> sites)
        {
            // One new link per site, all with the same type. The Select is lazy, so each
            // enumeration builds new link objects.
            return sites == null || !sites.Any() ? new List<LienSiteTypeDistribution>() : sites.Select((Site_Alimentation site) => new LienSiteTypeDistribution(site, typeDistribution));
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.distribution;
using sime.alimentation.dao.distribution;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.services;

namespace sime.alimentation.services.distribution
{
	/// <summary>
	/// Types de distribution
	/// </summary>
	public sealed class TypeDistributionService : ITypeDistributionService
	{
		#region Constants

		/// <summary>
		/// Nom de la table contenant les paramétrages des types de Distributions
		/// </summary>
		private const string TABLE_PARAMETRAGE_TYPES_DISTRIBUTION = "Types distribution";
	
		#endregion Constants

		#region parametrageService

		/// <summary>
		/// <see cref="IParametrageService"/>
		/// </summary>
		private IParametrageService parametrageService;

		/// <summary>
		/// <see cref="IParametrageService"/>
		/// </summary>
		private IParametrageService ParametrageService
		{
			// Only assigned from outside this class.
			get { return parametrageService; }
			set { parametrageService = value; }
		}

		#endregion parametrageService

		#region ITypeDistributionDAO

		/// <summary>
		/// <see cref="ITypeDistributionDAO"/>
		/// </summary>
		private ITypeDistributionDAO typeDistributionDAO;

		/// <summary>
		/// <see cref="ITypeDistributionDAO"/>
		/// </summary>
		private ITypeDistributionDAO TypeDistributionDAO
		{
			get { return typeDistributionDAO; }
			set { typeDistributionDAO = value; }
		}

		#endregion ITypeDistributionDAO

		#region ILienSiteTypeDistributionDAO

		/// <summary>
		/// <see cref="ILienSiteTypeDistributionDAO"/>
		/// </summary>
		private ILienSiteTypeDistributionDAO lienSiteTypeDistributionDAO;

		/// <summary>
		/// <see cref="ILienSiteTypeDistributionDAO"/>
		/// </summary>
		private ILienSiteTypeDistributionDAO LienSiteTypeDistributionDAO
		{
			get { return lienSiteTypeDistributionDAO; }
			set { lienSiteTypeDistributionDAO = value; }
		}

		#endregion ILienSiteTypeDistributionDAO

		#region methodes publiques

		#region ITypeDistributionService Members

		/// <summary>
		/// Retourne le type de distribution correspondant à l'Id passé en paramètre.
		/// </summary>
		/// <param name="id">Id du type de distribution</param>
		/// <returns>Un type de distribution</returns>
		public TypeDistribution GetTypeDistribution(int id)
		{
			// Loads the site links with the type, so the caller can read them without another
			// query.
			Relation relationLiensSiteTypeDistribution = new Relation(TypeDistribution.CHAMP_LIENS_SITE_TYPE_DISTRIBUTION);

			return TypeDistributionDAO.GetObjet(id, relationLiensSiteTypeDistribution);
		}

		/// <summary>
		/// Retourne le type de distribution correspondant au paramétrage passé en paramètre
		/// </summary>
		/// <param name="codeParametrage">Paramétrage du type de distribution</param>
		/// <returns>Type de distribution</returns>
		public TypeDistribution GetTypeDistribution(string codeParametrage)
		{
			// Stays null unless both the lookup and the load succeed; the finally block relies on
			// this.
			TypeDistribution typeDistribution = null;
			try
			{
				// The configuration value is expected to be the id of the type, written as an
				// integer string.
				string idTypeDistribution = ParametrageService.GetValeur(TABLE_PARAMETRAGE_TYPES_DISTRIBUTION, codeParametrage);
				// int.Parse throws on a null or non-numeric value. That exception is caught below
				// and ends in the generic error.
				typeDistribution = GetTypeDistribution(int.Parse(idTypeDistribution));
			}
			catch (Exception)
			{
			}
			finally
			{
				// Runs on every path. Any failure above, or a load that returned null, becomes
				// this single error, so the cause is not passed on to the caller.
				if (typeDistribution == null)
				{
					throw new Exception("Erreur de paramétrage. Veuillez contacter un administrateur.");
				}
			}
			return typeDistribution;
		}

		/// <summary>
		/// Retourne le type de distribution correspondant à l'id du type de distribution du formulaire.
		/// </summary>
		/// <param name="typeDistribution">Type de distribution</param>
		/// <returns>Type de distribution</returns>
		public TypeDistribution LoadTypeDistributionForm(TypeDistribution typeDistribution)
		{
			// A null type or an Id of 0 comes back unchanged. Otherwise it is reloaded with its
			// site links.
			if (typeDistribution != null && typeDistribution.Id != 0)
			{
				typeDistribution = GetTypeDistribution(typeDistribution.Id);
			}
			return typeDistribution;
		}

        /// <summary>
		/// Retourne la liste des types de distribution.
		/// </summary>
		/// <returns>Liste des types de distribution</returns>
		public IList<TypeDistribution> GetTypesDistribution()
		{
			// Starting with an empty list means a failed query returns an empty list, not null.
			IList<TypeDistribution> typesDistribution = new List<TypeDistribution>();
			try
			{
				// The descending sort puts the "display first" types ahead of the others. Within
				// each group the types are sorted by name.
				Tri triAffichageEnPremier = new Tri(TypeDistribution.CHAMP_IS_AFFICHAGE_EN_PREMIER, OrdreTri.DESC);
				Tri triNom = new Tri(TypeDistribution.CHAMP_NOM);
				typesDistribution = TypeDistributionDAO.GetTypesDistribution(triAffichageEnPremier, triNom);
			}
			catch (Exception e)
			{
				// The exception is only written to the console, and the caller gets the empty
				// list.
				Console.WriteLine(e);
			}
			return typesDistribution;

		}

		/// <summary>
		/// Retourne les types de distribution liés à des sites pour le site de l'utilisateur ou pour tous les sites.
		/// </summary>
		/// <param name="utilisateur">Utilisateur</param>
		/// <returns>Liste des types de distribution</returns>
		public IEnumerable<TypeDistribution> GetTypesDistribution(Utilisateur_Alimentation utilisateur)
		{
			// Super users see every type, with no site filter. Multi-site users see the types of
			// all their sites, and others see only their working site's types.
			return utilisateur.IsSuper ? GetTypesDistribution() : (utilisateur.SiteTravail.IsMultiSites ? GetTypesDistribution(utilisateur.Sites) : GetTypesDistribution(utilisateur.SiteTravail.Site));
		}

		/// <summary>
		/// Retourne la liste des types de distribution pour le site.
		/// </summary>
		/// <param name="site">Site</param>
		/// <returns>Liste des types de distribution</returns>
		private IEnumerable<TypeDistribution> GetTypesDistribution(Site_Alimentation site)
		{
		    // A single site is wrapped in a set so it goes through the same IN query.
		    return GetTypesDistribution(new HashSet<Site_Alimentation> { site });
		}

		/// <summary>
		/// Retourne la liste des types de distribution pour les sites.
		/// </summary>
		/// <param name="sites">Liste des sites</param>
		/// <returns>Liste des types de distribution</returns>
		private IEnumerable<TypeDistribution> GetTypesDistribution(ISet<Site_Alimentation> sites)
		{
			Relation relationSite = new Relation(AbstractLienSiteElement.CHAMP_SITE);
			Relation relationTypeDistribution = new Relation(LienSiteTypeDistribution.CHAMP_TYPE_DISTRIBUTION);
			IList<Relation> relations = new List<Relation> { relationSite, relationTypeDistribution };
			// Filters the links on the site being IN the given set. Types with no site link are
			// never returned by this path.
			ICondition conditionSites = new ConditionValeursMultiples(AbstractLienSiteElement.CHAMP_SITE, OperateurRequeteValeursMultiples.IN, sites);
			IList<ICondition> conditions = new List<ICondition> { conditionSites };
			var lienSiteTypesDistribution = LienSiteTypeDistributionDAO.GetLiensSiteTypeDistribution(conditions, relations, null);
			// A type linked to several of the sites appears once. Distinct depends on how
			// TypeDistribution defines equality.
			return lienSiteTypesDistribution.Select(lienSiteTypeDistribution => lienSiteTypeDistribution.TypeDistribution).Distinct();
		}

		/// <summary>
		/// Teste si la suppression est possible
		/// </summary>
		/// <param name="typeDistribution">Type de distribution</param>
		/// <param name="message">Message</param>
		/// <returns>Possible</returns>
		public bool IsSuppressionPossible(TypeDistribution typeDistribution, out string message)
		{
			bool ok = true;
			message = "";
			return ok;
		}

		/// <summary>
		/// Supprime le type de distribution
		/// </summary>
		/// <param name="typeDistribution">Type de distribution à supprimer</param>
		public void Supprimer(TypeDistribution typeDistribution)
		{
			TypeDistributionDAO.Delete(typeDistribution);
		}

		/// <summary>
		/// Teste si le type de distribution est OK pour le sauvegarder en base.
		/// </summary>
		/// <param name="typeDistribution">Type de distribution</param>
		/// <param name="erreurs">Liste des messages d'erreur</param>
		/// <param name="warnings">Liste des messages d'avertissement</param>
		/// <returns>Retourne vrai si l'enregistrement est OK sinon retourne faux.</returns>
		public bool IsTypeDistributionOK(TypeDistribution typeDistribution, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
		{
			bool ok = true;

			erreurs = new Dictionary<string, string>();
			warnings = new Dictionary<string, string>();

			// The name check and the duplicate check are exclusive. An empty name does not also
			// trigger a duplicate search.
			if (string.IsNullOrWhiteSpace(typeDistribution.Nom))
			{
				ok = false;
				erreurs[TypeDistribution.CHAMP_NOM] = "Le nom du type de distribution est obligatoire.";
			}
			else
			{
				// Compares against every type, on any site. The comparison is exact and
				// case-sensitive, so "Foin" and "foin" do not clash. The type's own Id is
				// excluded, so saving it again without a change passes.
				var doublon = GetTypesDistribution().FirstOrDefault(t => t.Nom == typeDistribution.Nom && t.Id != typeDistribution.Id);
				if (doublon != null)
				{
					ok = false;
					erreurs[TypeDistribution.CHAMP_NOM] = "Le nom \"" + typeDistribution.Nom + "\" existe déjà.";
				}

			}

			return ok;
		}

		/// <summary>
		/// Indique si le type de distribution sera enregistré pour la première fois (insertion) ou non (modification)
		/// </summary>
		/// <param name="typeDistribution">Type de distribution</param>
		/// <returns>true : insertion, false : modification</returns>
		public bool SaveIsNew(TypeDistribution typeDistribution)
		{
			// The DAO decides between insert and update.
			return TypeDistributionDAO.SaveIsNew(typeDistribution);
		}

		#endregion ITypeDistributionService Members

		#endregion methodes publiques
	}
}

#region Références de l'espace de nom
using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.dao.aliment;
using sime.alimentation.services.caracteristique;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.services;
using sime.commun_alimentation.draverex;
#endregion

namespace sime.alimentation.services.aliment
{
    public sealed class CategorieAlimentService : ICategorieAlimentService
    {
        #region Constantes
        private const string TABLE_PARAMETRAGE_CATEGORIES_ALIMENT = "Familles aliment";
        public const string CODE_PARAMETRAGE_MELANGES = "Mélanges";
        #endregion
        #region Variables de services
        private ILienEspeceCategorieAlimentDAO LienEspeceCategorieAlimentDAO { get; set; }
        private ICaracteristiqueService CaracteristiqueService { get; set; }
        private IParametrageService ParametrageService { get; set; }
        #endregion
        #region Variables de DAO
        private ICategorieAlimentDAO CategorieAlimentDAO { get; set; }
        #endregion
        #region Méthodes privées
        /**
        * Récupère la liste des catégories d'aliment.
        */
        private IList<CategorieAliment> GetCategoriesAliment()
        {
            // Failures are written to the console and an empty list is returned instead of
            // throwing.
            IList<CategorieAliment> liste = new List<CategorieAliment>();

            try
            {
                liste = CategorieAlimentDAO.GetCategoriesAliments();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }

            return liste;
        }
        

        /**
        * Récupère les catégories racines (i.e. sans parent).
        * 
        * @param niveauHierarchie permet de spécifier le niveau de parenté des caractéristiques va récupérer. Par défaut, 0 (on récupère seulement les sous-catégories de niveau 1 -> les enfants directs).
        */
        private IList<CategorieAliment> GetCategoriesAlimentRacines(int niveauHierarchie = 0)
        {
            IList<CategorieAliment> liste = new List<CategorieAliment>();

            try
            {
                liste = CategorieAlimentDAO.GetCategoriesRacines(niveauHierarchie);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }

            return liste;
        }
        
        /**
         * Récupère la liste des sous-catégories d'une catégorie d'aliment.
         * 
         * @param categorieParente la catégorie d'aliment parente.
         * @param niveauHierarchie permet de spécifier le niveau de parenté des caractéristiques va récupérer. Par défaut, 0 (on récupère seulement les sous-catégories de niveau 1 -> les enfants directs).
         */
        private IList<CategorieAliment> GetSousCategoriesAliment(CategorieAliment categorieParente, int niveauHierarchie = 0)
        {
            ISet<CategorieAliment> liste = new HashSet<CategorieAliment>();

            // The family is reloaded with one extra hierarchy level so that SousCategories is
            // populated; with niveauHierarchie 0 the reload asks for level 1, i.e. direct
            // children. If the reload fails or finds nothing, an empty list is returned.
            categorieParente = GetCategorieAliment(categorieParente.Id, niveauHierarchie + 1);

            if (categorieParente != null)
            {
                liste = categorieParente.SousCategories;
            }

            return liste.ToList();
        }





        // -------------------
        // Gestion des aliments 
        // -------------------

        #region Récupération des liens entre catégories d'aliments et espèces
        /**
         * Récupération de tous les liens en base de données entre catégories d'aliments et espèces pour une espèce donnée
         */
        private IEnumerable<LienEspeceCategorieAliment> GetLiensEspecesCategoriesAliment(Espece_Alimentation espece)
        {
            return GetLiensEspecesCategoriesAliment(new ICondition[] { GetConditionEspece(espece) });
        }

        /**
         * Récupération de tous les liens en base de données entre catégories d'aliments et espèces pour des espèces données
         */
        private IEnumerable<LienEspeceCategorieAliment> GetLiensEspecesCategoriesAliment(IEnumerable<Espece_Alimentation> especes)
        {
            return GetLiensEspecesCategoriesAliment(new ICondition[] { GetConditionEspeces(especes) });
        }

        /**
         * Récupération des liens en base de données entre catégories d'aliments et espèces ayant pour catégorie parente une catégorie d'aliment racine pour une espèce donnée
         */
        private IEnumerable<LienEspeceCategorieAliment> GetLiensEspecesCategoriesAlimentRacines(Espece_Alimentation espece)
        {
            return GetLiensEspecesCategoriesAlimentRacines(GetConditionEspece(espece));
        }

        /**
         * Récupération des liens en base de données entre catégories d'aliments et espèces ayant pour catégorie parente une catégorie d'aliment racine pour des espèces données
         */
        private IEnumerable<LienEspeceCategorieAliment> GetLiensEspecesCategoriesAlimentRacines(IEnumerable<Espece_Alimentation> especes)
        {
            return GetLiensEspecesCategoriesAlimentRacines(GetConditionEspeces(especes));
        }

        /**
         * Récupération des liens en base de données entre catégories d'aliments et espèces ayant pour catégorie parente une certaine catégorie d'aliment pour une espèce donnée
         */
        private IEnumerable<LienEspeceCategorieAliment> GetLiensEspecesSousCategoriesAliment(CategorieAliment categorieAliment, Espece_Alimentation espece)
        {
            return GetLiensEspecesSousCategoriesAliment(GetConditionEspece(espece), categorieAliment);
        }

        /**
         * Récupération des liens en base de données entre catégories d'aliments et espèces ayant pour catégorie parente une certaine catégorie d'aliment pour des espèces données
         */
        private IEnumerable<LienEspeceCategorieAliment> GetLiensEspecesSousCategoriesAliment(CategorieAliment categorieAliment, IEnumerable<Espece_Alimentation> especes)
        {
            return GetLiensEspecesSousCategoriesAliment(GetConditionEspeces(especes), categorieAliment);
        }

        private ICondition GetConditionEspece(Espece_Alimentation espece)
        {
            return new ConditionEgal(LienEspeceCategorieAliment.CHAMP_ESPECE, espece);
        }

        private ICondition GetConditionEspeces(IEnumerable<Espece_Alimentation> especes)
        {
            return new ConditionValeursMultiples(LienEspeceCategorieAliment.CHAMP_ESPECE, OperateurRequeteValeursMultiples.IN, especes);
        }

        /**
         * Récupération des liens en base de données entre catégories d'aliments et espèces ayant pour catégorie parente une catégorie d'aliment racine pour une certaine condition sur les espèces donnée
         */
        private IEnumerable<LienEspeceCategorieAliment> GetLiensEspecesCategoriesAlimentRacines(ICondition conditionEspeces)
        {
            return GetLiensEspecesCategoriesAliment(conditionEspeces, OperateurRequeteValeurUnique.IS_NULL, null);
        }

        /**
         * Récupération des liens en base de données entre catégories d'aliments et espèces ayant pour catégorie parente une certaine catégorie d'aliment pour une certaine condition sur les espèces donnée
         */
        private IEnumerable<LienEspeceCategorieAliment> GetLiensEspecesSousCategoriesAliment(ICondition conditionEspeces, CategorieAliment categorieAliment)
        {
            return GetLiensEspecesCategoriesAliment(conditionEspeces, OperateurRequeteValeurUnique.EGAL, categorieAliment);
        }

        /**
         * Récupération des liens en base de données entre catégories d'aliments et espèces ayant pour catégorie parente une certaine catégorie d'aliment ou non selon l'opérateur (IS_NULL pour les catégories racines ou EGAL pour les sous-catégories) pour une certaine condition sur les espèces donnée
         */
        private IEnumerable<LienEspeceCategorieAliment> GetLiensEspecesCategoriesAliment(ICondition conditionEspeces, OperateurRequeteValeurUnique operateurCategorieParente, CategorieAliment valeurCategorieParente)
        {
            // The parent condition is built on the nested path of the linked family, e.g. the
            // family field then the parent field joined by ".". IS_NULL with a null value selects
            // root families; EGAL with a family selects its direct children.
            ICondition conditionCategorieParente = new ConditionValeurUnique(LienEspeceCategorieAliment.CHAMP_CATEGORIE_ALIMENT + "." + CategorieAliment.CHAMP_CATEGORIE_PARENTE, operateurCategorieParente, valeurCategorieParente);
            return GetLiensEspecesCategoriesAliment(new ICondition[] { conditionEspeces, conditionCategorieParente });
        }

        /**
         * Récupération des liens en base de données entre catégories d'aliments et espèces pour un ensemble de conditions données
         */
        private IEnumerable<LienEspeceCategorieAliment> GetLiensEspecesCategoriesAliment(params ICondition[] conditions)
        {
            // On any query failure the exception is only written to the console and an empty list
            // is returned, so callers cannot tell an error from no results.
            IEnumerable<LienEspeceCategorieAliment> liste = new List<LienEspeceCategorieAliment>();

            try
            {
                // The family is loaded with its parent and its site links because
                // GetCategoriesFromLiens reads LiensSiteCategorieAliment on each returned family;
                // the filter depends on these relations being fetched here.
                Relation relationEspece = 
                    new Relation(LienEspeceCategorieAliment.CHAMP_ESPECE);
                Relation relationCategorieAliment = 
                    new Relation(LienEspeceCategorieAliment.CHAMP_CATEGORIE_ALIMENT, 
                        new Relation(CategorieAliment.CHAMP_CATEGORIE_PARENTE),
                        new Relation(CategorieAliment.CHAMP_LIENS_SITE_CATEGORIE_ALIMENT));
                IList<Relation> relations = new List<Relation>()
                {
                    relationEspece,
                    relationCategorieAliment
                };

                // Results are sorted by the linked family's name, so every list built from these
                // links comes out in alphabetical order of family name.
                Tri tri = new Tri(LienEspeceCategorieAliment.CHAMP_CATEGORIE_ALIMENT + "." + CategorieAliment.CHAMP_NOM);
                IList<Tri> tris = new List<Tri>()
                {
                    tri
                };

                liste = LienEspeceCategorieAlimentDAO.GetLiensEspeceCategorieAliment(
                    conditions, 
                    relations,
                    tris
                );
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }

            return liste;
        }
        #endregion

        #region Division des catégories d'aliments par sites
        private IEnumerable<CategorieAliment> GetCategoriesAliment(Site_Alimentation site, bool filtrer)
        {
            return GetCategoriesFromLiens(GetLiensEspecesCategoriesAliment(site.Espece), site, filtrer);
        }

        private IEnumerable<CategorieAliment> GetCategoriesAliment(ISet<Site_Alimentation> sites, bool filtrer)
        {
            return GetCategoriesFromLiens(GetLiensEspecesCategoriesAliment(Site_Alimentation.GetEspeces(sites)), sites, filtrer);
        }

        private IEnumerable<CategorieAliment> GetCategoriesAlimentRacines(Site_Alimentation site, bool filtrer)
        {
            return GetCategoriesFromLiens(GetLiensEspecesCategoriesAlimentRacines(site.Espece), site, filtrer);
        }

        private IEnumerable<CategorieAliment> GetCategoriesAlimentRacines(ISet<Site_Alimentation> sites, bool filtrer)
        {
            return GetCategoriesFromLiens(GetLiensEspecesCategoriesAlimentRacines(Site_Alimentation.GetEspeces(sites)), sites, filtrer);
        }

        private IEnumerable<CategorieAliment> GetSousCategoriesAliment(CategorieAliment categorieAliment, Site_Alimentation site, bool filtrer)
        {
            return GetCategoriesFromLiens(GetLiensEspecesSousCategoriesAliment(categorieAliment, site.Espece), site, filtrer);
        }

        private IEnumerable<CategorieAliment> GetSousCategoriesAliment(CategorieAliment categorieAliment, ISet<Site_Alimentation> sites, bool filtrer)
        {
            return GetCategoriesFromLiens(GetLiensEspecesSousCategoriesAliment(categorieAliment, Site_Alimentation.GetEspeces(sites)), sites, filtrer);
        }


        /**
         * Construit, pour un site donné, les liens site-catégorie correspondant à une liste de catégories d'aliments.
         */
        private IEnumerable<LienSiteCategorieAliment> GetLiensSiteCategoriesAliments(IEnumerable<CategorieAliment> categoriesAliments, Site_Alimentation site)
        {
            IEnumerable<LienSiteCategorieAliment> liste = new List<LienSiteCategorieAliment>();
            // The Select is lazy: each enumeration of the result creates new link objects, which
            // are never persisted here.
            if(categoriesAliments.Any())
            {
                liste = categoriesAliments.Select(c => new LienSiteCategorieAliment(site, c));
            }

            return liste;
        }

        /**
         * fonction générique permettant de récupérer à partir d'une liste de liens entre espèces et catégories d'aliments la liste des catégories d'aliments correspondante.
         * selon le booléen [filtrer], seuls les liens site-catégories présents dans la liste des liens site-catégories de la catégorie seront renvoyées, sinon si la liste des liens site-catégories de la catégories est vide, on la renvoie sans filtre
         */
        private IEnumerable<CategorieAliment> GetCategoriesFromLiens(IEnumerable<LienEspeceCategorieAliment> liensEspeceCategoriesAliment, Site_Alimentation site, bool filtrer)
        {
            Func<LienSiteCategorieAliment, bool> conditionFiltre;

            conditionFiltre = lienSiteCategorieAliment => lienSiteCategorieAliment.Site.Equals(site);

            return GetCategoriesFromLiens(liensEspeceCategoriesAliment, filtrer, conditionFiltre);
        }

        /**
         * fonction générique permettant de récupérer à partir d'une liste de liens entre espèces et catégories d'aliments la liste des catégories d'aliments correspondante.
         * selon le booléen [filtrer], seuls les liens site-catégories présents dans la liste des liens site-catégories de la catégorie seront renvoyées, sinon si la liste des liens site-catégories de la catégories est vide, on la renvoie sans filtre
         */
        private IEnumerable<CategorieAliment> GetCategoriesFromLiens(IEnumerable<LienEspeceCategorieAliment> liensEspeceCategoriesAliment, ISet<Site_Alimentation> sites, bool filtrer)
        {
            Func<LienSiteCategorieAliment, bool> conditionFiltre;

            conditionFiltre = lienSiteCategorieAliment => sites.Contains(lienSiteCategorieAliment.Site);

            return GetCategoriesFromLiens(liensEspeceCategoriesAliment, filtrer, conditionFiltre);
        }

        /**
         * fonction générique permettant de récupérer à partir d'une liste de liens entre espèces et catégories d'aliments la liste des catégories d'aliments correspondante.
         * selon le booléen [filtrer], seuls les liens site-catégories présents dans la liste des liens site-catégories de la catégorie seront renvoyées, sinon si la liste des liens site-catégories de la catégories est vide, on la renvoie sans filtre
         */
        private IEnumerable<CategorieAliment> GetCategoriesFromLiens(IEnumerable<LienEspeceCategorieAliment> liensEspeceCategoriesAliment, bool filtrer, Func<LienSiteCategorieAliment, bool> conditionFiltre)
        {
            // With filtrer true, a family with no site links at all is kept for every site; only
            // families that have site links must have one matching the given site or sites. With
            // filtrer false every family from the species links is returned. Families are
            // de-duplicated, so a family linked to two of the requested species appears once.
            return (filtrer ?
                liensEspeceCategoriesAliment
                    .Where(
                        lienEspeceCategoriesAliment => 
                            lienEspeceCategoriesAliment.CategorieAliment.LiensSiteCategorieAliment.Count == 0 ||
                            lienEspeceCategoriesAliment.CategorieAliment.LiensSiteCategorieAliment.Any(conditionFiltre)
                    )
                : liensEspeceCategoriesAliment
            ).Select((LienEspeceCategorieAliment lienEspeceCategoriesAliment) => lienEspeceCategoriesAliment.CategorieAliment).Distinct();
        }

        #endregion
        #endregion
        #region Méthodes publiques

        /**
         * Récupère la liste des catégories d'aliment.<br />
         * @param utilisateur Utilisateur_Alimentation - l'utilisateur
         * @param limiterASitesUtilisateur bool - limiter la récupération des catégories aux sites de l'utilisateur ou non (faux pour la liste des catégories racines entre autres éventuellement)
         */
        public IEnumerable<CategorieAliment> GetCategoriesAliment(Utilisateur_Alimentation utilisateur, bool limiterASitesUtilisateur = true)
        {
            // A super user sees every family with no species or site filtering, and
            // limiterASitesUtilisateur is ignored. Others are filtered through the species of all
            // their sites when the working site is multi-site, otherwise through the single
            // working site only.
            return 
                utilisateur.IsSuper ? 
                    GetCategoriesAliment() : 
                    (
                        utilisateur.SiteTravail.IsMultiSites ?
                            GetCategoriesAliment(utilisateur.Sites, limiterASitesUtilisateur) :
                            GetCategoriesAliment(utilisateur.SiteTravail.Site, limiterASitesUtilisateur)
                    );
        }

        /**
         * Récupère la liste des catégories d'aliment au premier niveau d'arborescence.<br />
         * @param utilisateur Utilisateur_Alimentation - l'utilisateur
         * @param limiterASitesUtilisateur bool - limiter la récupération des catégories aux sites de l'utilisateur ou non (faux pour la liste des catégories racines entre autres éventuellement)
         */
        public IEnumerable<CategorieAliment> GetCategoriesAlimentRacines(Utilisateur_Alimentation utilisateur, bool limiterASitesUtilisateur = true)
        {
            return 
                utilisateur.IsSuper ? 
                    GetCategoriesAlimentRacines() : 
                    (
                        utilisateur.SiteTravail.IsMultiSites ?
                            GetCategoriesAlimentRacines(utilisateur.Sites, limiterASitesUtilisateur) :
                            GetCategoriesAlimentRacines(utilisateur.SiteTravail.Site, limiterASitesUtilisateur)
                    );
        }

        /**
         * Récupère la liste des sous-catégories d'aliment d'une catégorie parente donnée.<br />
         * @param categorieParente la catégorie parente des catégories que l'on veut récupérer
         * @param utilisateur Utilisateur_Alimentation - l'utilisateur
         * @param limiterASitesUtilisateur bool - limiter la récupération des catégories aux sites de l'utilisateur ou non (faux pour la liste des catégories racines entre autres éventuellement)
         */
        public IEnumerable<CategorieAliment> GetSousCategoriesAliment(CategorieAliment categorieParente, Utilisateur_Alimentation utilisateur, bool limiterASitesUtilisateur = true)
        {
            // For a super user the sub-families come from the reloaded parent's SousCategories,
            // not from species links, so ordering and filtering differ from the other two
            // branches.
            return 
                utilisateur.IsSuper ? 
                    GetSousCategoriesAliment(categorieParente) : 
                    (
                        utilisateur.SiteTravail.IsMultiSites ?
                            GetSousCategoriesAliment(categorieParente, utilisateur.Sites, limiterASitesUtilisateur) :
                            GetSousCategoriesAliment(categorieParente, utilisateur.SiteTravail.Site, limiterASitesUtilisateur)
                );
        }

        /**
         * Récupère la liste des liens sites-catégories racines pour un site donné
         * @param site Site_Alimentation - le site
         */
        public IEnumerable<LienSiteCategorieAliment> GetLiensSiteCategoriesAlimentsRacines(Site_Alimentation site)
        {
            return GetLiensSiteCategoriesAliments(GetCategoriesAlimentRacines(site, true), site);
        }

        /**
         * Récupère la liste des liens sites-sous-catégories pour un site et une catégorie d'aliment donnés
         * @param categorieAliment CategorieAliment - la catégorie d'aliment
         * @param site Site_Alimentation - le site
         */
        public IEnumerable<LienSiteCategorieAliment> GetLiensSiteSousCategoriesAliments(CategorieAliment categorieAliment, Site_Alimentation site)
        {
            return GetLiensSiteCategoriesAliments(GetSousCategoriesAliment(categorieAliment, site, true), site);
        }



        /**
         * Récupère une catégorie d'aliment en fonction de son identifiant
         * 
         * @param id identifiant de la catégorie d'aliment.
         * @param niveauHierarchie permet de spécifier le niveau de parenté des caractéristiques va récupérer. Par défaut, 0 (on récupère seulement les sous-catégories de niveau 1 -> les enfants directs).
         */
        public CategorieAliment GetCategorieAliment(int id, int niveauHierarchie = 0, params Relation[] relations)
        {
            // Returns null when the lookup throws or finds nothing; callers must handle null.
            CategorieAliment categorieAliment = null;

            try
            {
                categorieAliment = CategorieAlimentDAO.GetCategorieAliment(id, niveauHierarchie, relations);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }

            return categorieAliment;
        }

        /**
         * Récupère une catégorie d'aliment spécifique, c'est-à-dire au niveau du paramétrage.
         */
        public CategorieAliment GetCategorieAliment(string codeParametrageCategorieAliment)
        {
            CategorieAliment categorieAliment = null;

            try
            {
                string idcategorieAliment = ParametrageService.GetValeur(TABLE_PARAMETRAGE_CATEGORIES_ALIMENT, codeParametrageCategorieAliment);
                categorieAliment = GetCategorieAliment(int.Parse(idcategorieAliment));
            }
            catch (Exception) {}
            finally
            {
                // The check sits in finally, so any failure above (missing setting, non-numeric
                // value from int.Parse, lookup returning null) ends as this single generic
                // exception; the original exception is swallowed by the empty catch.
                if (categorieAliment == null)
                {
                    // Throwing from finally also replaces any exception still in flight, so
                    // callers never see the underlying cause.
                    throw new Exception("Erreur de paramétrage. Veuillez contacter un administrateur.");
                }
            }

            return categorieAliment;
        }
        
        /**
         * Récupère une catégorie d'aliment en fonction de son identifiant avec également les matières premières.
         * 
         * @param id identifiant de la catégorie d'aliment.
         */
        public CategorieAliment GetCategorieAlimentAvecMatieresPremieres(int id)
        {
            // Hierarchy level 1 loads direct sub-families together with the raw materials sorted
            // by name.
            return GetCategorieAliment(id, 1,
                // On spécifie relations de tri sur la liste selon les noms des matières premières.
                new Relation(CategorieAliment.CHAMP_MATIERES_PREMIERES, new Tri(MatierePremiere.CHAMP_NOM))
            );
        }


        public CategorieAliment LoadCategorieAlimentForm(CategorieAliment categorieAliment)
        {
            // A null family or one with Id 0 (not yet saved) is returned unchanged without
            // querying.
            if (categorieAliment != null && categorieAliment.Id != 0)
            {
                Relation relationLiensEspeceCategorieAliment =
                    new Relation(
                        CategorieAliment.CHAMP_LIENS_ESPECE_CATEGORIE_ALIMENT,
                        new Relation(
                            LienEspeceCategorieAliment.CHAMP_ESPECE
                        )
                    );
                Relation relationCaracteristiques =
                    new Relation(
                        CategorieAliment.CHAMP_CATEGORIES_CARACTERISTIQUES
                    );
                Relation relationLiensEspeceCategorieAlimentCaracteristiqueParent =
                    new Relation(
                        CategorieAliment.CHAMP_LIENS_ESPECE_CATEGORIE_ALIMENT,
                        new Relation(
                            LienEspeceCategorieAliment.CHAMP_LIENS_ESPECE_CATEGORIE_ALIMENT_CARACTERISTIQUE
                        )
                    );
                Relation relationLiensSiteCategorieAliment =
                    new Relation(
                        CategorieAliment.CHAMP_LIENS_SITE_CATEGORIE_ALIMENT
                    );

                // Unlike GetCategorieAliment, this call goes straight to the DAO, so a failure
                // propagates to the caller instead of yielding null.
                categorieAliment = 
                    CategorieAlimentDAO.GetCategorieAliment(
                        categorieAliment.Id,
                        0,
                        new Relation[] {
                            relationLiensEspeceCategorieAliment,
                            relationCaracteristiques,
                            relationLiensEspeceCategorieAlimentCaracteristiqueParent,
                            relationLiensSiteCategorieAliment
                        }
                    );
            }

            return categorieAliment;
        }

        public CategorieAliment LoadCategorieAlimentPourFenetreAliment(CategorieAliment categorieAliment, Utilisateur_Alimentation utilisateur)
        {
            if (categorieAliment != null && categorieAliment.Id != 0)
            {
                // On charge d'abord les catégories de caractéristiques pour lesquelles il y a une caractéristique associée à notre catégorie d'aliments
                IEnumerable<Caracteristique> recupCaracteristiques =
                    CaracteristiqueService.GetCaracteristiques(categorieAliment, utilisateur);

                IEnumerable<CategorieCaracteristique> recupCategoriescaracteristiques =
                    recupCaracteristiques.Select(c => c.Categorie).Distinct();

                IEnumerable<Object> identifiantsCaracteristiques =
                    recupCaracteristiques.Select(c => c.Id).Cast<Object>();

                IEnumerable<Object> identifiantsCategoriesCaracteristiques =
                    recupCategoriescaracteristiques.Select(c => c.Id).Cast<Object>();

                Relation relationCategoriesCaracteristiques =
                    new Relation(
                        CategorieAliment.CHAMP_CATEGORIES_CARACTERISTIQUES,
                        new ICondition[] {
                            new ConditionValeursMultiples(DRAVEREXBusinessBD.CHAMP_ID, OperateurRequeteValeursMultiples.IN, identifiantsCategoriesCaracteristiques)
                        },
                        new Relation(
                            CategorieCaracteristique.CHAMP_CARACTERISTIQUES,
                            new ICondition[] {
                                new ConditionValeursMultiples(DRAVEREXBusinessBD.CHAMP_ID, OperateurRequeteValeursMultiples.IN, identifiantsCaracteristiques)
                            },
                            new Relation(
                                Caracteristique.CHAMP_UNITE_MESURE
                            ),
                            new Relation(
                                Caracteristique.CHAMP_VALEURS_DISCRETES
                            )
                        )
                    );

                // This goes through GetCategorieAliment, so on failure the result is null rather
                // than an exception.
                categorieAliment = GetCategorieAliment(
                    categorieAliment.Id,
                    0,
                    new Relation[] {
                        new Relation(
                            CategorieAliment.CHAMP_CATEGORIE_PARENTE
                        ),
                        new Relation(
                            CategorieAliment.CHAMP_MATIERES_PREMIERES
                        ),
                        relationCategoriesCaracteristiques
                    }
                );
            }

            return categorieAliment;
        }

        public CategorieAliment LoadCategorieParente(CategorieAliment categorieAliment)
        {
            if (categorieAliment != null && categorieAliment.Id != 0)
            {
                // Permet de charger la catégorie parente d'une catégorie d'aliments unique
                Relation relationCategorieParente =
                    new Relation(
                        CategorieAliment.CHAMP_CATEGORIE_PARENTE
                    );

                // Replaces the passed object with a freshly loaded one carrying only the parent
                // relation.
                categorieAliment = 
                    CategorieAlimentDAO.GetCategorieAliment(
                        categorieAliment.Id,
                        0,
                        new Relation[] { relationCategorieParente }
                    );
            }

            return categorieAliment;
        }


        /**
         * Permet de vérifier si une catégorie d'aliments est valide et complète pour l'ajouter ou la mettre à jour en base de données
         * @param categorieAliment CategorieAliment - la catégorie d'aliments à tester
         *
         * @return bool - true si ok, false sinon
         * @return out erreurs - les erreurs relevées
         * @return out warnings - les avertissements relevés
         */
        public bool IsCategorieAlimentOK(CategorieAliment categorieAliment, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            bool bReturn = true;

            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            // NB : le formulaire de catégories d'aliments ne permet pas d'ajouter des catégories parentes mais permet de les modifier; on teste quand même si la catégorie parente est nulle pour se prémunir des cas pathologiques en base (quand Java appelle une méthode du dll par exemple)

            // On teste si le nom de la catégorie d'aliment a bien été renseigné
            if (string.IsNullOrWhiteSpace(categorieAliment.Nom))
            {
                bReturn = false;
                erreurs[CategorieAliment.CHAMP_NOM] = "Le nom de la famille est obligatoire.";
            }
            else
            {
                // Puis on teste si une autre catégorie d'aliments possède déjà ce nom

                Func<CategorieAliment, bool> conditionCategorieAlimentAvecMemeNom =
                    c => c.Nom == categorieAliment.Nom && c.Id != categorieAliment.Id;
                        // NB : La deuxième proprété est là en cas de modification de la catégorie d'aliments (afin de ne pas tester ce nom avec lui-même)

                CategorieAliment categorieAlimentAvecMemeNom;

                // Name uniqueness is checked only among siblings: root families against other
                // roots, sub-families against the children of the same parent. Two families under
                // different parents may share a name.
                if (categorieAliment.CategorieParente == null)
                {
                    categorieAlimentAvecMemeNom =
                        GetCategoriesAlimentRacines(0).FirstOrDefault(conditionCategorieAlimentAvecMemeNom);
                }
                else
                {
                    categorieAlimentAvecMemeNom =
                        GetSousCategoriesAliment(categorieAliment.CategorieParente, 0).FirstOrDefault(conditionCategorieAlimentAvecMemeNom);
                }

                if (categorieAlimentAvecMemeNom != null)
                {
                    bReturn = false;
                    erreurs[CategorieAliment.CHAMP_NOM] = "La famille \"" + categorieAliment.Nom + "\" existe déjà.";
                }
            }

            // Le code et le libellé de date doivent être spécifiés uniquement pour les catégories d'aliments racines seulement
            if (categorieAliment.CategorieParente == null)
            {
                // On teste si le code de la catégorie d'aliment a bien été renseigné
                if (string.IsNullOrWhiteSpace(categorieAliment.Code))
                {
                    bReturn = false;
                    erreurs[CategorieAliment.CHAMP_CODE] = "Le code de la famille est obligatoire.";
                }

                // On teste si le libellé de date de la catégorie d'aliment a bien été renseigné
                if (string.IsNullOrWhiteSpace(categorieAliment.LibelleDate))
                {
                    bReturn = false;
                    erreurs[CategorieAliment.CHAMP_LIBELLE_DATE] = "Le libellé de la date est obligatoire.";
                }
            }

            return bReturn;
        }




        /**
         * Vérifie s'il est possible de supprimer une catégorie d'aliments.
         *
         * @return true si possible, false sinon
         */
        public bool IsSuppressionPossible(CategorieAliment categorieAliment, out string message)
        {
            bool bReturn = true;

            message = "";
            // Loaded with hierarchy level 1 so SousCategories holds direct children; deeper levels
            // are checked by the recursive call on each child, which reloads that child itself. If
            // this lookup fails it returns null and the following Count accesses throw.
            CategorieAliment categorieAlimentBase =
                GetCategorieAliment(
                    categorieAliment.Id,
                    1,
                    new Relation[] {
                        new Relation(CategorieAliment.CHAMP_MATIERES_PREMIERES),
                        new Relation(CategorieAliment.CHAMP_ALIMENTS)
                    }
                );
            // Emptiness is judged on the collections loaded above; the message starts with the
            // family name whenever any of the three is non-empty.
            bool bCategoriesAlimentNonVides = categorieAlimentBase.SousCategories.Count > 0;
            bool bMatieresPremieresNonVides = categorieAlimentBase.MatieresPremieres.Count > 0;
            bool bAlimentsNonVides = categorieAlimentBase.Aliments.Count > 0;

            if(bMatieresPremieresNonVides || bAlimentsNonVides || bCategoriesAlimentNonVides)
            {
                // Pour la sortie finale
                message = "La famille d'aliments \"" + categorieAlimentBase.Nom + "\" contient des ";
            }

            // Raw materials or foods block deletion outright; sub-families alone only turn the
            // message into a confirmation question, unless some descendant holds raw materials or
            // foods.
            if(bMatieresPremieresNonVides || bAlimentsNonVides)
            {
                bReturn = false;

                if(bMatieresPremieresNonVides)
                {
                    // Example: both present gives "... contient des matières premières ainsi que
                    // des aliments." followed by the refusal line.
                    message = message + "matières premières" + (bAlimentsNonVides ? " ainsi que des " : "");
                }

                if(bAlimentsNonVides)
                {
                    message = message + "aliments";
                }

                message = message + "." + Environment.NewLine + "Il n'est pas possible de la supprimer.";
            }
            else if(bCategoriesAlimentNonVides)
            {
                // Pour la sortie finale
                message = message + "sous-familles";

                // On teste récursivement chacunes de ses descendantes
                string msg;
                foreach(CategorieAliment ca in categorieAlimentBase.SousCategories)
                {
                    // On réutilise la méthode IsSuppressionPossible avec l'objet d'entrée courant : sous-catégorie d'aliments
                    bReturn = IsSuppressionPossible(ca, out msg);

                    if (!bReturn)
                    {
                        message = message + " auxquelles sont liées des matières premières et/ou des aliments." + Environment.NewLine + "Il n'est pas possible de la supprimer.";
                        break; // Sortie de la boucle de vérification
                    }
                }

                // Reached only when every descendant can be deleted; the message then asks for
                // confirmation rather than refusing.
                if (bReturn)
                {
                    message = message + "." + Environment.NewLine + "Êtes-vous sûr de vouloir la supprimer ?";
                }
            }

            return bReturn;
        }

        public bool SaveIsNew(CategorieAliment categorieAliment)
        {
            bool isNew = CategorieAlimentDAO.SaveIsNew(categorieAliment);
            // La famille parente, gardée par la session, compte aussitôt sa nouvelle sous-famille :
            // sa liste déjà chargée n'est pas relue de la base.
            if (isNew && categorieAliment.CategorieParente != null)
            {
                categorieAliment.CategorieParente.SousCategories.Add(categorieAliment);
            }
            return isNew;
        }

        /**
         * Supprime une catégorie d'aliment en base de données
         */
        public void Supprimer(CategorieAliment categorieAliment)
        {
            // Deletion is delegated without calling IsSuppressionPossible; callers are expected to
            // have checked first.
            CategorieAlimentDAO.Delete(categorieAliment);
        }
        #endregion
    }
}

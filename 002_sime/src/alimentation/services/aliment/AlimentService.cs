/*
 * Manages food items (Aliment) for the feeding screens: loading them with the associations a
 * caller needs, listing them through their site links (LienSiteAliment) filtered by category,
 * site, species and usage dates, checking them before save or delete, and saving them with a
 * generated code. Reads go through the private LoadAliment and GetLiensSiteAliment helpers, which
 * hand Relation trees and ICondition lists to the DAOs. Category lookups and code sequence numbers
 * come from the two injected services. IsAlimentOK is meant to run before SaveIsNew, whose
 * SetCodeAliment throws when category, principal site or date is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.numerotation;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using sime.commun.helper;

using sime.alimentation.dao;
using sime.alimentation.dao.aliment;
using sime.alimentation.services.caracteristique;

namespace sime.alimentation.services.aliment
{
    /// <summary>
    /// Holds no state of its own beyond the four injected collaborators, so each call works only
    /// from its arguments and the DAO results.
    /// </summary>
    public sealed class AlimentService : IAlimentService
    {
        #region Proprietes

        /// <summary>
        /// Supplies the category used by new items, the "Mélanges" category for the mix rule, and a
        /// category's items for the duplicate-name check.
        /// </summary>
        private ICategorieAlimentService CategorieAlimentService { get; set; }
        /// <summary>
        /// Returns the per-site, per-year counter used to number generated codes.
        /// </summary>
        private ISequenceCodeAlimentService SequenceCodeAlimentService { get; set; }
        private IAlimentDAO AlimentDAO { get; set; }
        private ILienSiteAlimentDAO LienSiteAlimentDAO { get; set; }

        /// <summary>
        /// Loads ingredients with each ingredient's food item and that item's category. Public so
        /// callers can reuse the same tree; a new instance is built on every access.
        /// </summary>
        public Relation RelationIngredients
        {
            get
            {
                return new Relation(Aliment.CHAMP_INGREDIENTS, new Relation(Ingredient<Aliment>.CHAMP_ALIMENT_INGREDIENT, new Relation(Aliment.CHAMP_CATEGORIE)));
            }
        }

        /// <summary>
        /// Used on link queries: loads each link's food item with its category, unit and principal
        /// site, so the items returned from the links are usable without further loads.
        /// </summary>
        private Relation RelationCategorieAliment
        {
            get
            {
                return new Relation(LienSiteAliment.CHAMP_ALIMENT,
                    new Relation(Aliment.CHAMP_CATEGORIE),
                    new Relation(Aliment.CHAMP_UNITE_MESURE),
                    new Relation(Aliment.CHAMP_SITE_PRINCIPAL)
                    );
            }
        }

        /// <summary>
        /// Loads each characteristic value with its characteristic and that characteristic's
        /// category.
        /// </summary>
        private Relation RelationValeursCaracteristiques
        {
            get
            {
                return new Relation(Aliment.CHAMP_VALEURS_CARACTERISTIQUES,
                    new Relation(ValeurCaracteristiqueAliment.CHAMP_CARACTERISTIQUE,
                        new Relation(Caracteristique.CHAMP_CATEGORIE)
                        )
                    );
            }
        }

        /// <summary>
        /// Loads the item's numbers together with their number type.
        /// </summary>
        private Relation RelationNumeros
        {
            get
            {
                return new Relation(Aliment.CHAMP_NUMEROS,
                    new Relation(NumeroAliment.CHAMP_TYPE_NUMERO)
                    );
            }
        }

        /// <summary>
        /// Loads the item's site links together with each link's site.
        /// </summary>
        private Relation RelationSites
        {
            get
            {
                return new Relation(Aliment.CHAMP_LIENS_SITE_ALIMENT,
                    new Relation(AbstractLienSiteElement.CHAMP_SITE)
                    );
            }
        }

        #endregion

        #region Utile fenetre

        /// <summary>
        /// A null item is returned unchanged. Id 0 means an item not yet saved: it is kept as given
        /// and only its category is replaced by the one the category service prepares for this
        /// user. Any other Id reloads the item from the database with everything the edit form
        /// changes.
        /// </summary>
        public Aliment LoadAlimentForm(Aliment aliment, Utilisateur_Alimentation utilisateur)
        {
            // Si l'aliment existe, on le charge de la BD
            if (aliment != null)
            {
                if (aliment.Id == 0)
                {
                    aliment.Categorie = CategorieAlimentService.LoadCategorieAlimentPourFenetreAliment(aliment.Categorie, utilisateur);
                }
                else
                {
                    aliment = LoadAliment(aliment,
                        new Relation(Aliment.CHAMP_CATEGORIE),
                        RelationValeursCaracteristiques, /* pour ajout / suppression / modification des caracteristiques */
                        RelationNumeros, /* pour ajout / suppression / modification des numeros d'aliment */
                        RelationSites, /* pour ajout / suppression / modification des liaisons aliment/site */
                        RelationIngredients, /* pour savoir si des ration de mélange existent */
                        new Relation(Aliment.CHAMP_UNITE_MESURE),
                        new Relation(Aliment.CHAMP_SITE_PRINCIPAL)
                        );
                }
            }

            return aliment;
        }

        /// <summary>
        /// Only items with a non-zero Id are reloaded; otherwise the argument is returned as
        /// passed.
        /// </summary>
        public Aliment LoadAlimentAvecIngredients(Aliment aliment)
        {
            return LoadAliment(aliment,
                RelationIngredients, /* pour avoir les ingredients des aliments */
                new Relation(Aliment.CHAMP_UNITE_MESURE)
                );
        }

        /// <summary>
        /// Chooses the link query from the user's rights: a super user sees the category on every
        /// site; otherwise, when limited to the user's sites, a multi-site working site filters on
        /// all the user's sites and a single one on that site alone; when not limited, links are
        /// kept whose site belongs to a species of the user's sites. Dates narrow every branch the
        /// same way.
        /// </summary>
        public IEnumerable<Aliment> GetAliments(CategorieAliment categorieAliment, Utilisateur_Alimentation utilisateur, bool limiterASitesUtilisateur, DateTime? dateDebut = null, DateTime? dateFin = null)
        {
            IList<LienSiteAliment> lienSiteAliments;

            if (utilisateur.IsSuper)
            {
                lienSiteAliments = GetLiensSiteAlimentParCategorieEtDates(categorieAliment, dateDebut, dateFin);
            }
            else
            {
                if (limiterASitesUtilisateur)
                {
                    if (utilisateur.SiteTravail.IsMultiSites)
                    {
                        lienSiteAliments = GetLiensSiteAlimentParCategorieSitesEtDates(categorieAliment, utilisateur.Sites, dateDebut, dateFin);
                    }
                    else
                    {
                        lienSiteAliments = GetLiensSiteAlimentParCategorieSiteEtDates(categorieAliment, utilisateur.SiteTravail.Site, dateDebut, dateFin);
                    }
                }
                else
                {
                    lienSiteAliments = GetLiensSiteAlimentParCategorieEspecesEtDates(categorieAliment, Site_Alimentation.GetEspeces(utilisateur.Sites), dateDebut, dateFin);
                }
            }

            // The resulting links are turned back into food items by LienSiteAliment.GetAliments.
            return LienSiteAliment.GetAliments(lienSiteAliments);
        }

        /// <summary>
        /// No category filter here: all items linked to the site, narrowed by the dates when a
        /// start date is given.
        /// </summary>
        public IEnumerable<Aliment> GetAliments(Site_Alimentation site, DateTime? dateDebut = null, DateTime? dateFin = null)
        {
            ICondition conditionSite = new ConditionEgal(AbstractLienSiteElement.CHAMP_SITE, site);

            return LienSiteAliment.GetAliments(GetLiensSiteAlimentParDates(dateDebut, dateFin, new List<ICondition>() { conditionSite }));
        }

        public IEnumerable<Aliment> GetAliments(CategorieAliment categorieAliment, Site_Alimentation site, DateTime? dateDebut = null, DateTime? dateFin = null)
        {
            return LienSiteAliment.GetAliments(GetLiensSiteAlimentParCategorieSiteEtDates(categorieAliment, site, dateDebut, dateFin));
        }

        /// <summary>
        /// Same query as the overload above but returns the links themselves, which carry the
        /// per-site usage dates.
        /// </summary>
        public IList<LienSiteAliment> GetLiensSiteAliment(CategorieAliment categorieAliment, Site_Alimentation site, DateTime? dateDebut = null, DateTime? dateFin = null)
        {
            return GetLiensSiteAlimentParCategorieSiteEtDates(categorieAliment, site, dateDebut, dateFin);
        }

        /// <summary>
        /// Gathers every problem instead of stopping at the first, so the form can mark each field.
        /// Messages are keyed by field name, so a later message for the same field replaces an
        /// earlier one.
        /// </summary>
        public bool IsAlimentOK(Aliment aliment, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            bool aliment_OK = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            // Whitespace-only names count as empty, both for the required-name rule and for the
            // duplicate checks below.
            bool baliment_Nom_VideOuNull = string.IsNullOrWhiteSpace(aliment.Nom);
            bool baliment_Nom_Abrege_VideOuNull = string.IsNullOrWhiteSpace(aliment.NomAbrege);
            
            if (baliment_Nom_VideOuNull)
            {
                aliment_OK = false;

                erreurs[Aliment.CHAMP_NOM] = "Le nom de l'aliment est obligatoire.";
            }

            bool bAliment_Categorie_Null = aliment.Categorie == null;

            if (bAliment_Categorie_Null)
            {
                aliment_OK = false;

                erreurs[Aliment.CHAMP_CATEGORIE] = "La famille est obligatoire.";
            }
            else
            {
                // A mix must sit in the category whose name is exactly "Mélanges", as returned by
                // the category service, compared with Equals.
                if (aliment.IsMelange)
                {
                    CategorieAliment categorieMelange = CategorieAlimentService.GetCategorieAliment("Mélanges");

                    if (!aliment.Categorie.Equals(categorieMelange))
                    {
                        aliment_OK = false;

                        erreurs[Aliment.CHAMP_CATEGORIE] = "Un mélange d'aliments doit obligatoirement se trouver dans la famille \"Mélanges\".";
                    }
                }
            }

            bool bAliment_Site_Principal_Null = aliment.SitePrincipal == null;

            // With no site link the principal-site check is skipped, so only the link error is
            // reported.
            if (aliment.LiensSiteAliment.Count == 0)
            {
                aliment_OK = false;

                erreurs[Aliment.CHAMP_LIENS_SITE_ALIMENT] = "L'aliment doit être lié à au moins un site.";
            }
            else
            {
                if (bAliment_Site_Principal_Null)
                {
                    aliment_OK = false;

                    erreurs[Aliment.CHAMP_SITE_PRINCIPAL] = "Vous devez sélectionner le site principal.";
                }

                foreach (LienSiteAliment lienSiteAliment in aliment.LiensSiteAliment)
                {
                    // The order check runs only when both dates are set. If several links fail,
                    // the message for the last one is kept under the shared key.
                    if (!Utilitaire.IsDateNull(lienSiteAliment.DateDebutUtilisation) && !Utilitaire.IsDateNull(lienSiteAliment.DateFinUtilisation) && lienSiteAliment.DateDebutUtilisation > lienSiteAliment.DateFinUtilisation)
                    {
                        aliment_OK = false;

                        erreurs[Aliment.CHAMP_LIENS_SITE_ALIMENT] = "La date de fin d'utilisation doit être supérieure à la date de début d'utilisation pour le site '" + lienSiteAliment.Site.ToString() + "'.";
                    }
                }
            }

            // The duplicate search needs a category to list from and a principal site to compare
            // with, and runs when at least one of name and short name is filled.
            if (!bAliment_Site_Principal_Null && !bAliment_Categorie_Null && !(baliment_Nom_VideOuNull && baliment_Nom_Abrege_VideOuNull))
            {
                ISet<Aliment> alimentsFamille = GetAlimentsParCategorie(aliment.Categorie);

                // test sur nom aliment
                if (!baliment_Nom_VideOuNull)
                {
                    // A duplicate is another item (different Id) in the same category with the
                    // same principal site, the same name and the same Date. For example, two items
                    // named "Orge" on the same site but with different dates are both accepted.
                    Aliment alimentExistant = alimentsFamille.FirstOrDefault(a => a.SitePrincipal.Equals(aliment.SitePrincipal) && a.Nom == aliment.Nom && a.Date == aliment.Date && a.Id != aliment.Id);

                    if (alimentExistant != null)
                    {
                        aliment_OK = false;

                        erreurs[Aliment.CHAMP_NOM] = "L'aliment \"" + alimentExistant.Nom + "\" existe déjà pour la même date.";
                    }
                }
                // test sur nom abrege aliment
                if (!baliment_Nom_Abrege_VideOuNull)
                {
                    // Same rule as for the name, applied to the short name and reported under its
                    // own key.
                    Aliment alimentExistant = alimentsFamille.FirstOrDefault(a => a.SitePrincipal.Equals(aliment.SitePrincipal) && a.NomAbrege == aliment.NomAbrege && a.Date == aliment.Date && a.Id != aliment.Id);

                    if (alimentExistant != null)
                    {
                        aliment_OK = false;

                        erreurs[Aliment.CHAMP_NOM_ABREGE] = "Le nom abrégé \"" + alimentExistant.NomAbrege + "\" existe déjà pour la même date.";
                    }
                }
            }

            if (aliment.UniteMesure == null)
            {
                aliment_OK = false;

                erreurs[Aliment.CHAMP_UNITE_MESURE] = "L'unité de mesure est obligatoire.";
            }

            if (aliment.IsMelange)
            {
                // A mix needs at least two ingredients: a null list or a single ingredient both
                // fail.
                if (aliment.Ingredients == null || aliment.Ingredients.Count < 2)
                {
                    aliment_OK = false;

                    erreurs[Aliment.CHAMP_INGREDIENTS] = "Le mélange doit être composé d'au moins deux ingrédients.";
                }
            }

            return aliment_OK;
        }

        /// <summary>
        /// Reloads the item with its reverse links and refuses deletion if any of the four
        /// collections is non-empty.
        /// </summary>
        public bool IsSuppressionPossible(Aliment aliment, out string message)
        {
            bool suppressionPossible = true;
            message = "";

            Aliment alimentSuppression = LoadAliment(aliment,
                new Relation(Aliment.CHAMP_ALIMENTS_COMPOSES), /* pour savoir si l'aliment est utilisé dans d'autres aliments */
                new Relation(Aliment.CHAMP_RATIONS), /* pour savoir si l'aliment est utilisé dans des rations */
                new Relation(Aliment.CHAMP_APPROVISIONNEMENTS), /* pour savoir si l'aliment est utilisé dans des approvisionnements */
                new Relation(Aliment.CHAMP_VALEURS_CARACTERISTIQUES) /* pour savoir s'il y a des valeurs de caracteristiques associées */
                );

            bool baliment_IsUtilise_AlimentComposes = alimentSuppression.AlimentsComposes.Count > 0;
            bool baliment_IsUtilise_Rations = alimentSuppression.Rations.Count > 0;
            bool baliment_IsUtilise_Approvisionnement = alimentSuppression.Approvisionnements.Count > 0;
            bool baliment_IsUtilise_Caracteristiques = alimentSuppression.ValeursCaracteristiques.Count > 0;

            if (baliment_IsUtilise_AlimentComposes || baliment_IsUtilise_Rations || baliment_IsUtilise_Approvisionnement || baliment_IsUtilise_Caracteristiques)
            {
                suppressionPossible = false;

                // The message names each kind of use, joined by " et ". For example, used by
                // rations and supplies only: "L'aliment "X" est lié à des rations et des
                // approvisionnements." followed by a line stating it cannot be deleted.
                message = "L'aliment \"" + aliment.ToString() + "\" est lié à ";

                // Empty before the first part; set to " et " after each part so that later parts
                // are joined.
                string texteEt = "";

                if (baliment_IsUtilise_AlimentComposes)
                {
                    message += texteEt + "d'autres aliments";
                    texteEt = " et ";
                }

                if (baliment_IsUtilise_Rations)
                {
                    message += texteEt + "des rations";
                    texteEt = " et ";
                }

                if (baliment_IsUtilise_Approvisionnement)
                {
                    message += texteEt + "des approvisionnements";
                    texteEt = " et ";
                }

                if (baliment_IsUtilise_Caracteristiques)
                {
                    message += texteEt + "des caractéristiques";
                    texteEt = " et ";
                }

                message += "." + Environment.NewLine + "Il n'est pas possible de le supprimer.";
            }

            return suppressionPossible;
        }
        #endregion

        #region Transactionel

        /// <summary>
        /// The code is generated before saving so the DAO receives a complete item.
        /// </summary>
        public bool SaveIsNew(Aliment aliment)
        {
            SetCodeAliment(aliment);
            // Keeps only the data matching the item's kind: a simple item loses its ingredients,
            // any other item loses its raw material.
            if (aliment.IsSimple)
            {
                aliment.Ingredients.Clear();
            }
            else
            {
                aliment.MatierePremiere = null;
            }


            // The DAO's boolean result is returned as is.
            return AlimentDAO.SaveIsNew(aliment);
        }

        public void Supprimer(Aliment aliment)
        {
            AlimentDAO.Delete(aliment);
        }

        #endregion

        #region Privé

        /// <summary>
        /// Fetches a fresh copy by Id with the requested associations. A null item or an item with
        /// Id 0 is returned as given, so callers may receive an object whose associations were
        /// never loaded.
        /// </summary>
        private Aliment LoadAliment(Aliment aliment, params Relation[] relations)
        {
            if (aliment != null && aliment.Id != 0)
            {
                aliment = AlimentDAO.GetObjet(aliment.Id, relations);
            }

            return aliment;
        }

        /// <summary>
        /// Leaves an existing code untouched. Otherwise all three inputs must be set; each missing
        /// one raises a plain Exception naming it.
        /// </summary>
        private void SetCodeAliment(Aliment aliment)
        {
            if (string.IsNullOrWhiteSpace(aliment.Code))
            {
                CategorieAliment categorie = aliment.Categorie;
                Site_Alimentation sitePrincipal = aliment.SitePrincipal;

                if (categorie == null)
                {
                    throw new Exception("Erreur code aliment : la famille de l'aliment n'est pas renseignée.");
                }
                if (sitePrincipal == null)
                {
                    throw new Exception("Erreur code aliment : le site principal de l'aliment n'est pas renseigné.");
                }
                if (Utilitaire.IsDateNull(aliment.Date))
                {
                    throw new Exception("Erreur code aliment : la date de l'aliment n'est pas renseignée.");
                }

                // The suffix comes from the root of the category tree, not from the item's own
                // category.
                CategorieAliment categorieRacine = categorie.CategorieRacine;
                int annee = aliment.Date.Year;
                int valeurSequence = SequenceCodeAlimentService.GetValeurSequenceCodeAliment(sitePrincipal, annee);

                // Code = site code + year + "-" + sequence padded to at least three digits + root
                // category code. With site code AB, year Y, sequence 7 and root code M this gives
                // "AB" + Y + "-007M"; a sequence of 1234 stays "1234".
                aliment.Code = sitePrincipal.Code + annee + "-" + valeurSequence.ToString("000") + categorieRacine.Code;
            }
        }

        /// <summary>
        /// Reloads the category with its items and their principal sites, which the duplicate
        /// search compares. Returns an empty set when the category is null or not found.
        /// </summary>
        private ISet<Aliment> GetAlimentsParCategorie(CategorieAliment categorieAliment)
        {
            ISet<Aliment> aliments = new HashSet<Aliment>();

            if (categorieAliment != null)
            {
                categorieAliment = CategorieAlimentService.GetCategorieAliment(categorieAliment.Id, 0, new Relation(CategorieAliment.CHAMP_ALIMENTS, new Relation(Aliment.CHAMP_SITE_PRINCIPAL)));

                if (categorieAliment != null)
                {
                    aliments = categorieAliment.Aliments;
                }
            }

            return aliments;
        }

        #region LienSiteAliment

        /// <summary>
        /// Always filters on the item's category through the path "aliment.categorie"-style field
        /// chain; any extra conditions are added with AND semantics in the same list.
        /// </summary>
        private IList<LienSiteAliment> GetLiensSiteAlimentParCategorieEtDates(CategorieAliment categorieAliment, DateTime? dateDebut, DateTime? dateFin, params ICondition[] conditions)
        {
            List<ICondition> lconditions = new List<ICondition>()
            {
                new ConditionEgal(LienSiteAliment.CHAMP_ALIMENT + "." + Aliment.CHAMP_CATEGORIE, categorieAliment)
            };

            lconditions.AddRange(conditions);

            // A fresh relation list is passed here because GetLiensSiteAlimentParDates appends to
            // it.
            return GetLiensSiteAlimentParDates(dateDebut, dateFin, lconditions, new List<Relation>() { RelationCategorieAliment });
        }

        private IList<LienSiteAliment> GetLiensSiteAlimentParCategorieSiteEtDates(CategorieAliment categorieAliment, Site_Alimentation site, DateTime? dateDebut, DateTime? dateFin = null)
        {
            ICondition conditionSite = new ConditionEgal(AbstractLienSiteElement.CHAMP_SITE, site);

            return GetLiensSiteAlimentParCategorieEtDates(categorieAliment, dateDebut, dateFin, conditionSite);
        }

        private IList<LienSiteAliment> GetLiensSiteAlimentParCategorieSitesEtDates(CategorieAliment categorieAliment, ISet<Site_Alimentation> sites, DateTime? dateDebut, DateTime? dateFin = null)
        {
            // Builds an IN condition over every site in the set.
            ICondition conditionSites = new ConditionValeursMultiples(AbstractLienSiteElement.CHAMP_SITE, OperateurRequeteValeursMultiples.IN, sites);

            return GetLiensSiteAlimentParCategorieEtDates(categorieAliment, dateDebut, dateFin, conditionSites);
        }

        private IList<LienSiteAliment> GetLiensSiteAlimentParCategorieEspecesEtDates(CategorieAliment categorieAliment, IEnumerable<Espece_Alimentation> especes, DateTime? dateDebut, DateTime? dateFin = null)
        {
            // Filters on the species of each link's site, reached through the site field path,
            // with an IN over the given species.
            ICondition conditionEspece = new ConditionValeursMultiples(AbstractLienSiteElement.CHAMP_SITE + "." + Site_Alimentation.CHAMP_ESPECE, OperateurRequeteValeursMultiples.IN, especes);

            return GetLiensSiteAlimentParCategorieEtDates(categorieAliment, dateDebut, dateFin, conditionEspece);
        }

        /// <summary>
        /// The condition and relation lists are changed in place: date conditions and the site and
        /// item relations are appended to whatever the caller passed. Dates filter only when a
        /// start date is given; an end date alone is ignored.
        /// </summary>
        private IList<LienSiteAliment> GetLiensSiteAlimentParDates(DateTime? dateDebut, DateTime? dateFin, IList<ICondition> conditions = null, IList<Relation> relations = null)
        {
            if (conditions == null)
            {
                conditions = new List<ICondition>();
            }

            if (dateDebut.HasValue)/* dateDebut != null */
            {
                // default(DateTime), compared by equality, matches links whose usage date is
                // stored as that value; each bound is OR'ed with it so such links pass that bound.
                DateTime dateBidonPourAvoirDatePostgres = new DateTime();
                // Time of day is dropped so comparisons work on whole days.
                DateTime dateDebutAvecHeure = dateDebut.Value.Date;
                // Without an end date the window is the single start day. For example, start 3rd
                // and no end: links starting on or before the 3rd and ending on or after the 3rd
                // are kept.
                DateTime dateFinAvecHeure = dateFin != null ? dateFin.Value.Date : dateDebut.Value.Date;

                ICondition conditionDateDebutUtilisationNull = new ConditionEgal(LienSiteAliment.CHAMP_DATE_DEBUT_UTILISATION, dateBidonPourAvoirDatePostgres);
                // A link must start on or before the window start.
                ICondition conditionDateDebutUtilisationInclue = new ConditionValeurUnique(LienSiteAliment.CHAMP_DATE_DEBUT_UTILISATION, OperateurRequeteValeurUnique.INF_EGAL, dateDebutAvecHeure);
                ICondition conditionDates = new ConditionsOu(conditionDateDebutUtilisationNull, conditionDateDebutUtilisationInclue);
                conditions.Add(conditionDates);

                ICondition conditionDateFinUtilisationNull = new ConditionEgal(LienSiteAliment.CHAMP_DATE_FIN_UTILISATION, dateBidonPourAvoirDatePostgres);
                // A link must end on or after the window end, so only links covering the whole
                // window pass.
                ICondition conditionDateFinUtilisationInclue = new ConditionValeurUnique(LienSiteAliment.CHAMP_DATE_FIN_UTILISATION, OperateurRequeteValeurUnique.SUP_EGAL, dateFinAvecHeure);
                ICondition conditionResume = new ConditionsOu(conditionDateFinUtilisationNull, conditionDateFinUtilisationInclue);
                conditions.Add(conditionResume);
            }

            if (relations == null)
            {
                relations = new List<Relation>();
            }

            // The site and the item (with unit and principal site) are always loaded, in addition
            // to any relations the caller asked for.
            Relation relationsSite = new Relation(LienSiteAliment.CHAMP_SITE);
            relations.Add(relationsSite);
            Relation relationAliment = new Relation(LienSiteAliment.CHAMP_ALIMENT,
                new Relation(Aliment.CHAMP_UNITE_MESURE),
                new Relation(Aliment.CHAMP_SITE_PRINCIPAL)
                );
            relations.Add(relationAliment);

            return LienSiteAlimentDAO.GetLiensSiteAliment(conditions, relations);
        }

        #endregion

        #endregion
    }
}

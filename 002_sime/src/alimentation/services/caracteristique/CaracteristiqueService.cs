/*
 * Loads, checks and saves caractéristiques, each with a category, a unit, a type and optional
 * discrete values, through DAOs and related services. Reads go one of three ways: straight to the
 * caracteristique DAO with the relations to eager-load, through the category service, or through
 * the link table that joins species, food categories and caracteristiques, filtered by the species
 * a user may see. IsCaracteristiqueOK only validates and returns error messages keyed by field.
 * SaveIsNew saves and then updates the in-memory category, so a new caracteristique shows up
 * without a reload.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.dao.caracteristique;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.services;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.services.caracteristique
{
    /**
 * Class that represents a service for Caracteristique
 */
    public sealed class CaracteristiqueService : ICaracteristiqueService
    {
        #region Constants
        /// <summary>
        /// Parameter table read by GetCaracteristique(string). Each code in it maps to a
        /// caracteristique id stored as text.
        /// </summary>
        private const string TABLE_PARAMETRAGE_CARACTERISTIQUES = "Caractéristiques";
        /// <summary>
        /// Public code in that parameter table, for callers to pass to GetCaracteristique(string).
        /// </summary>
        public const string CODE_PARAMETRAGE_MATIERE_SECHE = "TMS";
        #endregion

        #region Properties
        /// <summary>
        /// Collaborators the methods below call directly. None is checked for null before use.
        /// </summary>
        private ICategorieCaracteristiqueService CategorieCaracteristiqueService { get; set; }
        private IParametrageService ParametrageService { get; set; }
        private IEspeceService EspeceService { get; set; }
        private ICaracteristiqueDAO CaracteristiqueDAO { get; set; }
        private IValeurDiscreteDAO ValeurDiscreteDAO { get; set; }
        private LienEspeceCategorieAlimentCaracteristiqueDAO LienEspeceCategorieAlimentCaracteristiqueDAO { get; set; }
        #endregion

        #region GET
        /**
     * Method that returns an Caracteristique
     *
     * @param id
     * @return the caracteristique
     */
        public Caracteristique GetCaracteristique(int id)
        {
            // Loads the caracteristique with its category, unit and discrete values, and each
            // discrete value with the caracteristiques associated with it, so the caller gets the
            // whole graph populated in one call.
            Relation relationCategorie = new Relation(Caracteristique.CHAMP_CATEGORIE);
            Relation relationUniteMesure = new Relation(Caracteristique.CHAMP_UNITE_MESURE);
            Relation relationValeursDiscretes = new Relation(Caracteristique.CHAMP_VALEURS_DISCRETES, new Relation(ValeurDiscrete.CHAMP_CARACTERISTIQUES_ASSOCIEES));
            return CaracteristiqueDAO.GetObjet(id, relationCategorie, relationUniteMesure, relationValeursDiscretes);
        }

        /**
     * Method that returns a Caracteristique using a codeParametrage
     *
     * @param codeParametrage
     * @return the caracteristique
     */
        public Caracteristique GetCaracteristique(string codeParametrage)
        {
            Caracteristique caracteristique = null;
            // The empty catch swallows any failure here: no parameter for the code, a missing or
            // non-integer value, or a DAO error. The finally block then turns every outcome
            // without a caracteristique, including a null from the DAO, into the same
            // administrator message.
            try
            {
                string valeur = ParametrageService.GetValeur(TABLE_PARAMETRAGE_CARACTERISTIQUES, codeParametrage);
                caracteristique = GetCaracteristique(Int32.Parse(valeur));

            }
            catch (Exception)
            {

            }
            finally
            {
                if (caracteristique == null)
                {
                    throw new Exception("Erreur de paramétrage. Veuillez contacter un administrateur.");
                }
            }
            return caracteristique;
        }

        /**
     * Method that return the caracteristique to load the form
     *
     * @param caracteristique
     * @return caracteristique
     */
        public Caracteristique LoadCaracteristiqueForm(Caracteristique caracteristique)
        {
            // An Id of 0 marks an unsaved caracteristique, which is returned as given. Any other
            // Id is reloaded with all relations through GetCaracteristique(int). The argument must
            // not be null.
            if (caracteristique.Id != default(int))
            {
                caracteristique = GetCaracteristique(caracteristique.Id);
            }
            return caracteristique;
        }

        /**
         * Method that return the valeurDiscrete to load the form
         *
         * @param valeurDiscrete
         * @return valeurDiscrete
         */
        public ValeurDiscrete LoadValeurDiscreteAvecCaracteristiquesAssociees(ValeurDiscrete valeurDiscrete)
        {
            // Null or unsaved (Id 0) values come back unchanged. Otherwise the value is reloaded
            // with its associated caracteristiques, each carrying its unit and its discrete
            // values.
            if ((valeurDiscrete != null) && (valeurDiscrete.Id != default(int)))
            {
                Relation relationCarcateristiques = new Relation(ValeurDiscrete.CHAMP_CARACTERISTIQUES_ASSOCIEES, new Relation(Caracteristique.CHAMP_UNITE_MESURE),
                                                                                               new Relation(Caracteristique.CHAMP_VALEURS_DISCRETES));
                valeurDiscrete = ValeurDiscreteDAO.GetObjet(valeurDiscrete.Id, relationCarcateristiques);
            }
            return valeurDiscrete;
        }

        /**
     * Method that returns the caracteristiques for a category caracteristique
     *
     * @param idCategorieCaracteristique
     * @return the caracteristiques
     */
        public ISet<Caracteristique> GetCaracteristiques(int idCategorieCaracteristique)
        {

            // Default result when the category service returns null, which it also does after
            // swallowing a DAO error. Callers therefore get an empty set, never null.
            ISet<Caracteristique> caracteristiques = new HashSet<Caracteristique>();
            CategorieCaracteristique categorieCaracteristique = CategorieCaracteristiqueService.GetCategorieCaracteristique(idCategorieCaracteristique,
                                                                                                       0, new Relation(CategorieCaracteristique.CHAMP_CARACTERISTIQUES));
            if (categorieCaracteristique != null)
            {
                caracteristiques = categorieCaracteristique.Caracteristiques;
            }

            return caracteristiques;
        }

        /**
         * Method that returns the caracteristiques for a category aliment and the species of a user
         *
         * @param categorieAliment
         * @param utilisateur
         * @return the caracteristiques
         */
        public IEnumerable<Caracteristique> GetCaracteristiques(CategorieAliment categorieAliment, Utilisateur_Alimentation utilisateur)
        {
            IList<ICondition> conditions = new List<ICondition>();
            // Both conditions reach through the link to its species and food-category pair by a
            // dotted field path.
            ICondition conditionCategorie = new ConditionEgal(LienEspeceCategorieAlimentCaracteristique.CHAMP_LIEN_ESPECE_CATEGORIE_ALIMENT + "." + LienEspeceCategorieAliment.CHAMP_CATEGORIE_ALIMENT, categorieAliment);
            conditions.Add(conditionCategorie);

            // Species scope: a super user sees every species. A user whose working site is
            // multi-site sees the species of all their sites. Any other user sees only the species
            // of the working site.
            IEnumerable<Espece_Alimentation> especes = utilisateur.IsSuper ?
                                                       EspeceService.GetEspeces() :
                                                       utilisateur.SiteTravail.IsMultiSites ?
                                                       Site_Alimentation.GetEspeces(utilisateur.Sites) :
                                                       new Espece_Alimentation[] { utilisateur.SiteTravail.Site.Espece };

            ICondition conditionEspece = new ConditionValeursMultiples(LienEspeceCategorieAlimentCaracteristique.CHAMP_LIEN_ESPECE_CATEGORIE_ALIMENT + "." + LienEspeceCategorieAliment.CHAMP_ESPECE,
                                                                        OperateurRequeteValeursMultiples.IN, especes);
            conditions.Add(conditionEspece);

            IList<Relation> relations = new List<Relation>();
            Relation relationCaracteristique = new Relation(LienEspeceCategorieAlimentCaracteristique.CHAMP_CARACTERISTIQUE, new Relation(Caracteristique.CHAMP_CATEGORIE));
            relations.Add(relationCaracteristique);

            // Yields one caracteristique per matching link, with its category loaded. Select does
            // no deduplication, so a caracteristique linked for two of the user's species appears
            // twice.
            return LienEspeceCategorieAlimentCaracteristiqueDAO.GetLiensEspeceCategorieAlimentCaracteristique(conditions, relations).Select(l => l.Caracteristique);
        }
        #endregion

        #region SET
        /**
    * Method that checks the caracteristique to save it
    *
    * @param caracteristique
    * @param erreurs
    * @param warnings
    */
        public bool IsCaracteristiqueOK(Caracteristique caracteristique, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            // Every check runs, so all problems are reported at once. Because erreurs is keyed by
            // field name, a later message for the same field replaces an earlier one.
            bool isOK = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            if (caracteristique.Categorie == null)
            {
                isOK = false;
                erreurs[Caracteristique.CHAMP_CATEGORIE] = "La famille est obligatoire.";
            }
            if (string.IsNullOrWhiteSpace(caracteristique.Nom))
            {
                isOK = false;
                erreurs[Caracteristique.CHAMP_NOM] = "Le nom de la caractéristique est obligatoire.";
            }
            if (string.IsNullOrWhiteSpace(caracteristique.NomAdmin))
            {
                isOK = false;
                erreurs[Caracteristique.CHAMP_NOM_ADMIN] = "Le nom admin de la caractéristique est obligatoire.";
            }
            else if (caracteristique.Categorie != null)
            {
                // Checks that NomAdmin is unique within the category, excluding the
                // caracteristique itself by Id. Renaming id 7 to its own NomAdmin finds nothing,
                // while a new one (Id 0) collides with any existing namesake. This is only reached
                // when NomAdmin is filled and a category is set.
                ICondition conditionIdCategorie = new ConditionEgal(Caracteristique.CHAMP_CATEGORIE, caracteristique.Categorie);
                ICondition conditionNomCaracteristique = new ConditionEgal(Caracteristique.CHAMP_NOM_ADMIN, caracteristique.NomAdmin);
                ICondition conditionIdCaracteristique = new ConditionValeurUnique(DRAVEREXBusinessBD.CHAMP_ID, OperateurRequeteValeurUnique.DIFFERENT, caracteristique.Id);
                IList<Caracteristique> caracteristiques = CaracteristiqueDAO.GetCaracteristiques(new List<ICondition> { conditionIdCategorie, conditionNomCaracteristique, conditionIdCaracteristique },
                                                                                                    null);
                if (caracteristiques.Count > 0)
                {
                    isOK = false;
                    erreurs[Caracteristique.CHAMP_NOM_ADMIN] = "La caractéristique \"" + caracteristique.NomAdmin + "\" existe déjà.";
                }
            }
            // A missing or invalid type is reported first. Only once the type is valid does type
            // 'L' require at least one discrete value.
            if (!caracteristique.IsTypeValide)
            {
                isOK = false;
                erreurs[Caracteristique.CHAMP_TYPE] = "Le type de la caractéristique est obligatoire.";
            }
            else if ((caracteristique.Type == 'L') && (caracteristique.ValeursDiscretes.Count == 0))
            {
                isOK = false;
                erreurs[Caracteristique.CHAMP_VALEURS_DISCRETES] = "La liste des valeurs est obligatoire.";
            }
            return isOK;
        }

        /**
         * Method that checks if we can delete a caracteristique
         *
         * @param caracteristique
         * @param message
         * @return true if it's possible
         */
        public bool IsSuppressionPossible(Caracteristique caracteristique, out string message)
        {
            bool isPossible = true;
            message = "";
            return isPossible;
        }

        /**
         * Method that save a caracteristique. If the object is new it's get back the new id
         *
         * @param caracteristique
         * @return true if it's a new caracteristique
         */
        public bool SaveIsNew(Caracteristique caracteristique)
        {
            bool isNew = CaracteristiqueDAO.SaveIsNew(caracteristique);
            // La famille, gardée par la session, compte aussitôt sa nouvelle caractéristique : sa
            // liste déjà chargée n'est pas relue de la base.
            if (isNew && caracteristique.Categorie != null && caracteristique.Categorie.Caracteristiques != null)
            {
                caracteristique.Categorie.Caracteristiques.Add(caracteristique);
            }
            return isNew;
        }

        /**
     * Method that delete a caracteristique
     *
     * @param caracteristique
     */
        public void Supprimer(Caracteristique caracteristique)
        {
            // Deletes directly through the DAO. IsSuppressionPossible is not consulted here.
            CaracteristiqueDAO.Delete(caracteristique);
        }
        #endregion
    }

}

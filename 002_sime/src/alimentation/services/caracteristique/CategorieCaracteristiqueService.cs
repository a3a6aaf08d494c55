/*
 * Reads, checks and saves families of caracteristiques, which form a tree of root families and
 * sub-families, all through a single DAO. Every read method catches any exception, prints it to
 * the console and returns null or an empty collection, so callers test for emptiness rather than
 * catching. The validation and deletion checks are built on these reads. Name uniqueness is
 * checked among siblings, and deletion is refused when the family, or any of its sub-families
 * checked recursively, holds caracteristiques.
 */
using sime.alimentation.business.caracteristique;
using sime.alimentation.dao.caracteristique;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.services.caracteristique
{
    /**
 * Class that represents a service for CategorieCaracteristique
 */
    public sealed class CategorieCaracteristiqueService : ICategorieCaracteristiqueService
    {
        #region Properties
        private ICategorieCaracteristiqueDAO CategorieCaracteristiqueDAO { get; set; }
        #endregion

        #region Relations
        /// <summary>
        /// Built anew on each access. Loads a family's caracteristiques sorted by Nom.
        /// </summary>
        private Relation RelationCaracteristiques
        {
            get
            {
                return new Relation(CategorieCaracteristique.CHAMP_CARACTERISTIQUES, new Tri(Caracteristique.CHAMP_NOM));
            }
        }
        #endregion

        #region GET
        /**
     * Method that returns the CategorieCaracteristique with a certain id
     *
     * @param id
     * @return CategorieCaracteristique
     */
        public CategorieCaracteristique GetCategorieCaracteristique(int id, int niveauHierarchie = 0, params Relation[] relations)
        {
            // Null is returned both when the DAO finds nothing and after any exception, which is
            // only written to the console.
            CategorieCaracteristique categorieCaracteristique = null;
            try
            {
                categorieCaracteristique = CategorieCaracteristiqueDAO.GetCategorieCaracteristique(id, niveauHierarchie, relations);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return categorieCaracteristique;
        }

        /**
     * Method that returns the CategorieCaracteristique with a certain id and caracteristiques
     *
     * @param id
     * @return CategorieCaracteristique
     */
        public CategorieCaracteristique GetCategorieCaracteristiqueAvecCaracteristiques(int id)
        {
            // Same lookup with niveauHierarchie 1 and the caracteristiques sorted by Nom. A
            // missing family or a DAO error still gives null.
            return GetCategorieCaracteristique(id, 1, RelationCaracteristiques);
        }

        /**
         * Method that returns all the categories caracteristiques
         *
         * @return the categories caracteristiques
         */
        public IList<CategorieCaracteristique> GetCategoriesCaracteristiques()
        {
            // Stays empty if the DAO throws.
            IList<CategorieCaracteristique> categoriesCaracteristiquesRacines = new List<CategorieCaracteristique>();
            try
            {
                categoriesCaracteristiquesRacines = CategorieCaracteristiqueDAO.GetCategoriesCaracteristiques();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return categoriesCaracteristiquesRacines;
        }

        /**
         * Method that returns all the roots categories caracteristiques
         *
         * @return the categories caracteristiques
         */
        public IEnumerable<CategorieCaracteristique> GetCategoriesCaracteristiquesRacines(int niveauHierarchie = 0)
        {
            // Roots come with their caracteristiques sorted by Nom. An exception leaves the empty
            // set.
            IEnumerable<CategorieCaracteristique> categorieCaracteristiquesRacines = new HashSet<CategorieCaracteristique>();
            try
            {
                categorieCaracteristiquesRacines = CategorieCaracteristiqueDAO.GetCategoriesCaracteristiquesRacines(niveauHierarchie, RelationCaracteristiques);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return categorieCaracteristiquesRacines;
        }

        /**
     * Method that returns the sub-categories in a category caracteristique
     *
     * @param idCategorieCaracteristique
     * @param niveauHierarchie
     * @return the sub-categories
     */
        public ISet<CategorieCaracteristique> GetSousCategories(int idCategorieCaracteristique, int niveauHierarchie = 0)
        {
            ISet<CategorieCaracteristique> sousCategories = new HashSet<CategorieCaracteristique>();

            // Requests one hierarchy level more than niveauHierarchie before reading
            // SousCategories. An unknown id or a DAO error yields an empty set.
            CategorieCaracteristique categorieCaracteristique = GetCategorieCaracteristique(idCategorieCaracteristique, niveauHierarchie + 1, RelationCaracteristiques);
            if (categorieCaracteristique != null)
            {
                sousCategories = categorieCaracteristique.SousCategories;
            }
            return sousCategories;
        }
        #endregion

        #region SET
        /**
     * Method that checks the categorieCaracteristique to save it
     *
     * @param categorieCaracteristique
     * @param erreurs
     * @param warnings
     */
        public bool IsCategorieCaracteristiqueOK(CategorieCaracteristique categorieCaracteristique, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            bool isOK = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            // A blank name is reported on its own. The uniqueness check only runs for a filled
            // name.
            if (string.IsNullOrWhiteSpace(categorieCaracteristique.Nom))
            {
                isOK = false;
                erreurs[CategorieCaracteristique.CHAMP_NOM] = "Le nom de la famille est obligatoire.";
            }
            else
            {
                // Matches the exact, case-sensitive name on another family, ignoring the one being
                // saved by Id. Renaming family 4 to its own name passes, while a new family (Id 0)
                // named like an existing sibling fails.
                Func<CategorieCaracteristique, bool> critereExistence = c => c.Nom == categorieCaracteristique.Nom && c.Id != categorieCaracteristique.Id;
                CategorieCaracteristique categorieCaracteristiqueSemblable;
                // Siblings are the root families for a root, otherwise the sub-families of the
                // parent. The same name may therefore exist under different parents.
                if (categorieCaracteristique.CategorieParente == null)
                {
                    categorieCaracteristiqueSemblable = GetCategoriesCaracteristiquesRacines().FirstOrDefault(critereExistence);
                }
                else
                {
                    categorieCaracteristiqueSemblable = GetSousCategories(categorieCaracteristique.CategorieParente.Id).FirstOrDefault(critereExistence);
                }

                if (categorieCaracteristiqueSemblable != null)
                {
                    isOK = false;
                    erreurs[CategorieCaracteristique.CHAMP_NOM] = "La famille \"" + categorieCaracteristique.Nom + "\" existe déjà.";
                }
            }
            return isOK;
        }

        /**
     * Method that checks if we can delete a categorieCaracteristique
     *
     * @param categorieCaracteristique
     * @param message
     * @return true if it's possible
     */
        public bool IsSuppressionPossible(CategorieCaracteristique categorieCaracteristique, out string message)
        {
            bool isPossible = true;
            message = "";
            // Reloads the family with its caracteristiques and one hierarchy level, so the counts
            // below come from the store rather than from the argument's state.
            CategorieCaracteristique categorieCaracteristiqueComplet = GetCategorieCaracteristique(categorieCaracteristique.Id, 1, new Relation(CategorieCaracteristique.CHAMP_CARACTERISTIQUES));
            bool possedeCaracteristiques = categorieCaracteristiqueComplet.Caracteristiques.Count > 0;
            bool possedeSousCategories = categorieCaracteristiqueComplet.SousCategories.Count > 0;
            if (possedeCaracteristiques || possedeSousCategories)
            {
                message = "La famille \"" + categorieCaracteristiqueComplet.Nom + "\" ";
            }
            // A family's own caracteristiques block deletion outright. Otherwise each sub-family
            // is checked recursively, and the first failure stops the loop; its own message is
            // discarded and a generic one is appended. Example: family A with sub-family B holding
            // one caracteristique returns false with "La famille "A" contient des sous-familles
            // auxquelles sont liées des caractéristiques." followed by the refusal line.
            if (possedeCaracteristiques)
            {
                isPossible = false;
                message += "est liée à des caractéristiques." + Environment.NewLine + "Il n'est pas possible de la supprimer.";
            }
            else if (possedeSousCategories)
            {
                message += "contient des sous-familles";
                string messageSous;
                foreach (CategorieCaracteristique sousCategorieCaracteristique in categorieCaracteristiqueComplet.SousCategories)
                {
                    isPossible = IsSuppressionPossible(sousCategorieCaracteristique, out messageSous);
                    if (isPossible == false)
                    {
                        message += " auxquelles sont liées des caractéristiques." + Environment.NewLine + "Il n'est pas possible de la supprimer.";
                        break;
                    }
                }
                // When no sub-family holds caracteristiques, deletion is allowed but the message
                // asks for confirmation. A family with neither caracteristiques nor sub-families
                // returns true with an empty message.
                if (isPossible)
                {
                    message += "." + Environment.NewLine + "Êtes-vous sûr de vouloir la supprimer ?";
                }
            }
            return isPossible;
        }

        /**
         * Method that save a categorieCaracteristique. If the object is new it's get back the new id
         *
         * @param categorieCaracteristique
         * @return true if it's a new categorieCaracteristique
         */
        public bool SaveIsNew(CategorieCaracteristique categorieCaracteristique)
        {
            // Delegates to the DAO, which returns true on insertion.
            return CategorieCaracteristiqueDAO.SaveIsNew(categorieCaracteristique);
        }

        /**
     * Method that delete a categorieCaracteristique
     *
     * @param categorieCaracteristique
     */
        public void Supprimer(CategorieCaracteristique categorieCaracteristique)
        {
            // Deletes through the DAO without running IsSuppressionPossible.
            CategorieCaracteristiqueDAO.Delete(categorieCaracteristique);
        }
        #endregion
    }

}

using System.Collections.Generic;

using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.aliment
{
    /// <summary>
    /// Fournit des accès aux données persistantes pour les catégories d'aliments.
    /// </summary>
    /// <seealso cref="CategorieAliment" />
    public sealed class CategorieAlimentDAO : ParentDAO<CategorieAliment>, ICategorieAlimentDAO
    {
        /// <summary>
        /// Spécifie un tri par nom, en ordre croissant.
        /// </summary>
        private Tri TriNom { get { return new Tri(CategorieAliment.CHAMP_NOM); } }

        /// <summary>
        /// Récupère une catégorie d'aliment détenant l'identifiant spécifié.
        /// </summary>
        /// <param name="id">L'identifiant de référence.</param>
        /// <param name="niveauHierarchie">La profondeur pour les sous-catégories.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats</param>
        /// <returns>La catégorie d'aliment.</returns>
        public CategorieAliment GetCategorieAliment(int id, int niveauHierarchie = 0, params Relation[] relations)
        {
            // With niveauHierarchie 0, the sub-category relation built by GetRelations is null and
            // is still added to the list.
            return CommunDAO.GetObject<CategorieAliment>(id, GetRelations(niveauHierarchie, relations));
        }

        /// <summary>
        /// Renvoie la liste des catégories d'aliments.
        /// </summary>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats</param>
        /// <returns>La liste des catégories d'aliments.</returns>
        public IList<CategorieAliment> GetCategoriesAliments(params Relation[] relations)
        {
            // Sorting by name is the only order this method applies, whatever relations are given.
            IList<Tri> tris = new List<Tri> { TriNom };
            return CommunDAO.GetAll<CategorieAliment>(relations, tris);
        }

        /// <summary>
        /// Récupère la liste des catégories d'aliments racines, dont la catégorieParente est null.
        /// </summary>
        /// <param name="niveauHierarchie">La profondeur pour les sous-catégories.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>
        /// <returns>La liste des catégories d'aliments racines</returns>
        public IList<CategorieAliment> GetCategoriesRacines(int niveauHierarchie = 0, params Relation[] relations)
        {
            // A root category is one whose parent field is null in the database.
            IList<ICondition> conditions = new List<ICondition> { 
                new ConditionValeurUnique(CategorieAliment.CHAMP_CATEGORIE_PARENTE, OperateurRequeteValeurUnique.IS_NULL),   
            };
            IList<Tri> tris = new List<Tri> { TriNom };
            // Sub-categories are loaded niveauHierarchie levels deep, each level sorted by name.
            return CommunDAO.GetObjects<CategorieAliment>(conditions, GetRelations(niveauHierarchie, relations), tris);
        }

        /// <summary>
        /// Renvoie la liste des catégories d'aliment associées aux espèces ciblées en s'appuyant sur les liens entre espèces et catégories d'aliment.
        /// </summary>
        /// <param name="distinct">Indique si les catégories d'aliment doivent être distinctes. False par défaut.</param>
        /// <param name="conditions">Les vérificateurs des résultats.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>        
        /// <param name="tris">Le format de tri des vérificateurs. Null par défaut.</param>
        /// <returns>La liste des catégories d'aliment matchant les conditions.</returns>
        public IList<CategorieAliment> GetCategoriesAlimentsFromEspeces(bool distinct, IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null)
        {
            // Categories are reached through the species links, with the link field giving the
            // category. The distinct flag decides whether a category linked to several species
            // appears once or several times.
            return CommunDAO.GetObjects<CategorieAliment, LienEspeceCategorieAliment>(distinct, LienEspeceCategorieAliment.CHAMP_CATEGORIE_ALIMENT,
                                                                              conditions, relations, tris);
        }

        /// <summary>
        /// Spécifie une relation avec un tri par nom ascendant, de manière récursive selon le niveau de hiérarchie spécifié.
        /// </summary>
        /// <param name="niveauHierarchie">La profondeur pour les sous-catégories.</param>
        /// <returns>La relation.</returns>
        public Relation GetRelationSousCategoriesTriees(int niveauHierarchie)
        {
            // At depth 0 or below, the result stays null and no sub-category relation is built.
            Relation relationSousCategoriesTriees = null;

            if (niveauHierarchie > 0)
            {
                // This builds one nested relation per level. For example, depth 2 gives
                // sub-categories sorted by name, each with their own sub-categories sorted by
                // name, and the innermost link is null.
                relationSousCategoriesTriees = new Relation(CategorieAliment.CHAMP_SOUS_CATEGORIES, TriNom,
                                                            GetRelationSousCategoriesTriees(niveauHierarchie - 1));
            }

            return relationSousCategoriesTriees;
        }

        /// <summary>
        /// Récupère les relations pour la requête.
        /// </summary>
        /// <param name="niveauHierarchie">La profondeur pour les sous-catégories.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats</param>
        /// <returns>Les relations.</returns>
        private List<Relation> GetRelations(int niveauHierarchie, params Relation[] relations)
        {
            List<Relation> lRelations = new List<Relation>();
            // This is added even when null, at depth 0. The caller's relations come after it.
            lRelations.Add(GetRelationSousCategoriesTriees(niveauHierarchie));
            lRelations.AddRange(relations);
            return lRelations;
        }
    }
}

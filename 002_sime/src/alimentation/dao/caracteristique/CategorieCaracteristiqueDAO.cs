using System.Collections.Generic;
using System.Linq;

using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.caracteristique
{
    /// <summary>
    /// Fournit des accès aux données persistantes pour les catégories de caractéristique.
    /// </summary>
    /// <seealso cref="CategorieCaracteristique" />
    public sealed class CategorieCaracteristiqueDAO : ParentDAO<CategorieCaracteristique>, ICategorieCaracteristiqueDAO
    {
        /// <summary>
        /// Spécifie un tri par nom ascendant.
        /// </summary>
        private Tri TriNom { get { return new Tri(CategorieCaracteristique.CHAMP_NOM); } }

        /// <summary>
        /// Récupère une catégorie de caractéristique détenant l'identifiant spécifié.
        /// </summary>
        /// <param name="id">L'identifiant de référence.</param>
        /// <param name="niveauHierarchie">La profondeur pour les sous-catégories.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>
        /// <returns>La catégorie de caractéristique.</returns>
        public CategorieCaracteristique GetCategorieCaracteristique(int id, int niveauHierarchie = 0, params Relation[] relations)
        {
            // The caller's relations are applied both at the root and to the first level of
            // sub-categories.
            return CommunDAO.GetObject<CategorieCaracteristique>(id, GetRelations(niveauHierarchie, relations));
        }

        /// <summary>
        /// Renvoie la liste des catégories de caractéristique.
        /// </summary>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>
        /// <returns>La liste des catégories de caractéristique.</returns>
        public IList<CategorieCaracteristique> GetCategoriesCaracteristiques(params Relation[] relations)
        {
            // Results are always sorted by name ascending.
            IList<Tri> tris = new List<Tri> { TriNom };
            return CommunDAO.GetAll<CategorieCaracteristique>(relations, tris);
        }

        /// <summary>
        /// Récupère la liste des catégories de caractéristique racines, dont la catégorieParente est null.
        /// </summary>
        /// <param name="niveauHierarchie">La profondeur pour les sous-catégories.</param>
        /// <param name="relations">Les informations des entités à prendre en compte dans les résultats.</param>
        /// <returns>La liste des catégories de caractéristique.</returns>
        public IEnumerable<CategorieCaracteristique> GetCategoriesCaracteristiquesRacines(int niveauHierarchie = 0, params Relation[] relations)
        {
            // A root category is one whose parent field is null.
            IList<ICondition> conditions = new List<ICondition> {
                new ConditionValeurUnique(CategorieCaracteristique.CHAMP_CATEGORIE_PARENTE, OperateurRequeteValeurUnique.IS_NULL)
            };
            IList<Tri> tris = new List<Tri> { TriNom };
            // Loading nested sub-categories can repeat a root, so Distinct keeps one of each. The
            // sequence is deferred.
            return CommunDAO.GetObjects<CategorieCaracteristique>(conditions, GetRelations(niveauHierarchie, relations), tris).Distinct();
        }

        /// <summary>
        /// Spécifie une relation avec un tri par nom ascendant, de manière récursive selon le niveau de hiérarchie spécifié.
        /// </summary>
        /// <param name="niveauHierarchie">La profondeur pour les sous-catégories.</param>
        /// <param name="relationsSousCategories">Les relations à appliquer aux sous-catégories de premier niveau.</param>
        /// <returns>La relation.</returns>
        private Relation GetRelationSousCategoriesTriees(int niveauHierarchie, params Relation[] relationsSousCategories)
        {
            Relation relationSousCategoriesTriees = null;

            // At depth 0 or below, the result is null, and GetRelations then leaves it out.
            if (niveauHierarchie > 0)
            {
                // The caller's relations only reach this first level. The recursive call below
                // passes none, so deeper levels get only the sub-category relation.
                List<Relation> relationsSous = new List<Relation>(relationsSousCategories);
                // At the last level, the recursive call returns null, and that null is added to
                // the array.
                relationsSous.Add(GetRelationSousCategoriesTriees(niveauHierarchie - 1));

                // For example, depth 2 gives sub-categories sorted by name, carrying the caller's
                // relations plus one nested level sorted by name.
                relationSousCategoriesTriees = new Relation(CategorieCaracteristique.CHAMP_SOUS_CATEGORIES,
                                                            TriNom,
                                                            relationsSous.ToArray());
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
            Relation relationSous = GetRelationSousCategoriesTriees(niveauHierarchie, relations);
            // The null that depth 0 produces is skipped here so that it never reaches the query.
            if (relationSous != null)
            {
                lRelations.Add(relationSous);
            }
            // The caller's relations also apply to the root categories themselves.
            lRelations.AddRange(relations);
            return lRelations;
        }
    }
}

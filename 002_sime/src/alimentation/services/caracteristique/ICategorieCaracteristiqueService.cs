/*
 * Declares access to characteristic categories: single lookups with an optional depth and
 * relations, a flat list, queries named for root categories and for the sub-categories of an id,
 * validation, a deletion check, saving and deletion.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.services.caracteristique
{
    public interface ICategorieCaracteristiqueService
    {
        /// <summary>
        /// GetCategorieCaracteristique(5) passes niveauHierarchie 0 and an empty Relation array.
        /// GetCategorieCaracteristique(5, 2, r) passes depth 2 and one relation. Relations are a
        /// params array, so a depth must come first or be named.
        /// </summary>
        CategorieCaracteristique GetCategorieCaracteristique(int id, int niveauHierarchie = 0, params Relation[] relations);

        CategorieCaracteristique GetCategorieCaracteristiqueAvecCaracteristiques(int id);

        IList<CategorieCaracteristique> GetCategoriesCaracteristiques();

        IEnumerable<CategorieCaracteristique> GetCategoriesCaracteristiquesRacines(int niveauHierarchie = 0);

        ISet<CategorieCaracteristique> GetSousCategories(int idCategorieCaracteristique, int niveauHierarchie = 0);

        bool IsCategorieCaracteristiqueOK(CategorieCaracteristique categorieCaracteristique, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool IsSuppressionPossible(CategorieCaracteristique categorieCaracteristique, out string message);

        bool SaveIsNew(CategorieCaracteristique categorieCaracteristique);

        void Supprimer(CategorieCaracteristique categorieCaracteristique);
    }
}

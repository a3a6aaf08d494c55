/*
 * Specializes the base single-selection view so that the chosen element is itself a
 * CategorieAliment taken from a tree of CategorieAliment nodes.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.aliment.selection
{
    /// <summary>
    /// Vue permettant la sélection d'une catégorie d'aliment.
    /// </summary>
    public class SelectionCategorieAlimentVue : AbstractSelectionElementUniqueFromArborescenceVue<CategorieAliment, DRAVEREXBusiness, CategorieAliment>
    {
        /// <summary>
        /// When categoriesDesactivees is omitted, null is passed on to the base view; the tree gets
        /// the same working date and a true flag.
        /// </summary>
        public SelectionCategorieAlimentVue(DateTime dateTravail, IEnumerable<CategorieAliment> categoriesDesactivees = null)
            : base(dateTravail, new ArborescenceCategoriesAlimentsVue(dateTravail, true), categoriesDesactivees)
        {
        }
    }
}

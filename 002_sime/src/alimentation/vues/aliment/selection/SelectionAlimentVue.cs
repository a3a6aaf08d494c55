/*
 * Specializes the base single-selection view so that the chosen element is an Aliment found under
 * the CategorieAliment nodes of a tree.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System;

namespace sime.alimentation.vues.aliment.selection
{
    /// <summary>
    /// Vue permettant la sélection d'un aliment.
    /// </summary>
    public class SelectionAlimentVue : AbstractSelectionElementUniqueFromArborescenceVue<CategorieAliment, DRAVEREXBusiness, Aliment>
    {
        /// <summary>
        /// The same working date goes to both the base view and the tree it shows; the false and
        /// true flags are passed unchanged to ArborescenceAlimentsVue.
        /// </summary>
        public SelectionAlimentVue(DateTime dateTravail)
            : base(dateTravail, new ArborescenceAlimentsVue(dateTravail, false, true))
        {
        }
    }
}

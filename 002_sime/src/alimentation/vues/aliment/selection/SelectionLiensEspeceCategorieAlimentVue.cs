/*
 * Picks the species linked to a category. Species are the choices, and LienEspeceCategorieAliment
 * objects are the selection. The initial selection is the category's current links. The converters
 * map chosen species to new links bound to the category, and links back to their species. Removing
 * links is always allowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.aliment;
using sime.commun_alimentation.business;
using sime.commun_alimentation.vues.business.selection;

namespace sime.alimentation.vues.aliment.selection
{
    public class SelectionLiensEspeceCategorieAlimentVue : SelectionEspecesVue<CategorieAliment, LienEspeceCategorieAliment>
    {
        /// <summary>
        /// The working date is always applied here, and the category's existing links seed the
        /// selection.
        /// </summary>
        public SelectionLiensEspeceCategorieAlimentVue(CategorieAliment categorieLiee, 
            DateTime dateTravail) : base(categorieLiee, dateTravail, true, categorieLiee.LiensEspeceCategorieAliment)
        {}

        public override bool IsSuppressionPossible(IEnumerable<LienEspeceCategorieAliment> elementsSupprimes, out string messageErreur)
        {
            messageErreur = "";
            return true;
        }

        public override IEnumerable<LienEspeceCategorieAliment> GetElementsSelectionFromChoix(IEnumerable<Espece_Alimentation> elementsChoix)
        {
            if (elementsChoix == null)
                return new List<LienEspeceCategorieAliment>();

            // Select is deferred, so each enumeration of the result builds new link objects for
            // the same species.
            return elementsChoix.Select(espece => new LienEspeceCategorieAliment(espece, ElementLie));
        }

        public override IEnumerable<Espece_Alimentation> GetElementsChoixFromSelection(IEnumerable<LienEspeceCategorieAliment> elementsSelection)
        {
            if (elementsSelection == null)
                return new List<Espece_Alimentation>();

            // A null selection gives an empty list rather than null.
            return elementsSelection.Select(lien => lien.Espece);
        }
    }
}

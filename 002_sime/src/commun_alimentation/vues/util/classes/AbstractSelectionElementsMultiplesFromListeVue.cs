/*
 * Lets a multiple selection take its choices from a separate list view, implementing IListeVue
 * itself by passing each member through to that view. Selected and disabled items, and the
 * mandatory check, stay in the base class.
 */
using System;
using System.Collections.Generic;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.interfaces;

namespace sime.commun_alimentation.vues.util.classes
{
    /// <summary>
    /// Selection whose choices come from a list view. The date settings and Objets are delegated to
    /// that view.
    /// </summary>
    public abstract class AbstractSelectionElementsMultiplesFromListeVue<TypeElementLie, TypeChoix, TypeSelection> : AbstractSelectionElementsMultiplesVue<TypeElementLie, TypeChoix, TypeSelection>, IListeVue<TypeChoix>
    {
        private IListeVue<TypeChoix> vueListe;

        public DateTime DateTravail
        {
            get { return vueListe.DateTravail; }
            set { vueListe.DateTravail = value; }
        }

        public bool UtiliserDateTravail
        {
            get { return vueListe.UtiliserDateTravail; }
            set { vueListe.UtiliserDateTravail = value; }
        }

        /// <summary>
        /// Nothing is cached here, so each read returns whatever the wrapped view gives at that
        /// moment.
        /// </summary>
        public IEnumerable<TypeChoix> Objets
        {
            get { return vueListe.Objets; }
        }

        /// <summary>
        /// Selection is not mandatory in SelectionEspecesVue, which passes false here along with a
        /// new species list view.
        /// </summary>
        public AbstractSelectionElementsMultiplesFromListeVue(IListeVue<TypeChoix> vueListe, TypeElementLie elementLie, bool isSelectionObligatoire, IEnumerable<TypeSelection> elementsSelectionnes = null, IEnumerable<TypeSelection> elementsDesactives = null) : base(elementLie, isSelectionObligatoire, elementsSelectionnes, elementsDesactives)
        {
            // This is not checked for null; a null view makes the date properties and Objets throw
            // when used.
            this.vueListe = vueListe;
        }
    }
}

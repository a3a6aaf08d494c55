/*
 * Base for multi-item selection views. It keeps the linked element, the current selection and the
 * disabled items. By default it converts between choices and selections by casting, so both types
 * must be compatible unless a subclass overrides the converters. Deletion is allowed by default.
 * Validation fails only when a selection is mandatory and the current selection is null or empty.
 */
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.interfaces;

namespace sime.commun_alimentation.vues.util.classes
{
    public abstract class AbstractSelectionElementsMultiplesVue<TypeElementLie, TypeChoix, TypeSelection> : ISelectionElementsMultiplesVue<TypeChoix, TypeSelection>
    {
        private TypeElementLie elementLie;
        public TypeElementLie ElementLie { get { return elementLie; } }

        /// <summary>
        /// May be null when not given to the constructor. IsListeElementsSelectionnesOK then treats it
        /// as an empty selection.
        /// </summary>
        public IEnumerable<TypeSelection> ElementsSelectionnes { get; set; }
        public IEnumerable<TypeSelection> ElementsDesactives { get; set; }

        /// <summary>
        /// Set once in the constructor; only IsListeElementsSelectionnesOK reads it.
        /// </summary>
        private bool isSelectionObligatoire;

        public AbstractSelectionElementsMultiplesVue(TypeElementLie elementLie, bool isSelectionObligatoire, IEnumerable<TypeSelection> elementsSelectionnes = null, IEnumerable<TypeSelection> elementsDesactives = null)
        {
            this.elementLie = elementLie;
            this.isSelectionObligatoire = isSelectionObligatoire;
            ElementsSelectionnes = elementsSelectionnes;
            ElementsDesactives = elementsDesactives;
        }

        public virtual IEnumerable<TypeSelection> GetElementsSelectionFromChoix(IEnumerable<TypeChoix> elementsChoix)
        {
            if (elementsChoix == null)
                return new List<TypeSelection>();

            // Cast is deferred; an element that is not a TypeSelection throws InvalidCastException
            // only when the result is enumerated.
            return elementsChoix.Cast<TypeSelection>();
        }

        public virtual IEnumerable<TypeChoix> GetElementsChoixFromSelection(IEnumerable<TypeSelection> elementsSelection)
        {
            if (elementsSelection == null)
                return new List<TypeChoix>();

            return elementsSelection.Cast<TypeChoix>();
        }

        /// <summary>
        /// The default accepts every removal with an empty message; subclasses override to refuse.
        /// </summary>
        public virtual bool IsSuppressionPossible(IEnumerable<TypeSelection> elementsSupprimes, out string messageErreur)
        {
            messageErreur = "";
            return true;
        }

        public virtual bool IsListeElementsSelectionnesOK(out string messageErreur)
        {
            bool retour = true;
            messageErreur = "";

            // Example: when mandatory, an empty list or null fails with the message below; when
            // not mandatory, the result is always true with an empty message.
            if (isSelectionObligatoire && (ElementsSelectionnes == null || !ElementsSelectionnes.Any()))
            {
                retour = false;
                messageErreur = "Veuillez sélectionner au moins un élément.";
            }

            return retour;
        }
    }
}

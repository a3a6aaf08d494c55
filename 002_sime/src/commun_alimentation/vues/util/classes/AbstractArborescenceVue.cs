/*
 * Base tree view that lists children through the overridable GetSousElements and remembers, per
 * element, whether it has any, so CanExpand can answer without a fresh lookup.
 */
using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.commun_alimentation.vues.util.classes
{
    public abstract class AbstractArborescenceVue<TypeRacine, TypeArborescence> : IArborescenceVue<TypeRacine, TypeArborescence>, IDateTravailVue
        where TypeRacine : TypeArborescence
    {
        /// <summary>
        /// Keyed by element equality and filled only by GetChildren.
        /// </summary>
        IDictionary<TypeArborescence, bool> mapCanExpandElement = new Dictionary<TypeArborescence, bool>();

        #region Propriétés
        public DateTime DateTravail { get; set; }
        
        public bool UtiliserDateTravail { get; set; }

        public abstract IEnumerable<TypeRacine> Roots { get; }
        #endregion

        #region Constructeurs

        public AbstractArborescenceVue(DateTime dateTravail, bool utiliserDateTravail = true)
        {
            // Stores only the day; any time of day passed in is dropped.
            DateTravail = dateTravail.Date;
            UtiliserDateTravail = utiliserDateTravail;
        }
        #endregion

        #region Methodes Publiques
        public bool CanExpand(TypeArborescence element)
        {
            // An unknown element is looked up once through GetChildren to fill its flag; after
            // that CanExpand never refreshes it.
            if (!mapCanExpandElement.ContainsKey(element))
            {
                GetChildren(element);
            }

            return mapCanExpandElement[element];
        }
        
        public IEnumerable<TypeArborescence> GetChildren(TypeArborescence element)
        {
            IEnumerable<TypeArborescence> sousElements = GetSousElements(element);

            // Each call overwrites the flag; Any reads only up to the first child of a lazy
            // sequence, and the caller enumerates that sequence again.
            mapCanExpandElement[element] = sousElements.Any();

            return sousElements;
        }
        #endregion

        #region Méthodes virtuelles
        protected virtual IEnumerable<TypeArborescence> GetSousElements(TypeArborescence element)
        {
            // par défaut l'élément n'a pas de sous éléments
            return new List<TypeArborescence>();
        }
        #endregion
    }
}

using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Base commune des faits sanitaires rattachés à un animal : évènement, prélèvement et
    /// intervention chirurgicale. La fiche sanitaire d'un animal les mélange dans une seule liste
    /// et la trie par date (CompareTo).
    /// </summary>
    public abstract class EventAnimal : DRAVEREXBusiness, IComparable
    {
        /// <summary>
        /// Date qui sert au tri : la date du fait sanitaire.
        /// </summary>
        protected abstract DateTime DateReference { get; }

        #region IComparable Membres

        /// <summary>
        /// Ordre chronologique croissant sur DateReference, quel que soit le type de fait : un
        /// prélèvement du 2 mars vient après un évènement du 1er mars. Un argument qui n'est pas un
        /// EventAnimal fait échouer la conversion (InvalidCastException).
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            EventAnimal arg = (EventAnimal)obj;
            return this.DateReference.CompareTo(arg.DateReference);
        }

        #endregion
    }
}

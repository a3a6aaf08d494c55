/*
 * Base for list views. Subclasses supply the items, and the working date and the flag saying
 * whether to use it are kept as settable properties.
 */
using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.util.classes
{
    public abstract class AbstractListeVue<T> : IListeVue<T>, IDateTravailVue
    {
        public abstract IEnumerable<T> Objets { get; }
        public DateTime DateTravail { get; set;}
        public bool UtiliserDateTravail { get; set; }
   
        public AbstractListeVue(DateTime dateTravail, bool utiliserDateTravail = true)
        {
            // Only the date part is kept, so 14:30 on a day becomes midnight of that day; later
            // assignments through the setter are not truncated.
            DateTravail = dateTravail.Date;
            UtiliserDateTravail = utiliserDateTravail;
        }
    }
}

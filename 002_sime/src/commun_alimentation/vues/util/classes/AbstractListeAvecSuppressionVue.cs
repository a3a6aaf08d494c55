/*
 * Adds to the list view three deletion operations that a subclass must supply: a check that also
 * yields a message, a description of the item, and the deletion itself.
 */
using sime.commun_alimentation.vues.util.interfaces;
using System;

namespace sime.commun_alimentation.vues.util.classes
{
    public abstract class AbstractListeAvecSuppressionVue<T> : AbstractListeVue<T>, IListeAvecSuppressionVue<T>
    {  
        public abstract bool IsSuppressionPossible(T objet, out string message);

        public abstract string GetDescription(T objet);

        public abstract void Supprimer(T objet);

        public AbstractListeAvecSuppressionVue(DateTime dateTravail, bool utiliserDateTravail = true): base(dateTravail, utiliserDateTravail) { }
    }
}

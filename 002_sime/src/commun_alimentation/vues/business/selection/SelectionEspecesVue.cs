/*
 * Species selection bound to any linked element. It builds its list of choices from a
 * ListeEspecesVue using the working date and the flag that says whether to use it. Any species
 * already selected are passed through unchanged.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.business.liste;
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.business.selection
{
    public class SelectionEspecesVue<TypeElementLie, TypeSelection> : AbstractSelectionElementsMultiplesFromListeVue<TypeElementLie, Espece_Alimentation, TypeSelection>
    {
        public SelectionEspecesVue(TypeElementLie elementLie, DateTime dateTravail, bool utiliserDateTravail = true, IEnumerable<TypeSelection> especesSelectionnees = null) : base(new ListeEspecesVue(dateTravail, utiliserDateTravail), elementLie, false, especesSelectionnees)
        {
        }
    }
}

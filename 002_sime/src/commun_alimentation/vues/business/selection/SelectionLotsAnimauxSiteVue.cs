/*
 * Generic view for choosing animal lots of one site at a working date. It builds the list of the
 * site's lots and links the selection to any object. Choosing a lot is optional. Subclasses turn
 * lots into their own selection type.
 */
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.vues.business.liste;
using System;
using System.Collections.Generic;
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.business;

namespace sime.commun_alimentation.vues.business.selection
{
    public class SelectionLotsAnimauxSiteVue<TypeElementLie, TypeSelection>
        : AbstractSelectionElementsMultiplesFromListeVue<TypeElementLie, AbstractLotAnimaux, TypeSelection>
    {
        public SelectionLotsAnimauxSiteVue(Site_Alimentation site, DateTime dateTravail, 
                                            TypeElementLie elementLie,
                                            IEnumerable<TypeSelection> lotsSelectionnees = null)
            : base(new ListeLotsAnimauxSiteVue(site, dateTravail), elementLie, false, lotsSelectionnees) { }
    }
}

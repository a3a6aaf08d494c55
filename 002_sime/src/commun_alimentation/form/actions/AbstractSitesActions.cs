/*
 * Adapts the generic actions on selected objects to feed sites. It fixes the noun "site" and its
 * masculine gender, which the base class uses for its wording.
 */
using System;
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form.actions;
using sime.commun_alimentation.draverex;
using System.Windows.Forms;

namespace sime.commun_alimentation.form.actions
{
    public abstract class AbstractSitesActions : AbstractActionsSurObjets<Site_Alimentation>
    {
        protected AbstractSitesActions(IWin32Window fenetreExecution, IRafraichissable conteneurObjets,
                                       Func<IList<Site_Alimentation>> getSitesSelectionnes)
            : base(fenetreExecution, conteneurObjets, getSitesSelectionnes)
        {
        }

        protected override string LibelleObjet
        {
            get { return "site"; }
        }

        protected override bool IsLibelleObjetMasculin
        {
            get { return true; }
        }
    }
}

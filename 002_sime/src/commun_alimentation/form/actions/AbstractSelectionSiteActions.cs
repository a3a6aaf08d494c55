/*
 * Adds, to the generic actions on selected objects, a callback that yields the currently selected
 * feeding site for subclasses that need a site alongside the selected objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using sime.commun;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.form.actions
{
    public abstract class AbstractSelectionSiteActions<T> : AbstractActionsSurObjets<T> 
    {
        public Func<Site_Alimentation> GetSiteSelectionne { get; private set; }

        /********************************************************************************
         * Constructeurs                                                                *
         ********************************************************************************/

        protected AbstractSelectionSiteActions( IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<T>> getObjetsSelectionnes, Func<Site_Alimentation> getSiteSelectionne )
            : base( fenetreExecution, conteneurObjets, getObjetsSelectionnes )
        {
            // The delegate is stored, not invoked, so each call to GetSiteSelectionne reads the
            // site selected at that moment. The setter is private, so the callback cannot be
            // replaced after construction.
            GetSiteSelectionne = getSiteSelectionne;
        }
    }
}

/*
 * Specialises the site-aware selection actions for Animal objects and supplies the base class with
 * the object noun "animal" and a masculine gender flag. The constructor only forwards its four
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NHibernate;
using NHibernate.Linq;
using sime.commun_alimentation.draverex;
using sime.commun;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun.helper;

namespace sime.commun_alimentation.form.actions
{
    public abstract class AbstractAnimauxActions : AbstractSelectionSiteActions<Animal>
    {
        /// <summary>
        /// Both values are constants, so every subclass handling animals shares the same wording.
        /// </summary>
        protected override string LibelleObjet
        {
            get { return "animal"; }
        }

        protected override bool IsLibelleObjetMasculin
        {
            get { return true; }
        }

        protected AbstractAnimauxActions( IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Animal>> getAnimauxSelectionnes, Func<Site_Alimentation> getSiteSelectionne )
            : base( fenetreExecution, conteneurObjets, getAnimauxSelectionnes, getSiteSelectionne )
        {
        }
    }

}

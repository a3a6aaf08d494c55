/*
 * Shows regimes in a tree list grouped by units and sites, backed by an
 * ArborescenceRegimesParUnitesSitesVue built at the default working date. Column setup dispatches
 * on the type of objects being listed: Regime rows get their own column set, every other type
 * keeps the base columns. The site context menu gets delegates for the selected sites and the
 * working date, so it can query them when it needs them.
 */
using System.Diagnostics.CodeAnalysis;
using BrightIdeasSoftware;
using sime.alimentation.vues.distribution.regime;
using sime.alimentation.business.distribution.regime;
using System;
using sime.commun_alimentation.draverex;
using sime.alimentation.treenode;
using sime.alimentation.treenode.distribution;
using sime.commun_alimentation.form;
using sime.commun.helper;

namespace sime.alimentation.form.distribution.regime
{
    public class RegimesParSitesUtilisateurTvlv :
        UnitesTvlv<SiteRegimesTreeNode>
    {
        public ArborescenceRegimesParUnitesSitesVue Vue
        {
            // The cast holds because the constructor hands the base a view of exactly this type.
            get { return (ArborescenceRegimesParUnitesSitesVue)vue; }
        }

        public RegimesParSitesUtilisateurTvlv() :
            base(new ArborescenceRegimesParUnitesSitesVue(Gestionnaire.DateTravailDefaut), true, true)
        {
            Text = "Régimes";
        }

        protected override OLVColumn[] GetColonnes(Type typeObjets, object createurListe)
        {
            // The type match is exact, so a subclass of Regime falls through to the base columns.
            if (typeof(Regime).Equals(typeObjets))
            {
                return GetColonnesRegimes();
            }
            else
            {
                return base.GetColonnes(typeObjets, createurListe);
            }
        }

        protected virtual OLVColumn[] GetColonnesRegimes()
        {
            return new[]
            {
                new OLVColumn
                {
                    // ObjectListView takes the aspect from the object's ToString method, so a
                    // regime's name is whatever its ToString returns.
                    AspectName = "ToString",
                    ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                    Text = "Nom"
                }
            };
        }

        protected override System.Windows.Forms.ContextMenu GetContextMenuSites()
        {
            // Method groups are passed as delegates instead of the current selection and date.
            return new menus.SitesRegimesContextMenu(this, draverexOlv, GetElementsSelectionnesListView<commun_alimentation.business.Site_Alimentation>, GetDateTravail);
        }
    }
}

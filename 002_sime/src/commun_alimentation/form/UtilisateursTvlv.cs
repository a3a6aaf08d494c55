/*
 * Shows users grouped under sites as a tree beside an ObjectListView list, built on UnitesTvlv
 * with SiteUtilisateursTreeNode as the site node type. The objects' exact runtime type picks the
 * list columns and the context menu. Site-user links (LienSiteUtilisateur) and assignments
 * (Usr_Alimentation) get their own handling, and every other type is passed to the base class.
 * Double clicks and menus hand the selected objects to the action and menu classes.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form.actions;
using sime.commun_alimentation.form.menus;
using sime.commun_alimentation.treeNode;
using sime.commun_alimentation.draverex;
using sime.commun.helper;
using sime.commun_alimentation.vues.business.arborescence;

namespace sime.commun_alimentation.form
{
    public class UtilisateursTvlv : UnitesTvlv<SiteUtilisateursTreeNode>
    {
        /// <summary>
        /// Casts the base's vue field, so it throws if that field holds any other view type.
        /// </summary>
        public new ArborescenceUtilisateursParUnitesSitesVue Vue
        {
            get { return (ArborescenceUtilisateursParUnitesSitesVue) vue; }
        }

        /// <summary>
        /// The view is built for Gestionnaire.DateTravailDefaut and passed to the base with two
        /// false flags.
        /// </summary>
        public UtilisateursTvlv()
            : base(new ArborescenceUtilisateursParUnitesSitesVue(Gestionnaire.DateTravailDefaut), false, false)
        {
            Text = "Utilisateurs";
        }

        protected override void AfterSelect(TreeNode selectedNode)
        {
            // A link node does not become the selected site itself; its parent is recorded
            // instead. If the parent is not a SiteUtilisateursTreeNode, the as cast stores null.
            if (selectedNode is LienSiteUtilisateurTreeNode)
            {
                SiteTreeNodeSelectionne = selectedNode.Parent as SiteUtilisateursTreeNode;
            }
            else
            {
                base.AfterSelect(selectedNode);
            }
        }
        protected override void DoubleClicListView()
        {
            Object obj = draverexOlv.SelectedObject;

            // Links are tested before assignments, and any other selection, null included, falls
            // through to the base handler.
            if (obj != null && obj is LienSiteUtilisateur)
            {
                LiensSiteUtilisateurActions.OuvrirUtilisateur(obj as LienSiteUtilisateur);
            }
            else if (obj != null && obj is Usr_Alimentation)
            {
                AffectationsActions.OuvrirAffectation(obj as Usr_Alimentation);
            }
            else
            {
                base.DoubleClicListView();
            }
        }

        protected override OLVColumn[] GetColonnes(Type typeObjets, Object createurListe)
        {
            // Equals on Type matches the exact type only, so a subclass of either type gets the
            // base columns.
            if (typeof(LienSiteUtilisateur).Equals(typeObjets))
            {
                return GetColonnesUtilisateurs();
            }
            if (typeof(Usr_Alimentation).Equals(typeObjets))
            {
                return GetColonnesAffectations();
            }
            return base.GetColonnes(typeObjets, createurListe);
        }

        protected virtual OLVColumn[] GetColonnesUtilisateurs()
        {
            OLVColumn colonneNom = new OLVColumn();
            colonneNom.AspectName = LienSiteUtilisateur.CHAMP_NOM;
            // Both column builders take the row icon from DRAVEREXBusiness.CHAMP_ICON.
            colonneNom.ImageAspectName = DRAVEREXBusiness.CHAMP_ICON;
            colonneNom.Text = "Nom";

            OLVColumn colonnePrenom = new OLVColumn();
            colonnePrenom.AspectName = LienSiteUtilisateur.CHAMP_PRENOM;
            colonnePrenom.Text = "Prénom";

            OLVColumn colonneLdap = new OLVColumn();
            colonneLdap.AspectName = LienSiteUtilisateur.CHAMP_LDAP;			
            colonneLdap.Text = "LDAP";

            return new OLVColumn[] { colonneNom, colonnePrenom, colonneLdap};
        }

        protected virtual OLVColumn[] GetColonnesAffectations()
        {
            OLVColumn colonneRole= new OLVColumn();
            // ObjectListView resolves an aspect name as a member name, so each role cell shows the
            // object's ToString() result.
            colonneRole.AspectName = "ToString";
            colonneRole.ImageAspectName = DRAVEREXBusiness.CHAMP_ICON;
            colonneRole.Text = "Rôle";

            OLVColumn colonneDateDebut= new OLVColumn();
            // The dates are bound to string fields rather than date values, so the columns show
            // preformatted text.
            colonneDateDebut.AspectName = Usr_Alimentation.CHAMP_DATE_DEBUT_STRING;
            colonneDateDebut.Text = "Date de début";

            OLVColumn colonneDateFin= new OLVColumn();
            colonneDateFin.AspectName = Usr_Alimentation.CHAMP_DATE_FIN_STRING;
            colonneDateFin.Text = "Date de fin";

            return new OLVColumn[] { colonneRole, colonneDateDebut, colonneDateFin};
        }

        protected override ContextMenu GetContextMenu(Type typeObjets, Object createurListe)
        {
            // Uses the same exact-type dispatch as GetColonnes, so each list type gets matching
            // columns and menu.
            if (typeof(LienSiteUtilisateur).Equals(typeObjets))
            {
                return GetContextMenuUtilisateurs();
            }
            else if(typeof(Usr_Alimentation).Equals(typeObjets))
            {
                return GetContextMenuAffectations();
            }
            else
            {
                return base.GetContextMenu(typeObjets, createurListe);
            }
        }
        /// <summary>
        /// Supplies the site menu for the base class. Each menu gets this view, the list and a
        /// typed delegate that reads the currently selected rows when called.
        /// </summary>
        protected override ContextMenu GetContextMenuSites()
        {
            return new SitesUtilisateursContextMenu(this, draverexOlv, GetElementsSelectionnesListView<Site_Alimentation>);
        }

        protected virtual ContextMenu GetContextMenuUtilisateurs()
        {
            return new LiensSiteUtilisateurContextMenu(this, draverexOlv, GetElementsSelectionnesListView<LienSiteUtilisateur>);
        }

        protected virtual ContextMenu GetContextMenuAffectations()
        {
            return new AffectationsContextMenu(this, draverexOlv, GetElementsSelectionnesListView<Usr_Alimentation>);
        }
    }
}

/*
 * Extends the animals-by-unit-and-site window with two tree levels below each site: site/type
 * links, then lots. On tree selection it records the site and the lot being shown. Programmatic
 * selection walks down site, then link, then lot, expanding and selecting each matching node.
 * Double-clicking a link or lot in the list moves the tree to it. Column and context-menu requests
 * for lot lists go to virtual hooks that subclasses override.
 */
using sime.commun_alimentation.vues.business.arborescence;
using sime.commun_alimentation.treeNode;

using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using System.Windows.Forms;
using sime.commun_alimentation.draverex;
using System.Collections.Generic;
using sime.commun_alimentation.business.lot;
using System;
using sime.commun_alimentation.helper;
using sime.commun_alimentation.form.actions;

namespace sime.commun_alimentation.form
{
    public abstract class AbstractAnimauxParLotsTvlv<TypeNoeudSiteAnimaux> : AbstractAnimauxTvlv<TypeNoeudSiteAnimaux>, IAbstractAnimauxParLotsTvlv
        where TypeNoeudSiteAnimaux : AbstractDraverexTreeNodeBusiness<Site_Alimentation>, ISiteAnimauxTreeNode, new()
    {

        /// <summary>
        /// The constructor always passes an ArborescenceLotsAnimauxParUnitesSitesVue to the base,
        /// so this cast holds.
        /// </summary>
        public new ArborescenceLotsAnimauxParUnitesSitesVue Vue { get { return (ArborescenceLotsAnimauxParUnitesSitesVue)vue; } }
        /// <summary>
        /// Null unless the last selected tree node was a lot.
        /// </summary>
        private ILotAnimauxTreeNode lotTreeNodeSelectionne;
		protected virtual ILotAnimauxTreeNode LotTreeNodeSelectionne { get => lotTreeNodeSelectionne; set => lotTreeNodeSelectionne = value; }

		protected AbstractAnimauxParLotsTvlv(Boolean afficherDateTravail, Boolean afficherCheckBoxDateTravail)
            : base(new ArborescenceLotsAnimauxParUnitesSitesVue(Gestionnaire.DateTravailDefaut), afficherDateTravail, afficherCheckBoxDateTravail)
        {
        }

        /// <summary>
        /// Finds the site behind a link or lot node from the tree shape: a link's parent is the
        /// site, and a lot's grandparent is the site. If that ancestor is not of the site node
        /// type, the "as" cast leaves the site null. Other nodes are handled by the base class.
        /// </summary>
        protected override void AfterSelect(System.Windows.Forms.TreeNode selectedNode)
        {
            if (selectedNode is ILienSiteTypeLotAnimauxTreeNode)
            {
                SiteTreeNodeSelectionne = selectedNode.Parent as TypeNoeudSiteAnimaux;
            }
            else if (selectedNode is ILotAnimauxTreeNode)
            {
                SiteTreeNodeSelectionne = selectedNode.Parent.Parent as TypeNoeudSiteAnimaux;
            }
            else
            {
                base.AfterSelect(selectedNode);
            }
            // Unit, site and link nodes clear the selected lot, and a lot node sets it. Any other
            // node type leaves the previous lot in place.
            if (selectedNode is UniteTreeNode<TypeNoeudSiteAnimaux> || selectedNode is TypeNoeudSiteAnimaux || selectedNode is ILienSiteTypeLotAnimauxTreeNode)
            {
                LotTreeNodeSelectionne = null;
            }
            else if (selectedNode is ILotAnimauxTreeNode)
            {
                LotTreeNodeSelectionne = (ILotAnimauxTreeNode)selectedNode;
            }
        }

        /// <summary>
        /// Picks the selection routine by node type and returns the tree node actually selected, or
        /// null when none was found.
        /// </summary>
        protected override TreeNode SelectionnerNoeud(TreeNode node)
        {
            TreeNode treeNodeSelectionne;
            if (node is ILienSiteTypeLotAnimauxTreeNode)
            {
                treeNodeSelectionne = SelectionnerLienSiteTypeLot(((ILienSiteTypeLotAnimauxTreeNode)node).ObjetLie);
            }
            else if (node is ILotAnimauxTreeNode)
            {
                treeNodeSelectionne = SelectionnerLotAnimaux(((ILotAnimauxTreeNode)node).ObjetLie);
            }
            else
            {
                treeNodeSelectionne = base.SelectionnerNoeud(node);
            }

            return treeNodeSelectionne;
        }

        /// <summary>
        /// Selects the site first, then scans only its direct children. It takes the first link
        /// node whose animal type equals the requested one, so any link object with the same site
        /// and type matches. The result is null when the link is null, the site is not found, or no
        /// child matches.
        /// </summary>
        protected TreeNode SelectionnerLienSiteTypeLot(LienSiteTypeEntiteAnimal lienSiteTypeLotAnimaux)
        {
            TreeNode treeNodeSelectionne = null;
            if (lienSiteTypeLotAnimaux != null)
            {
                TreeNode site = (TreeNode)SelectionnerSite(lienSiteTypeLotAnimaux.Site);
                if (site != null)
                {
                    foreach (TreeNode lienSiteTypeLotAnimauxNode in site.Nodes)
                    {
                        if (lienSiteTypeLotAnimauxNode is ILienSiteTypeLotAnimauxTreeNode &&
                            ((ILienSiteTypeLotAnimauxTreeNode)lienSiteTypeLotAnimauxNode).ObjetLie.TypeEntiteAnimal.Equals(lienSiteTypeLotAnimaux.TypeEntiteAnimal))
                        {
                            lienSiteTypeLotAnimauxNode.Expand();
                            treeViewDraverex.SelectedNode = lienSiteTypeLotAnimauxNode;
                            treeNodeSelectionne = lienSiteTypeLotAnimauxNode;
                            break;
                        }
                    }
                }
            }
            return treeNodeSelectionne;
        }

        protected TreeNode SelectionnerLotAnimaux(AbstractLotAnimaux lotAnimaux)
        {
            TreeNode treeNodeSelectionne = null;
            if (lotAnimaux != null)
            {
                // A new link built from the lot's site and type is enough, because
                // SelectionnerLienSiteTypeLot compares only the site and the animal type.
                TreeNode lienSiteTypeLot = SelectionnerLienSiteTypeLot(new LienSiteTypeEntiteAnimal(lotAnimaux.Site, lotAnimaux.TypeEntite));
                if (lienSiteTypeLot != null)
                {
                    foreach (TreeNode lotNode in lienSiteTypeLot.Nodes)
                    {
                        // Lots are matched with Equals among the link node's direct children; the
                        // first match is expanded and selected.
                        if (lotNode is ILotAnimauxTreeNode && ((ILotAnimauxTreeNode)lotNode).ObjetLie.Equals(lotAnimaux))
                        {
                            lotNode.Expand();
                            treeViewDraverex.SelectedNode = lotNode;
                            treeNodeSelectionne = lotNode;
                            break;
                        }
                    }
                }
            }
            return treeNodeSelectionne;
        }

		/// <summary>
		/// Returns a new list with the lot selected in the tree, or an empty list when no lot node
		/// is selected.
		/// </summary>
		protected IList<AbstractLotAnimaux> GetLotsSelectionnes()
        {
            IList<AbstractLotAnimaux> lotsSelectionnes = new List<AbstractLotAnimaux>();
            if (LotTreeNodeSelectionne != null)
            {
                lotsSelectionnes.Add(LotTreeNodeSelectionne.ObjetLie);
            }
            return lotsSelectionnes;
        }

        #region Evenements

        /// <summary>
        /// Sélectionne dans l'arborescence l'élément double cliqué dans la liste
        /// </summary>
        protected override void DoubleClicListView()
        {
            Object objetSelectionne = draverexOlv.SelectedObject;
            // Links and lots move the tree to the matching node. Animals are leaves of the list
            // and do nothing. A null selection or any other object goes to the base class.
            if (objetSelectionne != null && objetSelectionne is LienSiteTypeEntiteAnimal)
            {
                SelectionnerLienSiteTypeLot((LienSiteTypeEntiteAnimal)objetSelectionne);
            }
            else if (objetSelectionne != null && objetSelectionne is AbstractLotAnimaux)
            {
                SelectionnerLotAnimaux((AbstractLotAnimaux)objetSelectionne);
            }
            else if (objetSelectionne != null && objetSelectionne is Animal)
            {
                //rien
            }
            else
            {
                base.DoubleClicListView();
            }
        }

        #endregion

        #region Colonnes

        /// <summary>
        /// A lot list gets its own columns; every other type goes to the base class, which handles
        /// animals among others.
        /// </summary>
        protected override BrightIdeasSoftware.OLVColumn[] GetColonnes(Type typeObjets, Object createurListe)
        {
            if (typeof(AbstractLotAnimaux).Equals(typeObjets))
            {
                return GetColonnesLotsAnimaux();
            }
            else
            {
                return base.GetColonnes(typeObjets, createurListe);
            }
        }

        protected virtual BrightIdeasSoftware.OLVColumn[] GetColonnesLotsAnimaux()
        {
            // Two columns: the lot's text with its icon under "Nom", and its entity type under
            // "Type".
            return new BrightIdeasSoftware.OLVColumn[]{
                    new BrightIdeasSoftware.OLVColumn{AspectName = "ToString", ImageAspectName =  DRAVEREXBusiness.CHAMP_ICON, Text = "Nom"},
                    new BrightIdeasSoftware.OLVColumn{AspectName = AbstractEntiteAnimal.CHAMP_TYPE_ENTITE, Text = "Type"}};
        }

        #endregion

        #region ContextMenu

        /// <summary>
        /// A lot list asks GetContextMenuLotsAnimaux for its menu; other types go to the base
        /// class.
        /// </summary>
        protected override ContextMenu GetContextMenu(Type typeObjets, Object createurListe)
        {
            if (typeof(AbstractLotAnimaux).Equals(typeObjets))
            {
                return GetContextMenuLotsAnimaux();
            }
            else
            {
                return base.GetContextMenu(typeObjets, createurListe);
            }
        }

        /// <summary>
        /// Returns null unless a subclass overrides it.
        /// </summary>
        protected virtual ContextMenu GetContextMenuLotsAnimaux()
        {
            return null;
        }

        #endregion
    }
}

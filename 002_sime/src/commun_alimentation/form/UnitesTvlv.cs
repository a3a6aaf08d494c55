/*
 * Tree and list browser of units and their sites, generic over the tree node type used for sites.
 * Charger rebuilds the tree from the view's units, then tries to reselect the node that was
 * selected before the rebuild, and otherwise shows a default list. A single unit is not shown as a
 * level: its site nodes become the tree roots. Because of this the tree has two shapes, and
 * SelectionnerSite searches by the site's unit only when the roots are unit nodes. AfterSelect
 * keeps SiteTreeNodeSelectionne up to date, and GetSiteSelectionne reads it. Columns and context
 * menus are chosen from the type of the objects listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.treeNode;
using System.Windows.Forms;
using BrightIdeasSoftware;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.business.arborescence;
using sime.commun_alimentation.vues.util.interfaces;

namespace sime.commun_alimentation.form
{
    /// <summary>
    /// Classe de base pour les template view list d'un nom site.
    /// </summary>
    public abstract class UnitesTvlv<TypeNoeudSite> : DRAVEREXTvlv where TypeNoeudSite : AbstractDraverexTreeNodeBusiness<Site_Alimentation>, new()
    {
        #region Propriétés
        /// <summary>
        /// Casts the inherited vue field, so it fails if the instance was built with another kind
        /// of view.
        /// </summary>
        public ArborescenceUnitesSitesVue Vue
        {
            get { return (ArborescenceUnitesSitesVue)vue; }
        }

        /// <summary>
        /// Set by AfterSelect: null after a unit node is selected, the site node after a site node
        /// is selected, and unchanged for other nodes. Subclasses may set it from their own node
        /// types.
        /// </summary>
        protected virtual TypeNoeudSite SiteTreeNodeSelectionne { get; set; }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        protected UnitesTvlv()
            : base()
        {
        }

        /// <summary>
        /// Construire une vue Liste dans un TreeView
        /// </summary>
        public UnitesTvlv(ArborescenceUnitesSitesVue vue, bool afficherDateTravail, bool afficherCheckBoxDateTravail)
            : base(vue, afficherDateTravail, afficherCheckBoxDateTravail)
        {
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Permet de charger les données des unités.
        /// </summary>
        public override void Charger()
        {
            // on récupère la liste des unités de la vue.
            IEnumerable<Unite_Alimentation> unites = Vue.GetUnites();

            //vaut null si on affiche plusieurs unités
            UniteTreeNode<TypeNoeudSite> singleUniteNode = unites.Count() == 1 ? new UniteTreeNode<TypeNoeudSite>(this, unites.First()) : null;

            // The selection is taken before Clear because Clear drops every node.
            // SelectionnerNoeud then looks for the matching node in the new tree.
            TreeNode selectedNode = treeViewDraverex.SelectedNode;
            treeViewDraverex.Nodes.Clear();

            // Several units, or none, give one root per unit. With zero units the tree stays empty
            // and the units list shown below is empty.
            if (singleUniteNode == null)
            {
                foreach (Unite_Alimentation unite in unites)
                {
                    treeViewDraverex.Nodes.Add(new UniteTreeNode<TypeNoeudSite>(this, unite));
                }
            }
            else
            {
                // The unit node itself is never added to the tree, so its children are built here
                // and moved to the root level.
                singleUniteNode.ConstruireNoeudsFils();
                foreach (TreeNode node in singleUniteNode.Nodes)
                {
                    treeViewDraverex.Nodes.Add(node);
                }
            }



            // A null result means there was no previous selection or that it no longer exists
            // after the reload.
            if (SelectionnerNoeud(selectedNode) == null)
            {
                if (singleUniteNode == null)
                {
                    AfficherListeObjets(typeof(Unite_Alimentation), unites);
                }
                else
                {
                    // One unit with exactly one site selects that site node directly. One unit
                    // with two sites lists both sites instead, with the unit as the list's
                    // creator.
                    if (treeViewDraverex.Nodes.Count == 1)
                    {
                        SelectionnerNoeud(treeViewDraverex.Nodes[0]);
                    }
                    else
                    {
                        AfficherListeObjets(typeof(Site_Alimentation), singleUniteNode.GetListe(), singleUniteNode.ObjetLie);
                    }
                }
            }
        }

        #endregion

        #region Méthodes protégées (méthodes abstraites et réécritures)

        /// <summary>
        /// Retourne le site selectionné.
        /// </summary>
        public Site_Alimentation GetSiteSelectionne()
        {
            // Null while no site node is selected or after a unit node was selected.
            return SiteTreeNodeSelectionne != null ? SiteTreeNodeSelectionne.ObjetLie : null;
        }

        /// <summary>
        /// Other node types leave SiteTreeNodeSelectionne unchanged.
        /// </summary>
        protected override void AfterSelect(TreeNode selectedNode)
        {
            //nodes d'unités
            if (selectedNode is UniteTreeNode<TypeNoeudSite>)
            {
                SiteTreeNodeSelectionne = null;
            }
            //node de site
            else if (selectedNode is TypeNoeudSite)
            {
                SiteTreeNodeSelectionne = selectedNode as TypeNoeudSite;
            }
        }

        /// <summary>
        /// Site nodes are searched by their linked site and not by node reference. This lets a node
        /// kept from before Charger's Clear find its new counterpart.
        /// </summary>
        protected override TreeNode SelectionnerNoeud(TreeNode node)
        {
            TreeNode selection;

            if (node is UniteTreeNode<TypeNoeudSite>)
            {
                selection = SelectionnerNoeudUnite(node as UniteTreeNode<TypeNoeudSite>);
            }
            else if (node is TypeNoeudSite)
            {
                TypeNoeudSite nodeSite = (TypeNoeudSite)node;
                selection = SelectionnerSite(nodeSite.ObjetLie);
            }
            else
            {
                selection = base.SelectionnerNoeud(node);
            }

            return selection;
        }

        /// <summary>
        /// Returns null if site is null, the tree is empty, or the site's unit or the site is not
        /// found.
        /// </summary>
        protected TypeNoeudSite SelectionnerSite(Site_Alimentation site)
        {
            TypeNoeudSite result = null;
            if (site != null && treeViewDraverex.Nodes.Count > 0)
            {
                //afficher plusieurs unités
                if (treeViewDraverex.Nodes[0] is UniteTreeNode<TypeNoeudSite>)
                {
                    // When the roots are units, the site's unit node is found first, and the site
                    // is then searched only among that unit's children.
                    UniteTreeNode<TypeNoeudSite> uniteNode = SelectionnerUnite(site.Unite);
                    if (uniteNode != null)
                    {
                        result = SelectionnerSite(site, uniteNode.Nodes);
                    }
                }
                else
                {
                    // A single unit was hoisted, so the sites are the roots.
                    result = SelectionnerSite(site, treeViewDraverex.Nodes);
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de sélectionner un noeud affiché dans la liste.
        /// </summary>
        protected override void DoubleClicListView()
        {
            Object selected = draverexOlv.SelectedObject;
            // Double-clicking a unit or a site in the list selects its tree node. Any other object
            // is handled by the base.
            if (!GetType().Equals(typeof(UnitesTvlv<TypeNoeudSite>)) && selected != null && ((selected is Unite_Alimentation) || (selected is Site_Alimentation)))
            {
                if (selected is Unite_Alimentation)
                {
                    SelectionnerUnite((Unite_Alimentation)selected);
                }
                else
                {
                    SelectionnerSite((Site_Alimentation)selected);
                }
            }
            else
            {
                base.DoubleClicListView();
            }
        }

        protected override OLVColumn[] GetColonnes(Type typeObjets, Object createurListe)
        {
            OLVColumn[] colonnes;

            // Unit and site lists get their own columns, and every other type falls back to the
            // base.
            if (typeof(Unite_Alimentation).Equals(typeObjets))
            {
                colonnes = GetColonnesUnites();
            }
            else if (typeof(Site_Alimentation).Equals(typeObjets))
            {
                colonnes = GetColonnesSites();
            }
            else
            {
                colonnes = base.GetColonnes(typeObjets, createurListe);
            }

            return colonnes;
        }

        /// <summary>
        /// Obtenir la liste des colonnes pour les unites.
        /// </summary>
        /// <returns>la liste des colonnes (OLVColumn[])</returns>
        protected virtual OLVColumn[] GetColonnesUnites()
        {
            OLVColumn colonneNom = new OLVColumn
            {
                AspectName = Unite_Alimentation.CHAMP_NOM,
                ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                Text = "Nom"
            };

            OLVColumn colonneLibelle = new OLVColumn
            {
                AspectName = Unite_Alimentation.CHAMP_NOM_LONG,
                Text = "Libellé"
            };

            return new OLVColumn[] { colonneNom, colonneLibelle };
        }

        /// <summary>
        /// Obtenir la liste des colonnes pour les sites.
        /// </summary>
        /// <returns>la liste des colonnes (OLVColumn[])</returns>
        protected virtual OLVColumn[] GetColonnesSites()
        {
            OLVColumn colonneNomSite = new OLVColumn
            {
                AspectName = Site_Alimentation.CHAMP_NOM,
                ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                Text = "Nom"
            };

            // A dotted AspectName makes ObjectListView follow the site's species and show its
            // name.
            OLVColumn colonneEspece = new OLVColumn
            {
                AspectName = Site_Alimentation.CHAMP_ESPECE + "." + Espece_Alimentation.CHAMP_NOM,
                Text = "Espèce"
            };

            return new OLVColumn[] { colonneNomSite, colonneEspece };
        }

        protected override ContextMenu GetContextMenu(Type typeObjets, Object createurListe)
        {
            ContextMenu contextMenu;

            // Same type dispatch as GetColonnes, for the list's context menu.
            if (typeof(Unite_Alimentation).Equals(typeObjets))
            {
                contextMenu = GetContextMenuUnites();
            }
            else if (typeof(Site_Alimentation).Equals(typeObjets))
            {
                contextMenu = GetContextMenuSites();
            }
            else
            {
                contextMenu = base.GetContextMenu(typeObjets, createurListe);
            }

            return contextMenu;
        }

        /// <summary>
        /// Null by default, so unit lists have no context menu unless a subclass overrides this.
        /// </summary>
        protected virtual ContextMenu GetContextMenuUnites()
        {
            return null;
        }

        /// <summary>
        /// Null by default. AbstractAlimentsParSitesTvlv overrides it with a site transfer menu.
        /// </summary>
        protected virtual ContextMenu GetContextMenuSites()
        {
            return null;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Sélectionner un noeud d'une unité.
        /// </summary>
        /// <param name="uniteNode">le noeud d'une unité à sélectionner</param>
        /// <returns>le noeud d'une unité sélectionnée s'il est trouvé sinon null</returns>
        private UniteTreeNode<TypeNoeudSite> SelectionnerNoeudUnite(UniteTreeNode<TypeNoeudSite> uniteNode)
        {
            // Searches the root collection only, so a unit node is found only when units are the
            // roots.
            return SelectionnerNoeud<Unite_Alimentation, UniteTreeNode<TypeNoeudSite>>(uniteNode, treeViewDraverex.Nodes);
        }

        private UniteTreeNode<TypeNoeudSite> SelectionnerUnite(Unite_Alimentation unite)
        {
            // Finds the unit node by its linked unit among the roots. It is used by
            // SelectionnerSite and by double-clicks on the list.
            return SelectionnerObjet<Unite_Alimentation, UniteTreeNode<TypeNoeudSite>>(unite, treeViewDraverex.Nodes);
        }

        private TypeNoeudSite SelectionnerNoeudSite(TypeNoeudSite siteNode, TreeNodeCollection treeNodeCollection)
        {
            return SelectionnerNoeud<Site_Alimentation, TypeNoeudSite>(siteNode, treeNodeCollection);
        }

        /// <summary>
        /// Retourne site trouvé ou null s'il n'est pas trouvé
        /// </summary>
        private TypeNoeudSite SelectionnerSite(Site_Alimentation site, TreeNodeCollection treeNodeCollection)
        {
            // The caller picks the collection: either the roots or the children of one unit node.
            return SelectionnerObjet<Site_Alimentation, TypeNoeudSite>(site, treeNodeCollection);
        }

        #endregion
    }
}

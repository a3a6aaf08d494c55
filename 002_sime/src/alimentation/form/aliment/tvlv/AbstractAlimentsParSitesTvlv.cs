using System;
using System.Windows.Forms;
using BrightIdeasSoftware;
using sime.alimentation.business.aliment;
using sime.alimentation.form.menus;
using sime.alimentation.transferts.aladin.forms;
using sime.alimentation.treenode.aliment;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.treeNode;
using sime.commun_alimentation.vues.business.arborescence;
using sime.commun_alimentation.vues.util.interfaces;

namespace sime.alimentation.form.aliment.tvlv
{
    /// <summary>
    /// Classe de base pour les consultations d'aliments par sites.
    /// </summary>
    public abstract class AbstractAlimentsParSitesTvlv : UnitesTvlv<SiteCategoriesAlimentsTreeNode>
    {
        #region Propriétés

        /// <summary>
        /// Hides the base Vue and exposes the view as the food-items-by-unit-and-site type built in
        /// the constructor.
        /// </summary>
        public ArborescenceAlimentsParUnitesSitesVue Vue
        {
            get { return (ArborescenceAlimentsParUnitesSitesVue)vue; }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        protected AbstractAlimentsParSitesTvlv()
            : base()
        {
        }

        /// <summary>
        /// Constructeur avec le paramètre limiterASitesUtilisateur explicite.
        /// </summary>
        /// <param name="limiterASitesUtilisateur">paramètre limitant le chargement aux aliments payables 
        /// du site de l'utilisateur uniquement (true) ou de tous les sites (false).</param>
        public AbstractAlimentsParSitesTvlv(Boolean limiterASitesUtilisateur)
            : base(new ArborescenceAlimentsParUnitesSitesVue(Gestionnaire.DateTravailDefaut, true, limiterASitesUtilisateur, limiterASitesUtilisateur),
                true, true)
        {
            Text = "Aliments";
        }
        #endregion

        #region Méthodes protégées (méthodes abstraites et autres réécritures)

        /// <summary>
        /// A site-category link node lies somewhere below a site, so the site is found by walking
        /// up its ancestors.
        /// </summary>
        protected override void AfterSelect(TreeNode selectedNode)
        {
            //node de lien site catégorie aliment
            if (selectedNode is LienSiteCategorieAlimentTreeNode)
            {
                // Set to null when no site node appears among the ancestors.
                SiteTreeNodeSelectionne = GetSiteTreeNode(selectedNode as LienSiteCategorieAlimentTreeNode);
            }
            else
            {
                base.AfterSelect(selectedNode);
            }
        }

        protected override TreeNode SelectionnerNoeud(TreeNode node)
        {
            TreeNode selection;

            if (node is LienSiteCategorieAlimentTreeNode)
            {
                selection = SelectionnerNoeudLienSiteCategorieAliment(node as LienSiteCategorieAlimentTreeNode);
            }
            else
            {
                selection = base.SelectionnerNoeud(node);
            }

            return selection;
        }

        /// <summary>
        /// Permet de sélectionner un objet affiché dans la liste.
        /// </summary>
        protected override void DoubleClicListView()
        {
            Object selected = draverexOlv.SelectedObject;
            // Double-clicking a link row selects the matching node in the tree.
            if (selected != null && selected is LienSiteCategorieAliment)
            {
                SelectionnerLienSiteCategorieAliment((LienSiteCategorieAliment)selected);
            }
            else
            {
                base.DoubleClicListView();
            }
        }

        /// <summary>
        /// Liste des aliments d'une famille : nouvel aliment, ouverture, duplication ; la liste
        /// du nœud est relue ensuite.
        /// </summary>
        protected override ContextMenu GetContextMenu(Type typeObjets, Object createurListe)
        {
            if (typeof(Aliment).Equals(typeObjets) && createurListe is LienSiteCategorieAliment)
            {
                return new AlimentsContextMenu(this, ((LienSiteCategorieAliment)createurListe).CategorieAliment, ((LienSiteCategorieAliment)createurListe).Site, GetElementsSelectionnesListView<Aliment>, () =>
                {
                    AbstractDraverexTreeNode noeud = treeViewDraverex.SelectedNode as AbstractDraverexTreeNode;
                    if (noeud != null)
                    {
                        noeud.Rafraichir();
                    }
                });
            }
            return base.GetContextMenu(typeObjets, createurListe);
        }

        protected override ContextMenu GetContextMenuSites()
        {
            return new SitesTransfertAladinContextMenu(this, draverexOlv, GetElementsSelectionnesListView<Site_Alimentation>);
        }

        protected override OLVColumn[] GetColonnes(Type typeObjets, Object createurListe)
        {
            OLVColumn[] colonnes;

            if (typeof(LienSiteCategorieAliment).Equals(typeObjets))
            {
                colonnes = GetColonnesLiensSiteCategorieAliments();
            }
            else if (typeof(Aliment).Equals(typeObjets))
            {
                // For food items, the site-category link supplies the label of the date column.
                colonnes = GetColonnesAliments(createurListe as LienSiteCategorieAliment);
            }
            else
            {
                colonnes = base.GetColonnes(typeObjets, createurListe);
            }

            return colonnes;
        }

        /// <summary>
        /// Obtenir la liste des colonnes pour les liens sites catégories aliments.
        /// </summary>
        /// <returns>la liste des colonnes (OLVColumn[])</returns>
        protected virtual OLVColumn[] GetColonnesLiensSiteCategorieAliments()
        {
            OLVColumn colonneNom = new OLVColumn
            {
                AspectName = "ToString",
                ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                Text = "Nom"
            };

            return new OLVColumn[] { colonneNom };
        }

        /// <summary>
        /// Obtenir la liste des colonnes pour les aliments.
        /// </summary>
        /// <param name="lienSiteCategorieAliment">le lien site catégorie d'aliment 
        /// afin de récupérer le type de la cétagorie d'aliment racine utilisé pour le libellé de la date</param>
        /// <returns>la liste des colonnes (OLVColumn[])</returns>
        protected virtual OLVColumn[] GetColonnesAliments(LienSiteCategorieAliment lienSiteCategorieAliment)
        {
            OLVColumn colonneCode = new OLVColumn
            {
                AspectName = Aliment.CHAMP_CODE,
                ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                Text = "Code"
            };

            OLVColumn colonneNom = new OLVColumn
            {
                AspectName = Aliment.CHAMP_NOM,
                Text = "Nom"
            };

            OLVColumn colonneNomAbrege = new OLVColumn
            {
                AspectName = Aliment.CHAMP_NOM_ABREGE,
                Text = "Nom abrégé"
            };

            OLVColumn colonneDate = new OLVColumn
            {
                AspectName = Aliment.CHAMP_DATE,
                AspectToStringFormat = "{0:d}",
                Text = (lienSiteCategorieAliment != null && lienSiteCategorieAliment.CategorieAliment != null ?
                lienSiteCategorieAliment.CategorieAliment.CategorieRacine.LibelleDate : "Date")
            };

            OLVColumn colonneSitePrincipal = new OLVColumn
            {
                AspectName = Aliment.CHAMP_SITE_PRINCIPAL,
                Text = "Site principal"
            };

            return new OLVColumn[] { colonneCode, colonneNom, colonneNomAbrege, colonneDate, colonneSitePrincipal };
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Sélectionner un noeud d'un lien site catégorie d'aliment.
        /// </summary>
        /// <param name="lienSiteCategorieAlimentTreeNode">le noeud d'un lien site catégorie d'aliment à sélectionner</param>
        /// <returns>le noeud d'un lien site catégorie d'aliment sélectionné s'il est trouvé sinon null</returns>
        private LienSiteCategorieAlimentTreeNode SelectionnerNoeudLienSiteCategorieAliment(LienSiteCategorieAlimentTreeNode lienSiteCategorieAlimentTreeNode)
        {
            LienSiteCategorieAlimentTreeNode result = null;
            if (lienSiteCategorieAlimentTreeNode != null)
            {
                result = SelectionnerLienSiteCategorieAliment(lienSiteCategorieAlimentTreeNode.ObjetLie);
            }
            return result;
        }

        /// <summary>
        /// Sélectionner un noeud d'un lien site catégorie d'aliment à partir d'un lien site catégorie d'aliment.
        /// </summary>
        /// <param name="lienSiteCategorieAliment">le lien site catégorie d'aliment d'un noeud à sélectionner</param>
        /// <returns>le noeud d'un lien site catégorie d'aliment sélectionné s'il est trouvé sinon null</returns>
        private LienSiteCategorieAlimentTreeNode SelectionnerLienSiteCategorieAliment(LienSiteCategorieAliment lienSiteCategorieAliment)
        {
            LienSiteCategorieAlimentTreeNode result = null;
            if (lienSiteCategorieAliment != null &&
                lienSiteCategorieAliment.Site != null && lienSiteCategorieAliment.CategorieAliment != null)
            {
                // A root category sits directly under its site node; a sub-category sits under the
                // node of its parent's link.
                if (lienSiteCategorieAliment.CategorieAliment.CategorieParente == null)
                {
                    SiteCategoriesAlimentsTreeNode siteCategoriesAlimentsTreeNode =
                                SelectionnerSite(lienSiteCategorieAliment.Site);
                    if (siteCategoriesAlimentsTreeNode != null)
                    {
                        result = SelectionnerLienSiteCategorieAliment(lienSiteCategorieAliment, siteCategoriesAlimentsTreeNode.Nodes);
                    }
                }
                else
                {
                    // A link for the same site and the parent category is built to find the parent
                    // node, so the search goes up one level at a time to the root.
                    LienSiteCategorieAliment lienSiteCategorieAlimentParent =
                            new LienSiteCategorieAliment(lienSiteCategorieAliment.Site,
                                                            lienSiteCategorieAliment.CategorieAliment.CategorieParente);
                    LienSiteCategorieAlimentTreeNode lienSiteCategorieAlimentTreeNode = SelectionnerLienSiteCategorieAliment(lienSiteCategorieAlimentParent);
                    if (lienSiteCategorieAlimentTreeNode != null)
                    {
                        result = SelectionnerLienSiteCategorieAliment(lienSiteCategorieAliment, lienSiteCategorieAlimentTreeNode.Nodes);
                    }
                }
            }
            return result;
        }

        private LienSiteCategorieAlimentTreeNode SelectionnerLienSiteCategorieAliment(LienSiteCategorieAliment lienSiteCategorieAliment, TreeNodeCollection treeNodeCollection)
        {
            return SelectionnerObjet<LienSiteCategorieAliment, LienSiteCategorieAlimentTreeNode>(lienSiteCategorieAliment, treeNodeCollection);
        }

        /// <summary>
        /// Permet de récupérer un node de site.
        /// </summary>
        /// <param name="lienSiteCategorieAlimentTreeNode">le node d'un lien site catégorie d'aliment dans lequel on va récupérer le node de site</param>
        /// <returns>le node de site récupéré</returns>
        private SiteCategoriesAlimentsTreeNode GetSiteTreeNode(LienSiteCategorieAlimentTreeNode lienSiteCategorieAlimentTreeNode)
        {
            SiteCategoriesAlimentsTreeNode result = null;
            // Climbs one level at a time until it reaches a site node; returns null if a parent is
            // neither kind of node.
            if (lienSiteCategorieAlimentTreeNode.Parent is SiteCategoriesAlimentsTreeNode)
            {
                result = lienSiteCategorieAlimentTreeNode.Parent as SiteCategoriesAlimentsTreeNode;
            }
            else if (lienSiteCategorieAlimentTreeNode.Parent is LienSiteCategorieAlimentTreeNode)
            {
                result = GetSiteTreeNode(lienSiteCategorieAlimentTreeNode.Parent as LienSiteCategorieAlimentTreeNode);
            }
            return result;
        }

        #endregion
    }
}

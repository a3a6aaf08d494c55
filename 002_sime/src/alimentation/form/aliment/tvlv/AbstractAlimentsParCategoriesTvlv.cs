using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrightIdeasSoftware;
using sime.alimentation.business.aliment;
using sime.alimentation.form.menus;
using sime.alimentation.treenode.aliment;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.treeNode;
using sime.commun_alimentation.vues.util.interfaces;

namespace sime.alimentation.form.aliment.tvlv
{
    /// <summary>
    /// Classe de base pour les consultations d'aliments par catégories.
    /// </summary>
    public abstract class AbstractAlimentsParCategoriesTvlv : DRAVEREXTvlv
    {
        #region Propriétés

        public ArborescenceAlimentsVue Vue
        {
            // Casts the view passed to the base constructor; it is an ArborescenceAlimentsVue when
            // the limiterASitesUtilisateur constructor was used.
            get { return (ArborescenceAlimentsVue)vue; }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        protected AbstractAlimentsParCategoriesTvlv()
            : base()
        {
        }

        /// <summary>
        /// Constructeur avec le paramètre limiterASitesUtilisateur explicite.
        /// </summary>
        /// <param name="limiterASitesUtilisateur">paramètre limitant le chargement aux aliments payables 
        /// du site de l'utilisateur uniquement (true) ou de tous les sites (false).</param>
        public AbstractAlimentsParCategoriesTvlv(Boolean limiterASitesUtilisateur)
            : base(new ArborescenceAlimentsVue(Gestionnaire.DateTravailDefaut, true, limiterASitesUtilisateur),
                true, true)
        {
            Text = "Aliments";
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Permet de charger les données d'aliments.
        /// </summary>
        public override void Charger()
        {
            // Roots are read once here so the same sequence feeds the tree and, when nothing can
            // be reselected, the list.
            IEnumerable<CategorieAliment> categoriesAlimentsRoot = Vue.Roots;

            // The current selection is kept before the tree is cleared so the matching node can be
            // reselected after the rebuild.
            TreeNode selectedNode = treeViewDraverex.SelectedNode;
            // Clearing drops every old node, so selectedNode no longer belongs to the tree; it
            // only serves as a key to find its replacement.
            treeViewDraverex.Nodes.Clear();

            foreach (CategorieAliment categorieAliment in categoriesAlimentsRoot)
            {
                treeViewDraverex.Nodes.Add(new CategorieAlimentTreeNode(this, categorieAliment));
            }

            // When the previous node cannot be found again, or nothing was selected, the list
            // shows the root categories instead.
            if (SelectionnerNoeud(selectedNode) == null)
            {
                AfficherListeObjets(typeof(CategorieAliment), categoriesAlimentsRoot, null);
            }
        }

        #endregion

        #region Méthodes protégées (méthodes abstraites et réécritures)

        /// <summary>
        /// Category nodes are matched through their CategorieAliment; any other node type is left
        /// to the base class.
        /// </summary>
        protected override TreeNode SelectionnerNoeud(TreeNode node)
        {
            TreeNode selection;

            if (node is CategorieAlimentTreeNode)
            {
                selection = SelectionnerNoeudCategorieAliment(node as CategorieAlimentTreeNode);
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
            // Double-clicking a category row selects the matching node in the tree; any other row
            // type is left to the base class.
            Object selected = draverexOlv.SelectedObject;
            if (selected != null && selected is CategorieAliment)
            {
                SelectionnerCategorieAliment((CategorieAliment)selected);
            }
            else
            {
                base.DoubleClicListView();
            }
        }

        /// <summary>
        /// Chooses the list columns from the type of object shown; createurListe is the object
        /// whose children are listed.
        /// </summary>
        /// <summary>
        /// Liste des aliments d'une famille : nouvel aliment, ouverture, duplication ; la liste
        /// du nœud est relue ensuite.
        /// </summary>
        protected override ContextMenu GetContextMenu(Type typeObjets, Object createurListe)
        {
            if (typeof(Aliment).Equals(typeObjets) && createurListe is CategorieAliment)
            {
                return new AlimentsContextMenu(this, (CategorieAliment)createurListe, null, GetElementsSelectionnesListView<Aliment>, () =>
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

        protected override OLVColumn[] GetColonnes(Type typeObjets, Object createurListe)
        {
            OLVColumn[] colonnes;

            if (typeof(CategorieAliment).Equals(typeObjets))
            {
                colonnes = GetColonnesCategoriesAliments();
            }
            else if (typeof(Aliment).Equals(typeObjets))
            {
                // For food items, the parent category supplies the label of the date column.
                colonnes = GetColonnesAliments(createurListe as CategorieAliment);
            }
            else
            {
                colonnes = base.GetColonnes(typeObjets, createurListe);
            }

            return colonnes;
        }

        /// <summary>
        /// Obtenir la liste des colonnes pour les catégories de aliments.
        /// </summary>
        /// <returns>la liste des colonnes (OLVColumn[])</returns>
        protected virtual OLVColumn[] GetColonnesCategoriesAliments()
        {
            OLVColumn colonneNom = new OLVColumn
            {
                AspectName = CategorieAliment.CHAMP_NOM,
                ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                Text = "Nom"
            };

            return new OLVColumn[] { colonneNom };
        }

        /// <summary>
        /// Obtenir la liste des colonnes pour les aliments.
        /// </summary>
        /// <param name="categorieAliment">la catégorie d'aliment racine pour choisir le nom de colonne de la date</param>
        /// <returns>la liste des colonnes (OLVColumn[])</returns>
        protected virtual OLVColumn[] GetColonnesAliments(CategorieAliment categorieAliment)
        {
            // Same column set as in AbstractAlimentsParSitesTvlv, but there the date label comes
            // from a site-category link.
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
                Text = (categorieAliment == null ? "Date" : categorieAliment.CategorieRacine.LibelleDate)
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
        /// Sélectionner un noeud d'une catégorie d'aliment.
        /// </summary>
        /// <param name="categorieAlimentTreeNode">le noeud d'une catégorie d'aliment à sélectionner</param>
        /// <returns>le noeud d'une catégorie d'aliment sélectionné s'il est trouvé sinon null</returns>
        private CategorieAlimentTreeNode SelectionnerNoeudCategorieAliment(CategorieAlimentTreeNode categorieAlimentTreeNode)
        {
            // Searches the whole tree starting from the top-level nodes.
            return SelectionnerNoeud<CategorieAliment, CategorieAlimentTreeNode>
                (categorieAlimentTreeNode, this.treeViewDraverex.Nodes);
        }

        /// <summary>
        /// Sélectionner un noeud d'une catégorie d'aliment à partir d'une catégorie d'aliment.
        /// </summary>
        /// <param name="categorieAliment">la catégorie d'aliment à sélectionner</param>
        /// <returns>le noeud d'une catégorie d'aliment sélectionné s'il est trouvé sinon null</returns>
        private CategorieAlimentTreeNode SelectionnerCategorieAliment(CategorieAliment categorieAliment)
        {
            // Looks up the node by its linked category rather than by node instance, so it still
            // works after the tree is rebuilt.
            return SelectionnerObjet<CategorieAliment, CategorieAlimentTreeNode>(categorieAliment, treeViewDraverex.Nodes);
        }

        #endregion
    }
}

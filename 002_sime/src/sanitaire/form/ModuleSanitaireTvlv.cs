using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using draverex;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.commun.treeNode;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Base des modules sanitaires (arbre + liste). Le nom de la fenêtre (Name) est celui que les
    /// noeuds comparent pour construire leur menu ; load() pose les racines, chaque dépliage
    /// recharge les fils du noeud (les noeuds se rafraîchissent en se repliant puis se dépliant), et
    /// la sélection d'un noeud montre ses fils dans la liste avec le menu de ces fils.
    /// </summary>
    public abstract class ModuleSanitaireTvlv : DRAVEREXTvlv
    {
        protected ModuleSanitaireTvlv(string nom, string titre)
        {
            Name = nom;
            Text = titre;
        }

        public override void load()
        {
            treeViewDraverex.Nodes.Clear();
            chargerRacines();
        }

        /// <summary>
        /// Pose les racines de l'arbre.
        /// </summary>
        protected abstract void chargerRacines();

        /// <summary>
        /// Ajoute les fils du noeud qui se déplie (ses anciens fils sont déjà retirés).
        /// </summary>
        protected abstract void chargerFils(TreeNode noeud);

        protected override void beforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Mono déplie le parent replié d'un noeud qu'on sélectionne : ses fils, dont ce noeud, restent.
            if (treeViewDraverex.SelectedNode != null && treeViewDraverex.SelectedNode.Parent == e.Node)
                return;
            Cursor.Current = Cursors.WaitCursor;
            e.Node.Nodes.Clear();
            chargerFils(e.Node);
            // Un noeud dont la liste montre les fils se rafraîchit : la liste montre ses nouveaux fils (un fils créé y paraît).
            if (Equals(draverexOlv.CreateurListe, objetDe(e.Node)))
                afficherFils(e.Node);
            Cursor.Current = Cursors.Default;
        }

        protected override void afterSelect(object sender, TreeViewEventArgs e)
        {
            MiseAJourFilAriane();
            if (!e.Node.IsExpanded)
            {
                e.Node.Expand();
            }
            afficherFils(e.Node);
        }

        /// <summary>
        /// Montre dans la liste les objets des fils du noeud (sous le texte de leur noeud, lu parmi
        /// les fils du moment : une ligne créée après prend celui de son nouveau noeud), avec le menu contextuel du premier
        /// fils ; le créateur de la liste est l'objet du noeud, pour que les créations et
        /// suppressions sous cet objet y soient reportées.
        /// </summary>
        protected virtual void afficherFils(TreeNode noeud)
        {
            List<object> objets = new List<object>();
            ContextMenu menu = null;
            foreach (TreeNode fils in noeud.Nodes)
            {
                object objet = objetDe(fils);
                if (objet != null)
                {
                    objets.Add(objet);
                    if (menu == null) menu = fils.ContextMenu;
                }
            }
            draverexOlv.AllColumns.Clear();
            OLVColumn colonne = new OLVColumn();
            colonne.Text = "Nom";
            colonne.AspectGetter = delegate (object ligne) { TreeNode fils = noeud.Nodes.Cast<TreeNode>().FirstOrDefault(f => ligne.Equals(objetDe(f))); return fils != null ? fils.Text : ligne.ToString(); };
            colonne.ImageAspectName = "Icon";
            colonne.Width = 400;
            colonne.MinimumWidth = 400;
            draverexOlv.AllColumns.Add(colonne);
            draverexOlv.RebuildColumns();
            draverexOlv.CreateurListe = objetDe(noeud);
            draverexOlv.SetObjects(objets);
            draverexOlv.ContextMenu = menu;
        }

        /// <summary>
        /// Objet porté par un noeud (null pour un noeud sans objet) ; les modules dont l'arbre a
        /// d'autres noeuds que ceux-ci y ajoutent les leurs.
        /// </summary>
        protected virtual object objetDe(TreeNode noeud)
        {
            if (noeud is DRAVEREXTreeNode) return ((DRAVEREXTreeNode)noeud).ObjetLie;
            if (noeud is UniteTreeNode) return ((UniteTreeNode)noeud).Unite;
            return null;
        }

        /// <summary>
        /// Unités de l'utilisateur connecté (toutes pour un super utilisateur, sinon celles de son
        /// site de travail), chacune en racine avec un fils vide pour pouvoir se déplier.
        /// </summary>
        protected void chargerUnites()
        {
            foreach (Unite unite in new UniteDAO().getUnites())
            {
                UniteTreeNode noeud = new UniteTreeNode(Name);
                noeud.Unite = unite;
                noeud.Nodes.Add("");
                treeViewDraverex.Nodes.Add(noeud);
            }
        }

        /// <summary>
        /// Sites de l'unité où l'utilisateur connecté a un rôle actif (tous pour un super utilisateur).
        /// </summary>
        protected static List<Site> sitesDe(TreeNode noeudUnite)
        {
            Unite unite = ((UniteTreeNode)noeudUnite).Unite;
            return new SiteDAO().getSitesByUniteEtUser(unite, Gestionnaire.UtilisateurConnecte);
        }
    }
}

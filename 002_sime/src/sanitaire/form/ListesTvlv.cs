using System;
using System.Windows.Forms;
using draverex;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.treeNode;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Listes paramétrables : catégories (racines, sans objet père), leurs listes, les éléments
    /// de chaque liste. Le menu de l'arbre crée une catégorie.
    /// </summary>
    public class ListesTvlv : ModuleSanitaireTvlv
    {
        public ListesTvlv()
            : base("ListesTvlv", "Listes paramétrables")
        {
            ContextMenu menu = new ContextMenu();
            MenuItem nouvelleCategorie = new MenuItem();
            nouvelleCategorie.Text = "Nouvelle catégorie";
            nouvelleCategorie.Name = "NEW";
            nouvelleCategorie.Click += NouvelleCategorieAction;
            menu.MenuItems.Add(nouvelleCategorie);
            treeViewDraverex.ContextMenu = menu;
        }

        protected override void chargerRacines()
        {
            foreach (CategListe categListe in new ListeDAO().getCategListes())
            {
                CategListeTreeNode noeud = new CategListeTreeNode();
                noeud.ObjetLie = categListe;
                // Ni la création ni la suppression d'une catégorie ne sont signalées aux vues : les racines sont relues.
                noeud.ContextMenu.MenuItems["DELETE"].Click += delegate { load(); };
                noeud.Nodes.Add("");
                treeViewDraverex.Nodes.Add(noeud);
            }
        }

        protected override void chargerFils(TreeNode noeud)
        {
            ListeDAO listeDAO = new ListeDAO();
            if (noeud is CategListeTreeNode)
            {
                foreach (Liste liste in listeDAO.getListesByCateg((CategListe)((CategListeTreeNode)noeud).ObjetLie))
                {
                    ListeTreeNode noeudListe = new ListeTreeNode();
                    noeudListe.ObjetLie = liste;
                    noeudListe.Nodes.Add("");
                    noeud.Nodes.Add(noeudListe);
                }
            }
            else if (noeud is ListeTreeNode)
            {
                foreach (Element element in listeDAO.getElementsByListe((Liste)((ListeTreeNode)noeud).ObjetLie))
                {
                    ElementTreeNode noeudElement = new ElementTreeNode();
                    noeudElement.ObjetLie = element;
                    noeud.Nodes.Add(noeudElement);
                }
            }
        }

        /// <summary>
        /// Une catégorie n'a pas d'objet père : rien ne la signale aux vues à son enregistrement,
        /// les racines sont donc relues après la fenêtre.
        /// </summary>
        private void NouvelleCategorieAction(object sender, EventArgs e)
        {
            DraverexController.ObjetPere = null;
            new CategListeTreeNode().ouvrirProprietes(new CategListe(), null);
            load();
        }
    }
}

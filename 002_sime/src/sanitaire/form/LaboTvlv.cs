/*
 * Lists each unit's laboratories: chargerFils gives a unit node one LaboTreeNode per laboratory
 * found for that unit and adds nothing under any other node.
 */
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.treeNode;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.treeNode;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Laboratoires par unité : les unités (menu "Nouveau Laboratoire" de UniteTreeNode) et leurs
    /// laboratoires (LaboTreeNode).
    /// </summary>
    public class LaboTvlv : ModuleSanitaireTvlv
    {
        public LaboTvlv()
            : base("LaboTvlv", "Laboratoires")
        {
        }

        protected override void chargerRacines()
        {
            chargerUnites();
        }

        protected override void chargerFils(TreeNode noeud)
        {
            UniteTreeNode noeudUnite = noeud as UniteTreeNode;
            if (noeudUnite != null)
            {
                foreach (Labo labo in new LaboDAO().getLaboByUnite(noeudUnite.Unite))
                {
                    // No placeholder child is added, so laboratory nodes are leaves.
                    LaboTreeNode noeudLabo = new LaboTreeNode();
                    noeudLabo.ObjetLie = labo;
                    noeud.Nodes.Add(noeudLabo);
                }
            }
        }
    }
}

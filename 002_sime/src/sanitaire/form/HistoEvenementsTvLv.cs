/*
 * chargerFils builds a node's children according to its type. Unit nodes get site nodes with an
 * empty placeholder child. Site nodes fill themselves through their own filter methods, and event
 * nodes get their treatments as leaves.
 */
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.treeNode;
using sime.sanitaire;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.treeNode;
using sime.sanitaire.treenode;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Historique des évènements : unités, sites (SiteHistoTreeNode : filtrer, annuler le filtre,
    /// imprimer), évènements retenus par le filtre du site (par défaut les 100 plus récents) et
    /// leurs traitements.
    /// </summary>
    public class HistoEvenementsTvLv : ModuleSanitaireTvlv
    {
        public HistoEvenementsTvLv()
            : base("HistoEvenementsTvLv", "Historique des évènements")
        {
        }

        protected override void chargerRacines()
        {
            chargerUnites();
        }

        protected override void chargerFils(TreeNode noeud)
        {
            if (noeud is UniteTreeNode)
            {
                foreach (Site site in sitesDe(noeud))
                {
                    SiteHistoTreeNode noeudSite = new SiteHistoTreeNode(Name);
                    noeudSite.ObjetLie = site;
                    noeudSite.ListView = draverexOlv;
                    noeudSite.InfosLabel = infosLabel;
                    // The empty child gives the site node an expander before its real children
                    // exist.
                    noeudSite.Nodes.Add("");
                    noeud.Nodes.Add(noeudSite);
                }
            }
            else if (noeud is SiteHistoTreeNode)
            {
                SiteHistoTreeNode noeudSite = (SiteHistoTreeNode)noeud;
                // The work is left to the site node, in this order: first its filtered events,
                // then the refresh of its children.
                noeudSite.EventsWithFilter(false);
                noeudSite.refreshEvents();
            }
            else if (noeud is EvenementTreeNode)
            {
                // Treatment nodes get no placeholder, so they are leaves.
                foreach (Traitement traitement in new TraitementDAO().getTraitementByEvenement((Evenement)((EvenementTreeNode)noeud).ObjetLie))
                {
                    TraitementTreeNode noeudTraitement = new TraitementTreeNode(Name);
                    noeudTraitement.ObjetLie = traitement;
                    noeud.Nodes.Add(noeudTraitement);
                }
            }
        }

        /// <summary>
        /// Un site montre ses évènements filtrés avec leurs colonnes.
        /// </summary>
        protected override void afficherFils(TreeNode noeud)
        {
            // Every other node keeps the base display.
            if (noeud is SiteHistoTreeNode)
                ((SiteHistoTreeNode)noeud).chargementEventsLV();
            else
                base.afficherFils(noeud);
        }
    }
}

/*
 * Builds a tree, loaded on demand, of units, their sites, the users of each site and those users'
 * roles on that site, on top of ModuleSanitaireTvlv. chargerRacines puts only the units at the
 * root. chargerFils fills the children of one node and picks the query by the node's type. objetDe
 * maps a node back to the business object it carries.
 */
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.treeNode;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Utilisateurs et rôles par site : unités, sites (SiteTreeNode : propriétés, nouvel
    /// utilisateur, coller), utilisateurs ayant un rôle sur le site (UtilisateurTreeNode) et leurs
    /// rôles sur ce site (UsrTreeNode).
    /// </summary>
    public class PersonneTvlv : ModuleSanitaireTvlv
    {
        public PersonneTvlv()
            : base("PersonneTvlv", "Utilisateurs et rôles par site")
        {
        }

        protected override void chargerRacines()
        {
            chargerUnites();
        }

        protected override void chargerFils(TreeNode noeud)
        {
            // Each site gets an empty placeholder child so it can be expanded before its users are
            // queried.
            if (noeud is UniteTreeNode)
            {
                foreach (Site site in sitesDe(noeud))
                {
                    SiteTreeNode noeudSite = new SiteTreeNode(this);
                    noeudSite.Site = site;
                    noeudSite.Nodes.Add("");
                    noeud.Nodes.Add(noeudSite);
                }
            }
            else if (noeud is SiteTreeNode)
            {
                // A new DAO is made for each expansion, and each user it returns gets a
                // placeholder child for its roles.
                foreach (Utilisateur utilisateur in new UtilisateurDAO().getUtilisateursBySite(((SiteTreeNode)noeud).Site))
                {
                    UtilisateurTreeNode noeudUtilisateur = new UtilisateurTreeNode();
                    noeudUtilisateur.Utilisateur = utilisateur;
                    noeudUtilisateur.Nodes.Add("");
                    noeud.Nodes.Add(noeudUtilisateur);
                }
            }
            else if (noeud is UtilisateurTreeNode)
            {
                // This cast holds because chargerFils only creates user nodes under site nodes.
                // The parent site scopes the query, so the same user can list different roles
                // under different sites.
                Site site = ((SiteTreeNode)noeud.Parent).Site;
                foreach (Usr usr in new UsrDAO().getUsrByUtilisateurEtSite(((UtilisateurTreeNode)noeud).Utilisateur, site))
                {
                    // Role nodes get no placeholder, so they are the leaves of the tree.
                    UsrTreeNode noeudUsr = new UsrTreeNode();
                    noeudUsr.Usr = usr;
                    noeud.Nodes.Add(noeudUsr);
                }
            }
        }

        /// <summary>
        /// Site, user and role nodes map to their object; any other node, units included, goes to
        /// the base class.
        /// </summary>
        protected override object objetDe(TreeNode noeud)
        {
            if (noeud is SiteTreeNode) return ((SiteTreeNode)noeud).Site;
            if (noeud is UtilisateurTreeNode) return ((UtilisateurTreeNode)noeud).Utilisateur;
            if (noeud is UsrTreeNode) return ((UsrTreeNode)noeud).Usr;
            return base.objetDe(noeud);
        }
    }
}

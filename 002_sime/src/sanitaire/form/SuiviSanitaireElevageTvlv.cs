/*
 * Builds the health-status tree one level at a time: units at the root, then sites, years,
 * delivery notes and samples. chargerFils picks what to add from the type of the node being
 * expanded. Every level except samples gets an empty placeholder child, so it shows as expandable
 * before its real children are loaded. Only the years and the sample level fetch data. The site
 * node supplies its filtered delivery notes, each year node keeps its own notes for the next
 * level, and samples come from PrelevementDAO. objetDe maps a site node to its Site and leaves
 * every other node to the base class.
 */
using System.Linq;
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.treeNode;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.treenode;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Statut sanitaire des élevages : unités, sites (SiteTreeNode : nouveau prélèvement, filtrer,
    /// imprimer), années, bons de livraison de l'année (ceux des prélèvements retenus par le filtre
    /// du site, SiteTreeNode.BonLivraisonWithFilter) et leurs prélèvements.
    /// </summary>
    public class SuiviSanitaireElevageTvlv : ModuleSanitaireTvlv
    {
        public SuiviSanitaireElevageTvlv()
            : base("SuiviSanitaireElevageTvlv", "Statut sanitaire des élevages")
        {
        }

        protected override void chargerRacines()
        {
            chargerUnites();
        }

        /// <summary>
        /// Each branch matches one node type. A type with no branch, such as a sample node, gets no
        /// children.
        /// </summary>
        protected override void chargerFils(TreeNode noeud)
        {
            if (noeud is UniteTreeNode)
            {
                foreach (Site site in sitesDe(noeud))
                {
                    // Each site node shares this form's list (draverexOlv) and info label. It can
                    // therefore act on them from its own commands without going back through this
                    // form.
                    SiteTreeNode noeudSite = new SiteTreeNode(this);
                    noeudSite.Site = site;
                    noeudSite.LvLie = draverexOlv;
                    noeudSite.InfosLabel = infosLabel;
                    noeudSite.Nodes.Add("");
                    noeud.Nodes.Add(noeudSite);
                }
            }
            else if (noeud is SiteTreeNode)
            {
                // Null notes are dropped before grouping, because b.Date would throw on them. The
                // notes are grouped by the year of Date, newest year first. For example, notes
                // from two different years give two year nodes, the later year on top.
                var annees = ((SiteTreeNode)noeud).BonLivraisonWithFilter()
                    .Where(b => b != null)
                    .GroupBy(b => b.Date.Year)
                    .OrderByDescending(g => g.Key);
                foreach (var annee in annees)
                {
                    AnneeTreeNode noeudAnnee = new AnneeTreeNode();
                    noeudAnnee.Text = annee.Key.ToString();
                    noeudAnnee.ImageIndex = (int)TypeIconEnum.year;
                    noeudAnnee.SelectedImageIndex = (int)TypeIconEnum.year;
                    // Within a year the notes run newest first. The list is stored on the node, so
                    // expanding the year later needs no new query.
                    noeudAnnee.BonsLivraisons = annee.OrderByDescending(b => b.Date).ToList();
                    noeudAnnee.Nodes.Add("");
                    noeud.Nodes.Add(noeudAnnee);
                }
            }
            else if (noeud is AnneeTreeNode)
            {
                // This reads the list saved when the year node was built. Notes added since then
                // appear only once the site is reloaded.
                foreach (BonLivraison bonLivraison in ((AnneeTreeNode)noeud).BonsLivraisons)
                {
                    BonLivraisonTreeNode noeudBon = new BonLivraisonTreeNode(Name);
                    noeudBon.ObjetLie = bonLivraison;
                    noeudBon.Nodes.Add("");
                    noeud.Nodes.Add(noeudBon);
                }
            }
            else if (noeud is BonLivraisonTreeNode)
            {
                // This is the only level that queries the database. The query runs each time a
                // delivery-note node loads its children.
                foreach (Prelevement prelevement in new PrelevementDAO().getPrelevementsByBonLivraison((BonLivraison)((BonLivraisonTreeNode)noeud).ObjetLie))
                {
                    PrelevementTreeNode noeudPrelevement = new PrelevementTreeNode(Name);
                    noeudPrelevement.ObjetLie = prelevement;
                    // No placeholder child is added, so samples are leaves.
                    noeud.Nodes.Add(noeudPrelevement);
                }
            }
        }

        protected override object objetDe(TreeNode noeud)
        {
            // The Site itself stands for a site node, not the node or a linked object.
            if (noeud is SiteTreeNode) return ((SiteTreeNode)noeud).Site;
            return base.objetDe(noeud);
        }
    }
}

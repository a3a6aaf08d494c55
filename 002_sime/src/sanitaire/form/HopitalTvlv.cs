/*
 * Builds the hospital tree by node type in chargerFils. A site node first gets its animals through
 * its own filter, then one node per associated elevage and one node per year of the site's
 * interventions. Elevage and year nodes carry placeholder children, and year nodes keep their
 * interventions, so they need no further query. Animals, from the site or from an elevage, hold
 * their surgical interventions, and interventions hold treatment leaves. objetDe returns the Site
 * and Animal that those two node types keep in their own properties.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.treeNode;
using sime.sanitaire;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.treenode;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Hôpital : unités, sites, animaux du site avec leurs interventions chirurgicales, élevages
    /// associés au site (ElevageAssocieTreeNode) avec leurs animaux (AnimalTreeNode, qui n'offre ici
    /// que "Nouvelle intervention"), et interventions du site par année
    /// (AnneeInterventionTreeNode). Sous une intervention, ses traitements (TraitementOpTreeNode).
    /// </summary>
    public class HopitalTvlv : ModuleSanitaireTvlv
    {
        public HopitalTvlv()
            : base("HopitalTvlv", "Hôpital")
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
                    // Site nodes take the form itself, where treatment nodes take its Name.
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
                SiteTreeNode noeudSite = (SiteTreeNode)noeud;
                // The loop below casts every child to AnimalTreeNode, so it has to run while the
                // site's children are only its animals, before any elevage or year node is added.
                noeudSite.AnimauxWithFilter(false);
                noeudSite.reCaculNodes();
                // Les animaux du site ne sont sous aucun élevage associé, que "Nouvelle intervention" demande.
                foreach (AnimalTreeNode noeudAnimal in noeud.Nodes)
                    noeudAnimal.ContextMenu.MenuItems["NV_INTERV_CHIR"].Visible = false;
                // Each associated elevage gets a placeholder child until its animals are built.
                foreach (ElevageAssocie elevageAssocie in new ElevageAssocieDAO().getElevagesAssociesByHopital(noeudSite.Site))
                {
                    ElevageAssocieTreeNode noeudElevage = new ElevageAssocieTreeNode();
                    noeudElevage.ObjetLie = elevageAssocie;
                    noeudElevage.Nodes.Add("");
                    noeud.Nodes.Add(noeudElevage);
                }
                // Interventions are grouped by the year of DateOperation, latest year first, and
                // each year's list is sorted latest operation first. Two operations in one year
                // and one in an earlier year give two nodes: the later year comes first, with its
                // two operations newest first.
                var annees = new InterventionChirurgicaleDAO().getInterventionsBySite(noeudSite.Site)
                    .GroupBy(i => i.DateOperation.Year)
                    .OrderByDescending(g => g.Key);
                foreach (var annee in annees)
                {
                    AnneeInterventionTreeNode noeudAnnee = new AnneeInterventionTreeNode();
                    noeudAnnee.Text = "Interventions " + annee.Key;
                    noeudAnnee.ImageIndex = (int)TypeIconEnum.year;
                    noeudAnnee.SelectedImageIndex = (int)TypeIconEnum.year;
                    // Kept on the node so its children come from this list rather than another
                    // query.
                    noeudAnnee.Interventions = annee.OrderByDescending(i => i.DateOperation).ToList();
                    noeudAnnee.Nodes.Add("");
                    noeud.Nodes.Add(noeudAnnee);
                }
            }
            else if (noeud is ElevageAssocieTreeNode)
            {
                ElevageAssocieTreeNode noeudElevage = (ElevageAssocieTreeNode)noeud;
                // Only the animals present in the elevage on today's date are listed; the list is
                // also kept on the node.
                noeudElevage.AnimauxElevage = new AnimalDAO().getAnimauxBySiteAndDate(((ElevageAssocie)noeudElevage.ObjetLie).Elevage, DateTime.Today);
                foreach (Animal animal in noeudElevage.AnimauxElevage)
                {
                    AnimalTreeNode noeudAnimal = new AnimalTreeNode(this);
                    noeudAnimal.Animal = animal;
                    noeudAnimal.Nodes.Add("");
                    noeud.Nodes.Add(noeudAnimal);
                }
            }
            else if (noeud is AnimalTreeNode)
            {
                // Animals from the site and from an elevage both open onto the animal's surgical
                // interventions.
                foreach (InterventionChirurgicale intervention in new InterventionChirurgicaleDAO().getInterventionsChirByAnimal(((AnimalTreeNode)noeud).Animal))
                {
                    ajouterIntervention(noeud, intervention);
                }
            }
            else if (noeud is AnneeInterventionTreeNode)
            {
                foreach (InterventionChirurgicale intervention in ((AnneeInterventionTreeNode)noeud).Interventions)
                {
                    ajouterIntervention(noeud, intervention);
                }
            }
            else if (noeud is InterventionChirurgicaleTreeNode)
            {
                // Treatments are leaves: no placeholder is added.
                foreach (TraitementOp traitementOp in new TraitementOpDAO().getTraitementOpByInterv((InterventionChirurgicale)((InterventionChirurgicaleTreeNode)noeud).ObjetLie))
                {
                    TraitementOpTreeNode noeudTraitement = new TraitementOpTreeNode(Name);
                    noeudTraitement.ObjetLie = traitementOp;
                    noeud.Nodes.Add(noeudTraitement);
                }
            }
        }

        /// <summary>
        /// Shared by the animal and year branches; the placeholder child lets each intervention
        /// open onto its treatments.
        /// </summary>
        private static void ajouterIntervention(TreeNode noeud, InterventionChirurgicale intervention)
        {
            InterventionChirurgicaleTreeNode noeudIntervention = new InterventionChirurgicaleTreeNode();
            noeudIntervention.ObjetLie = intervention;
            noeudIntervention.Nodes.Add("");
            noeud.Nodes.Add(noeudIntervention);
        }

        /// <summary>
        /// Site and animal nodes hold their object in Site and Animal, so those are returned
        /// directly; any other node falls back to the base lookup.
        /// </summary>
        protected override object objetDe(TreeNode noeud)
        {
            if (noeud is SiteTreeNode) return ((SiteTreeNode)noeud).Site;
            if (noeud is AnimalTreeNode) return ((AnimalTreeNode)noeud).Animal;
            return base.objetDe(noeud);
        }
    }
}

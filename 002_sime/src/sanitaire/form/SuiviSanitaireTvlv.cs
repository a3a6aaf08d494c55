using System;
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
    /// Suivi sanitaire des animaux : unités, sites (SiteTreeNode : filtrer, imprimer), animaux du
    /// site (AnimalTreeNode : nouvel évènement, nouveau prélèvement, fiche sanitaire), leurs
    /// évènements (EvenementTreeNode) avec leurs traitements (TraitementTreeNode), et leurs
    /// prélèvements (PrelevementTreeNode). Les animaux du site montrés en liste sont ceux de
    /// SiteTreeNode.chargementLV.
    /// </summary>
    public class SuiviSanitaireTvlv : ModuleSanitaireTvlv
    {
        /// <summary>
        /// Date de présence demandée par le dernier filtre des animaux (null : aujourd'hui) ; les
        /// nouveaux évènements et prélèvements d'un animal prennent cette date.
        /// </summary>
        public DateTime? DatePresenceDemandee { get; set; }

        public SuiviSanitaireTvlv()
            : base("SuiviSanitaireTvlv", "Suivi sanitaire")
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
                noeudSite.AnimauxWithFilter(false);
                noeudSite.reCaculNodes();
            }
            else if (noeud is AnimalTreeNode)
            {
                Animal animal = ((AnimalTreeNode)noeud).Animal;
                foreach (Evenement evenement in new EvenementDAO().getEvenementByAnimal(animal))
                {
                    EvenementTreeNode noeudEvenement = new EvenementTreeNode(Name);
                    noeudEvenement.ObjetLie = evenement;
                    noeudEvenement.Nodes.Add("");
                    noeud.Nodes.Add(noeudEvenement);
                }
                foreach (Prelevement prelevement in new PrelevementDAO().getPrelevementByAnimal(animal))
                {
                    PrelevementTreeNode noeudPrelevement = new PrelevementTreeNode(Name);
                    noeudPrelevement.ObjetLie = prelevement;
                    noeud.Nodes.Add(noeudPrelevement);
                }
            }
            else if (noeud is EvenementTreeNode)
            {
                foreach (Traitement traitement in new TraitementDAO().getTraitementByEvenement((Evenement)((EvenementTreeNode)noeud).ObjetLie))
                {
                    TraitementTreeNode noeudTraitement = new TraitementTreeNode(Name);
                    noeudTraitement.ObjetLie = traitement;
                    noeud.Nodes.Add(noeudTraitement);
                }
            }
        }

        /// <summary>
        /// Un site montre ses animaux avec les colonnes de sa base d'élevage.
        /// </summary>
        protected override void afficherFils(TreeNode noeud)
        {
            if (noeud is SiteTreeNode)
                ((SiteTreeNode)noeud).chargementLV();
            else
                base.afficherFils(noeud);
        }

        protected override object objetDe(TreeNode noeud)
        {
            if (noeud is SiteTreeNode) return ((SiteTreeNode)noeud).Site;
            if (noeud is AnimalTreeNode) return ((AnimalTreeNode)noeud).Animal;
            return base.objetDe(noeud);
        }
    }
}

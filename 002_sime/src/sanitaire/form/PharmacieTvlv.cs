using System.Windows.Forms;
using sime.commun.business;
using sime.commun.treeNode;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.treeNode;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Pharmacies : unités, sites (SiteTreeNode : nouvelle pharmacie, nouveau produit de
    /// référence, coller, imprimer), pharmacies du site (PharmacieTreeNode) avec leurs produits
    /// (ProduitTreeNode) et produits de référence du site (ProduitRefTreeNode).
    /// Ouverte sous le nom "PHARMACIETVLV_Rappatriement" (nom posé par l'appelant avant load) pour
    /// récupérer un produit : le produit choisi revient par GestionnaireCopie.ObjetACopier.
    /// </summary>
    public class PharmacieTvlv : ModuleSanitaireTvlv
    {
        public PharmacieTvlv()
            : base("PharmacieTvlv", "Pharmacies")
        {
            // A site lists pharmacies and reference products: a right-clicked row takes its own node's menu.
            draverexOlv.CellRightClick += delegate
            {
                if (treeViewDraverex.SelectedNode is SiteTreeNode)
                    foreach (TreeNode fils in treeViewDraverex.SelectedNode.Nodes)
                        if (draverexOlv.SelectedObjects.Contains(objetDe(fils))) draverexOlv.ContextMenu = fils.ContextMenu;
            };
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
                    noeudSite.Nodes.Add("");
                    noeud.Nodes.Add(noeudSite);
                }
            }
            else if (noeud is SiteTreeNode)
            {
                Site site = ((SiteTreeNode)noeud).Site;
                foreach (Pharmacie pharmacie in new PharmacieDAO().getPharmacieBySite(site))
                {
                    PharmacieTreeNode noeudPharmacie = new PharmacieTreeNode(Name);
                    noeudPharmacie.ObjetLie = pharmacie;
                    noeudPharmacie.ListView = draverexOlv;
                    noeudPharmacie.InfosLabel = infosLabel;
                    noeudPharmacie.Nodes.Add("");
                    noeud.Nodes.Add(noeudPharmacie);
                }
                foreach (ProduitRef produitRef in new ProduitRefDAO().getProduitRefsBySite(site))
                {
                    ProduitRefTreeNode noeudProduitRef = new ProduitRefTreeNode(Name);
                    noeudProduitRef.ObjetLie = produitRef;
                    noeud.Nodes.Add(noeudProduitRef);
                }
            }
            else if (noeud is PharmacieTreeNode)
            {
                PharmacieTreeNode noeudPharmacie = (PharmacieTreeNode)noeud;
                noeudPharmacie.ProduitsWithFilter();
                noeudPharmacie.refreshProduits(Name);
            }
        }

        /// <summary>
        /// Une pharmacie montre ses produits avec leurs colonnes.
        /// </summary>
        protected override void afficherFils(TreeNode noeud)
        {
            if (noeud is PharmacieTreeNode)
                ((PharmacieTreeNode)noeud).chargementProduitsLV();
            else
                base.afficherFils(noeud);
        }

        protected override object objetDe(TreeNode noeud)
        {
            if (noeud is SiteTreeNode) return ((SiteTreeNode)noeud).Site;
            return base.objetDe(noeud);
        }
    }
}

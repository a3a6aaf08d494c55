using System.Collections.Generic;
using System.Windows.Forms;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.treeNode;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Produits de l'ANSES dont le nom contient Filtre, avec leurs substances. Ouverte sous le nom
    /// "ANSESTVLV_Rappatriement" (posé par l'appelant avant load) pour récupérer un produit : le
    /// produit choisi revient par GestionnaireCopie.ObjetACopier.
    /// </summary>
    public class RefAnsesTvlv : ModuleSanitaireTvlv
    {
        /// <summary>
        /// Partie du nom des produits montrés (vide ou null : tous).
        /// </summary>
        public string Filtre { get; set; }

        public RefAnsesTvlv()
            : base("RefAnsesTvlv", "Produits de l'ANSES")
        {
        }

        protected override void chargerRacines()
        {
            bool isRapatriement = Name.Equals("ANSESTVLV_Rappatriement");
            IList<AnsesProduit> produits = new SuperSanitaireDao().GetSession()
                .CreateQuery("from AnsesProduit p where p.Nom like :filtre order by p.Nom")
                .SetString("filtre", "%" + (Filtre ?? "") + "%")
                .List<AnsesProduit>();
            foreach (AnsesProduit produit in produits)
            {
                AnsesProduitTreeNode noeud = new AnsesProduitTreeNode(isRapatriement);
                noeud.ObjetLie = produit;
                noeud.Nodes.Add("");
                treeViewDraverex.Nodes.Add(noeud);
            }
        }

        protected override void chargerFils(TreeNode noeud)
        {
            AnsesProduitTreeNode noeudProduit = noeud as AnsesProduitTreeNode;
            if (noeudProduit != null && ((AnsesProduit)noeudProduit.ObjetLie).Substances != null)
            {
                foreach (AnsesSubstance substance in ((AnsesProduit)noeudProduit.ObjetLie).Substances)
                {
                    AnsesSubstanceTreeNode noeudSubstance = new AnsesSubstanceTreeNode();
                    noeudSubstance.ObjetLie = substance;
                    noeud.Nodes.Add(noeudSubstance);
                }
            }
        }
    }
}

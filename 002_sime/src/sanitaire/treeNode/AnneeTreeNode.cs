/*
 * Tree node that carries a list of BonLivraison items for one grouping; it has no context menu and
 * an empty properties action, so apart from its fixed Name it only holds data.
 */
using System;
using System.Collections.Generic;
using sime.commun.treeNode;
using draverex;
using System.Windows.Forms;
using sime.commun.business;
using sime.sanitaire.business;

namespace sime.sanitaire.treenode
{
    public class AnneeTreeNode : DRAVEREXTreeNode
    {
        public const String NAME = "ANNEE_TN";        

        public AnneeTreeNode()
            : base()
        {
            this.Name = NAME;
        }

        /// <summary>
        /// Stays null until set from outside; nothing here fills or checks it.
        /// </summary>
        private List<BonLivraison> bonsLivraisons;

        public List<BonLivraison> BonsLivraisons
        {
            get { return bonsLivraisons; }
            set { bonsLivraisons = value; }
        }
        

        public override void ouvrirProprietes(object objetPropriete, IRafraichissable objetARafraichir)
        {
        }       
    }
}

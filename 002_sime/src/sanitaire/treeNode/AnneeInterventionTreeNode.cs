/*
 * Tree node that carries a list of InterventionChirurgicale items for one grouping; it has no
 * context menu and an empty properties action, so it only holds data and its fixed Name, which
 * code elsewhere can use to recognise the node type.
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
    public class AnneeInterventionTreeNode : DRAVEREXTreeNode
    {
        public const String NAME = "ANNEE_INTERV_TN";        

        public AnneeInterventionTreeNode()
            : base()
        {
            this.Name = NAME;
        }

        /// <summary>
        /// Null until a caller assigns it; the node never builds or changes the list itself.
        /// </summary>
        private List<InterventionChirurgicale> interventions;

        public List<InterventionChirurgicale> Interventions
        {
            get { return interventions; }
            set { interventions = value; }
        }
        

        /// <summary>
        /// Left empty, so opening properties on this node does nothing.
        /// </summary>
        public override void ouvrirProprietes(object objetPropriete, IRafraichissable objetARafraichir)
        {
        }       
    }
}

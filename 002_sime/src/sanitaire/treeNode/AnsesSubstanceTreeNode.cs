/*
 * Tree node for a substance in the ANSES reference tree; it only sets its fixed Name and has no
 * context menu or properties action.
 */
using System;
using draverex;
using System.Windows.Forms;
using sime.sanitaire.business;

namespace sime.sanitaire.treeNode
{
    public class AnsesSubstanceTreeNode : DRAVEREXTreeNode
    { 
        public const String NAME = "ANSESSUBSTANCE_TN";

        public AnsesSubstanceTreeNode()
            : base()
        {
            Name = NAME;    
        }

        public override void ouvrirProprietes(object objetPropriete, IRafraichissable objetARafraichir)
        {
        }
    }
}

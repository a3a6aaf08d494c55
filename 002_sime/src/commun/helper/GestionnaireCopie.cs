/*
 * Holds process-wide static slots for a copied object, a cut object and a tree node.
 */
using System;

namespace sime.commun.helper
{
    public static class GestionnaireCopie
    {
        public static Object ObjetACopier;
        public static Object ObjetACouper;
        public static System.Windows.Forms.TreeNode TreeNodeARafraichir;
    }
}

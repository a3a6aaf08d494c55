/*
 * Tree node for a product in the ANSES reference tree, with a context menu that opens the
 * product's web page and, in rapatriement mode, hands the product back to the calling form. Both
 * handlers get the clicked item through getObjetConcerne: from a list view they receive a
 * selection list and use its first entry, otherwise they receive the product itself. Récupérer
 * passes the product through GestionnaireCopie.ObjetACopier and then closes the enclosing
 * RefAnsesTvlv window, so whoever opened that window can read the chosen product once it closes.
 */
using System;
using draverex;
using System.Windows.Forms;
using System.Collections;
using sime.sanitaire.business;
using sime.sanitaire.form;
using sime.commun.helper;

namespace sime.sanitaire.treeNode
{
    public class AnsesProduitTreeNode : DRAVEREXTreeNode
    {   
        public const String NAME = "ANSESPRODUIT_TN";

        /// <summary>
        /// When isRapatriement is false, the menu holds only the open entry, so a product can be
        /// viewed but not picked.
        /// </summary>
        public AnsesProduitTreeNode(bool isRapatriement)
            : base()
        {
            Name = NAME;

            ContextMenu context = new ContextMenu();

            // Ouvrir
            MenuItem menuRefresh = new MenuItem();
            menuRefresh.Text = "Ouvrir (site ANSES)";
            menuRefresh.Click += new EventHandler(OuvrirAction);
            context.MenuItems.Add(menuRefresh);

            if (isRapatriement)
            {
                MenuItem menuRecuperer = new MenuItem();
                menuRecuperer.Text = "Récupérer";
                menuRecuperer.Click += new EventHandler(RecupererProduitAction);
                context.MenuItems.Add(menuRecuperer);
            }

            this.ContextMenu = context;
        }

        public override void ouvrirProprietes(object objetPropriete, IRafraichissable objetARafraichir)
        {            
        }

        private void RecupererProduitAction(object sender, EventArgs e)
        {
            String typeObjetConcerne;
            AnsesProduit product = null;
            object objetConcerne = getObjetConcerne(sender, out typeObjetConcerne);
            RefAnsesTvlv frm;
            // With a multiple selection only the first selected product is taken.
            if (typeObjetConcerne.Equals("LV"))
            {
                ArrayList prds = (ArrayList)objetConcerne;
                product = (AnsesProduit)prds[0];
                // Goes three controls up from the list view or tree view to reach the form; the
                // cast assumes the control sits at that depth inside a RefAnsesTvlv.
                frm = (RefAnsesTvlv)ListView.Parent.Parent.Parent;                
            }
            else
            {
                product = (AnsesProduit)objetConcerne;
                frm = (RefAnsesTvlv)TreeView.Parent.Parent.Parent;                
            }

            // Stored before the form closes so the product is already set by the time the opener
            // regains control.
            GestionnaireCopie.ObjetACopier = product;
            frm.Close();
        }

        private void OuvrirAction(object sender, EventArgs e)
        {
            String typeObjetConcerne;
            AnsesProduit product = null;
            object objetConcerne = getObjetConcerne(sender, out typeObjetConcerne);
            if (typeObjetConcerne.Equals("LV"))
            {
                ArrayList prds = (ArrayList)objetConcerne;
                product = (AnsesProduit)prds[0];
            }
            else
            {
                product = (AnsesProduit)objetConcerne;
            }

            // A null or empty Url is skipped silently; otherwise Process.Start hands the string to
            // the shell, which opens it with the default handler.
            if (product.Url != null && !product.Url.Equals(""))               
                System.Diagnostics.Process.Start(product.Url);
        }
    }
}

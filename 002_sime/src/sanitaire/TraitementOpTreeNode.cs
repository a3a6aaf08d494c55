using System;
using System.Collections;
using System.Windows.Forms;
using draverex;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using aldaren.form;

namespace sime.sanitaire
{
    /// <summary>
    /// Classe TraitementOpTreeNode : représente un noeud l'arbre des traitements sanitaires
    /// </summary>
    public class TraitementOpTreeNode : DRAVEREXTreeNode
    {
        /// <summary>
        /// Nom du noeud
        /// </summary>
        public new const string NAME = "TRAITEMENT_OP_TN";
        /// <summary>
        /// Set once by createMenu; the parameterless constructor leaves it empty, and only the
        /// other constructor sets Name to NAME.
        /// </summary>
        private string tvName;

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public TraitementOpTreeNode()
        {
            createMenu(string.Empty);
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="tvName">Nom du treeview</param>
        public TraitementOpTreeNode(string tvName)
        {
            Name = NAME;
            createMenu(tvName);
        }

        /// <summary>
        /// fonction permettant de construire le menu contextuel sur le node.
        /// </summary>
        /// <param name="tvName"></param>
        private void createMenu(string tvName)
        {
            this.tvName = tvName;

            ContextMenu contextMenuTVT = new ContextMenu();

            MenuItem menuItemPropVT = new MenuItem();
            menuItemPropVT.Text = "Propriétés";
            menuItemPropVT.Name = "PROPERTY";
            menuItemPropVT.Click += new EventHandler(ProprietesAction);

            contextMenuTVT.MenuItems.Add(menuItemPropVT);

            contextMenuTVT.MenuItems.Add("-");

            MenuItem menuItemVT = new MenuItem();
            menuItemVT.Text = "Supprimer l'intervention";
            menuItemVT.Name = "DELETE";
            menuItemVT.Click += new EventHandler(SupprimerAction);

            contextMenuTVT.MenuItems.Add(menuItemVT);

            ContextMenu = contextMenuTVT;
        }

        /// <summary>
        /// Appel la fenêtre affichant les propriétés du traitement.
        /// </summary>
        /// <param name="sender">objet appelant l'événement</param>
        /// <param name="e">paramètres associés à l'événement</param>
        private void ProprietesAction(object sender, EventArgs e)
        {
            string code;
            // code is "LV" when the menu came from a list view, and the object is then an
            // ArrayList of the selected items; otherwise it is the bound object itself.
            object oListeAppeles = getObjetConcerne(sender, out code);

            // Recorded before the form opens so the parent can be refreshed afterwards.
            DraverexController.ObjetPere = getPereARafraichir(sender);

            TraitementOp trait;

            if (code.Equals("LV"))
            {
                ArrayList objetList = (ArrayList)oListeAppeles;
                // Only the first selected treatment is opened, even when several are selected.
                trait = (TraitementOp)objetList[0];
                ouvrirProprietes(trait, (IRafraichissable)ListView);
            }
            else
            {
                trait = (TraitementOp)oListeAppeles;
                ouvrirProprietes(trait, this);
            }
        }

        /// <summary>
        /// Supprime un traitement sur action du bouton droit "Supprimer"
        /// </summary>
        /// <param name="sender">objet appelant l'événement</param>
        /// <param name="e">paramètres associés à l'événement</param>
        private void SupprimerAction(object sender, EventArgs e)
        {
            TraitementOp tOpToDelete = null;
            TraitementOpDAO tOpDAO = new TraitementOpDAO();

            string sObjName;
            object sObjet = getObjetConcerne(sender, out sObjName);
            if (sObjName.Equals("LV"))
            {
                ArrayList oList = (ArrayList)sObjet;
                // Several selected items are confirmed once with their count, then deleted one by
                // one without a per-item prompt.
                if (oList.Count > 1)
                {
                    DialogResult res = MessageBox.Show("Etes-vous sûr de vouloir supprimer les " + oList.Count + " traitements sélectionnés  ?", "Suppression traitement", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.No)
                    {
                        return;
                    }
                    foreach (object t in oList)
                    {
                        // The parent is set again before each delete so every deletion refreshes
                        // the same parent.
                        DraverexController.ObjetPere = getPereARafraichir(sender);
                        Cursor.Current = Cursors.WaitCursor;
                        tOpDAO.delete(t);
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    // A single selection goes through the same per-item confirmation as a tree
                    // node below.
                    tOpToDelete = (TraitementOp)oList[0];
                }
            }
            else
            {
                tOpToDelete = (TraitementOp)sObjet;
            }
            // Stays null after a multi-delete, so the single-item prompt is skipped.
            if (tOpToDelete != null)
            {
                DialogResult result = MessageBox.Show("Etes-vous sûr de vouloir supprimer le traitement " + tOpToDelete.TypeOpLibelle + " ?", "Suppression traitement", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
                DraverexController.ObjetPere = getPereARafraichir(sender);
                Cursor.Current = Cursors.WaitCursor;
                tOpDAO.delete(tOpToDelete);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Recherche de l'objet père sur lequel effectuer un rafraichissement
        /// </summary>
        /// <param name="sender">Objet appelant ayant générer l'événement</param>
        /// <returns>Objet à rafraichir</returns>
        private DRAVEREXBusiness getPereARafraichir(object sender)
        {
            DRAVEREXBusiness objetPere = null;
            MenuItem menu = (MenuItem)sender;
            // Assumes the sender is a MenuItem directly under a ContextMenu; any other sender
            // fails the cast.
            ContextMenu contextMenu = (ContextMenu)menu.Parent;
            Control appelant = contextMenu.SourceControl;

            if (appelant is DRAVEREXObectListView)
            {
                DRAVEREXObectListView list = (DRAVEREXObectListView)appelant;
                objetPere = (DRAVEREXBusiness)list.CreateurListe;
            }
            else
            {
                // For a tree node, the parent node's bound object is refreshed; a root node yields
                // null.
                DRAVEREXTreeNode tvp = Parent as DRAVEREXTreeNode;
                if (tvp != null) objetPere = tvp.ObjetLie;
            }
            return objetPere;
        }

        /// <summary>
        /// Ouvrir les propriétés du traitement passé en paramètre
        /// </summary>
        /// <param name="objetPropriete">Objet concerné pour l'ouverture des propriétés</param>
        /// <param name="objetARafraichir">Objet à rafraichir après ouverture des propriétés</param>
        public override void ouvrirProprietes(object objetPropriete, draverex.IRafraichissable objetARafraichir)
        {
            TraitementOpForm form = new TraitementOpForm();
            TraitementOp objIn = (TraitementOp)objetPropriete;
            // The form reads the treatment through its binding source; objetARafraichir is not
            // used here.
            form.traitementOpBindingSource.DataSource = objIn;
            form.load();
            form.ShowDialog();
        }

    }
}

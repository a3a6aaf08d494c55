/*
 * Tree node for an ElevageAssocie link whose context menu has a single command, Supprimer. When
 * the menu is used from an object list view, every selected row is treated as an ElevageAssocie;
 * otherwise the node's own bound object is the only target. Each target is confirmed in its own
 * yes/no dialog before the DAO deletes it, and the controller's parent object is set to that
 * link's Hopital first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using draverex;
using BrightIdeasSoftware;
using sime.commun.business;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.treenode
{
    public class ElevageAssocieTreeNode : DRAVEREXTreeNode
    {
        public const string NAME = "ELEVAGEASSOCIE_TN";

        /// <summary>
        /// Backing field for AnimauxElevage; nothing in this class reads or fills it.
        /// </summary>
        private List<Animal> animauxElevage;

        public ElevageAssocieTreeNode()
            : base()
        {
            this.Name = NAME;

            ContextMenu menu = new ContextMenu();

            MenuItem menuItem = new MenuItem();
            menuItem.Text = "Supprimer";
            menuItem.Name = "SUPPR";
            menuItem.Click += new EventHandler(SupprimerAction);
            menu.MenuItems.Add(menuItem);

            this.ContextMenu = menu;
            
        }

        public List<Animal> AnimauxElevage
        {
            get { return animauxElevage; }
            set { animauxElevage = value; }
        }

        public override void ouvrirProprietes(object objetConcerne, IRafraichissable objetARafraichir)
        {
            
        }

        private void SupprimerAction(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            IRafraichissable objAppelant = getObjetAppelant(sender);
            List<ElevageAssocie> animaux = new List<ElevageAssocie>();

            if (objAppelant is DRAVEREXObectListView)
            {
                DRAVEREXObectListView listView = (DRAVEREXObectListView)objAppelant;
                foreach (Object obj in listView.SelectedObjects)
                {
                    ElevageAssocie objet = (ElevageAssocie)obj;
                    animaux.Add(objet);
                }
            }
            else
            {
                animaux.Add((ElevageAssocie)this.ObjetLie);
            }

            ElevageAssocieDAO dao = new ElevageAssocieDAO();

            foreach (ElevageAssocie animalEle in animaux)
            {
                ElevageAssocie animal = animalEle;

                // Each association gets its own confirmation, so answering No skips only that one
                // and the loop moves on to the next.
                DialogResult dr = MessageBox.Show("Souhaitez-vous supprimer l'association avec " + animal.Elevage.Nom + " ?", "Suppression de " + animal, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // ObjetPere is assigned just before each delete, so it always holds the
                    // Hopital of the link being removed.
                    DraverexController.ObjetPere = animal.Hopital;
                    dao.delete(animal);
                }
            }

            Cursor.Current = Cursors.Default;
        }
    }
}

using System;

using System.Windows.Forms;
using sime.sanitaire.form;
using sime.sanitaire.business;
using draverex;
using System.Collections;

using sime.sanitaire.dao;
using sime.commun.helper;

namespace sime.sanitaire.treeNode
{
    /// <summary>
    /// Noeud d'un laboratoire
    /// </summary>
    public class LaboTreeNode : DRAVEREXTreeNode
    {
        /// <summary>
        /// nom du noeud labo
        /// </summary>
        public new const string NAME = "LABO_TN";

        /// <summary>
        /// constructeur
        /// </summary>
        public LaboTreeNode()
        {
            base.Name = NAME;
            ContextMenu ctxMenu = new ContextMenu();

            MenuItem proprietes = new MenuItem();
            proprietes.Text = "Propriétés";
            proprietes.Name = "PROPERTY";
            // event
            proprietes.Click += new EventHandler(ProprietesAction);
            ctxMenu.MenuItems.Add(proprietes);

            ctxMenu.MenuItems.Add("-");

            MenuItem supprimer = new MenuItem();
            supprimer.Text = "Supprimer";
            supprimer.Name = "DELETE";
            // event
            supprimer.Click += new EventHandler(SupprimerAction);
            ctxMenu.MenuItems.Add(supprimer);

            ContextMenu = ctxMenu;

        }


        /// <summary>
        /// méthode exécutée lors d'un clic sur le menu "propriétés"
        /// </summary>
        /// <param name="sender">bouton initiateur</param>
        /// <param name="e">contient suffisamment d'informations sur l'evenement de clic pour afficher les propriétes d'un bean dans une form</param>
        private void ProprietesAction(object sender, EventArgs e)
        {
            String typeAcces;
            // getObjetConcerne returns the list's selection ArrayList when typeAcces is "LV", and
            // the labo itself otherwise.
            Object laboConcerne = getObjetConcerne(sender, out typeAcces);

            if (typeAcces.Equals("LV"))
            {
                ArrayList aBd = (ArrayList)laboConcerne;
                // Only the first selected labo is opened. With an empty selection this throws.
                Labo labo = (Labo)aBd[0];
                ouvrirProprietes(labo, ListView);
            }
            else
            {
                Labo labo = (Labo)laboConcerne;
                ouvrirProprietes(labo, this);
            }
        }


        /// <summary>
        /// Suppression d'un laboratoire
        /// </summary>
        private void SupprimerAction(object sender, EventArgs e)
        {
            Labo myLabo = null;
            LaboDAO laboDAO = new LaboDAO();
            String typeAcces;
            Object objetConcerne = getObjetConcerne(sender, out typeAcces);
            if (typeAcces.Equals("LV"))
            {
                ArrayList aBd = (ArrayList)objetConcerne;
                // When several labos are selected, one confirmation covers them all. Each one is
                // then deleted with its own unit set as ObjetPere, so that the refresh targets the
                // right parent.
                if (aBd.Count > 1)
                {
                    DialogResult result2 = MessageBox.Show(
                        "Etes-vous sûr de vouloir supprimer les " + aBd.Count + " laboratoires sélectionnés  ?",
                        "Suppression de laboratoires",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result2 == DialogResult.No)
                    {
                        return;
                    }

                    foreach (Object o in aBd)
                    {
                        Labo l = (Labo)o;
                        DraverexController.ObjetPere = l.Unite;
                        laboDAO.delete(o);
                    }
                }
                else
                {
                    // A single selected labo falls through to the same per-labo confirmation as
                    // the tree path.
                    myLabo = (Labo)aBd[0];
                }
            }
            else
            {
                myLabo = (Labo)objetConcerne;
            }

            if (myLabo != null)
            {
                DialogResult result2 = MessageBox.Show(
                    "Etes-vous sûr de vouloir supprimer le laboratoire " + myLabo.Nom + " ?",
                    "Suppression de laboratoire",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result2 == DialogResult.No)
                {
                    return;
                }

                DraverexController.ObjetPere = myLabo.Unite;
                laboDAO.delete(myLabo);
            }
        }

        /// <summary>
        /// surcharge de la methode ouvrirProprietes courante afin de l'appeler lorsque n ecessaire
        /// avec le type du Bean a mettre a jour
        /// </summary>
        /// <param name="objetPropriete">objet contenant les parametres de la fenetre</param>
        /// <param name="objetARafraichir">objet devant être rafraichi</param>
        public override void ouvrirProprietes(Object objetPropriete, draverex.IRafraichissable objetARafraichir)
        {
            // The form edits the Labo through data binding. objetARafraichir is not used here.
            Labo labo = (Labo)objetPropriete;

            LaboForm formProprietes = new LaboForm();
            formProprietes.laboBindingSource.DataSource = labo;

            formProprietes.load();

            formProprietes.ShowDialog();
        }
    }
}

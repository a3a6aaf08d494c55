/*
 * Gives a tree node for a Liste object a context menu with properties, delete and new-element
 * actions. Each handler asks getObjetConcerne for its target along with a source tag. For "LV" the
 * target is an ArrayList of list view selections; otherwise it is a single Liste. Before a delete
 * or a new element, DraverexController.ObjetPere is set to the parent that operation belongs to,
 * and properties open modally in TypeListeForm bound to the Liste.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using log4net;
using draverex;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;

namespace sime.sanitaire.treeNode {
    public class ListeTreeNode : DRAVEREXTreeNode {

        public const string NAME = "TYPE_LISTE_TN";

        public ListeTreeNode () {
            this.Name = NAME;

            // ##### set the Context Menu of the Tree Node #####

            ContextMenu contextMenu = new ContextMenu();

            MenuItem menuItemProprietes = new MenuItem ();
            menuItemProprietes.Text = "Propriétés";
            menuItemProprietes.Name = "PROPERTY";
            menuItemProprietes.Click += ProprietesAction;
            contextMenu.MenuItems.Add(menuItemProprietes);

            MenuItem menuItemSupprimer = new MenuItem ();
            menuItemSupprimer.Text = "Supprimer";
            menuItemSupprimer.Name = "DELETE";
            menuItemSupprimer.Click += SupprimerAction;
            contextMenu.MenuItems.Add(menuItemSupprimer);

            // The "-" entry adds a separator between the edit actions above and the creation
            // action below.
            contextMenu.MenuItems.Add("-");
            MenuItem menuItemNew = new MenuItem ();
            menuItemNew.Text = "Nouvel élément";
            menuItemNew.Name = "NEW";
            menuItemNew.Click += NouveauListeAction;
            contextMenu.MenuItems.Add(menuItemNew);

            // ##### Context Menu #####

            this.ContextMenu = contextMenu;
        }

        private void ProprietesAction (object sender, EventArgs e) {
            string source = null;
            Object objet = this.getObjetConcerne(sender, out source);
            // From the list view only the first selected Liste is opened, and the list view rather
            // than this node is passed as the object to refresh.
            if (source.Equals("LV")) {
                ArrayList liste = (ArrayList) objet;
                Liste oListe = (Liste) liste [0];
                this.ouvrirProprietes(oListe, this.ListView);
            } else {
                Liste oListe = (Liste) objet;
                this.ouvrirProprietes(oListe, this);
            }
        }

        private void SupprimerAction (object sender, EventArgs e) {
            Liste oListe = null;
            ListeDAO dao = new ListeDAO();
            string source = null;
            Object objet = this.getObjetConcerne(sender, out source);
            if (source.Equals("LV")) {
                ArrayList liste = (ArrayList) objet;
                // With several selections one confirmation covers all of them, and oListe stays
                // null so the single-item prompt below is skipped; three selections give one "3
                // listes" question and then three delete calls.
                if (liste.Count > 1) {
                    DialogResult result = MessageBox.Show("Etes-vous sûr de vouloir supprimer les " + liste.Count + " listes sélectionnées  ?", "Suppression de listes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                        return;

                    foreach (Object o in liste) {
                        Liste list = (Liste) o;
                        // The parent is set again before each delete, so every delete sees that
                        // list's own category as parent.
                        DraverexController.ObjetPere = list.CategListe;
                        dao.delete(o);
                    }
                } else {
                    oListe = (Liste) liste [0];
                }
            } else {
                oListe = (Liste) objet;
            }
            if(oListe != null)
            {
                DialogResult result = MessageBox.Show("Etes-vous sûr de vouloir supprimer la liste " + oListe.Libelle + " ?", "Suppression de liste", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    return;
                // Answering No returns before the parent is set or anything is deleted.
                DraverexController.ObjetPere = oListe.CategListe;
                dao.delete(oListe);
            }
        }

        /// <summary>
        /// Binds the Liste to the form's binding source before load is called, then blocks in
        /// ShowDialog until the form is closed.
        /// </summary>
        public override void ouvrirProprietes (Object objetPropriete, IRafraichissable objetARafraichir) {
            Liste liste = (Liste) objetPropriete;
            TypeListeForm frmTypeListe = new TypeListeForm ();
            frmTypeListe.typeListeBindingSource.DataSource = liste;
            frmTypeListe.load();
            frmTypeListe.ShowDialog();
        }

        private void NouveauListeAction (object sender, EventArgs e) {
            Element element = new Element();
            string source = null;
            Liste liste;

            Object objet = this.getObjetConcerne(sender, out source);
            if (source.Equals("LV")) {
                ArrayList listes = (ArrayList) objet;
                liste = (Liste) listes [0];
            } else {
                liste = (Liste) objet;
            }

            // The new Element is linked to its Liste, and the Liste is made the parent before
            // ElementTreeNode opens the element's properties form, with this node passed as the
            // object to refresh.
            element.Liste = liste;
            ElementTreeNode frm = new ElementTreeNode();
            DraverexController.ObjetPere = liste;
            frm.ouvrirProprietes (element, this);
        }
    }
}

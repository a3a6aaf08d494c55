/*
 * Supplies the context menu for an element node, with actions to open its properties and to delete
 * one or several elements. The target is resolved through getObjetConcerne: an "LV" origin gives
 * an ArrayList of selected items, otherwise the single object. Before each ListeDAO.delete, the
 * element's parent list is stored in the shared DraverexController.ObjetPere.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using draverex;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;

namespace sime.sanitaire.treeNode
{
    public class ElementTreeNode : DRAVEREXTreeNode
    {
        public const string NAME = "LISTE_TN";
        public ElementTreeNode()
            : base()
        {
            this.Name = NAME;

            // The menu order is "Propriétés", separator, "Supprimer", unlike the other nodes,
            // which put the separator after delete.
            System.Windows.Forms.ContextMenu ctm = new System.Windows.Forms.ContextMenu();
            System.Windows.Forms.MenuItem mi = new System.Windows.Forms.MenuItem();
            mi.Text = "Propriétés";
            mi.Name = "PROPERTY";
            mi.Click += new System.EventHandler(this.ProprietesAction);
            ctm.MenuItems.Add(mi);

            ctm.MenuItems.Add("-");

            System.Windows.Forms.MenuItem mi2 = new System.Windows.Forms.MenuItem();
            mi2.Text = "Supprimer";
            mi2.Name = "DELETE";
            mi2.Click += new System.EventHandler(this.SupprimerAction);
            ctm.MenuItems.Add(mi2);
            this.ContextMenu = ctm;
        }

        private void ProprietesAction(object sender, System.EventArgs e)
        {
            string typeObjet;
            object obj = getObjetConcerne(sender, out typeObjet);
            // With several list-view rows selected, only the first element is opened.
            if (typeObjet.Equals("LV"))
            {
                ArrayList v = (ArrayList)obj;
                Element element = (Element)v[0];
                this.ouvrirProprietes(element, this.ListView);
            }
            else
            {
                Element element = (Element)obj;
                this.ouvrirProprietes(element, this);
            }
        }

        private void SupprimerAction(object sender, System.EventArgs e)
        {
            Element element = null;
            ListeDAO ld = new ListeDAO();
            string typeObjet;
            object obj = getObjetConcerne(sender, out typeObjet);
            DialogResult result;
            if (typeObjet.Equals("LV"))
            {
                ArrayList elements = (ArrayList)obj;
                // More than one selected element means one confirmation showing the count, and
                // then every element is deleted, each with its own Liste as ObjetPere.
                if (elements.Count > 1)
                {
                    result = MessageBox.Show("Etes-vous sûr de vouloir supprimer les "
                                    + elements.Count
                                    + " éléments sélectionnées  ?",
                                      "Suppression d'éléments",
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Question);
                    // No cancels the whole batch.
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                    foreach (Object c in elements)
                    {
                        Element el = (Element)c;
                        DraverexController.ObjetPere = el.Liste;
                        ld.delete(c);
                    }

                }
                else
                    element = (Element)elements[0];

            }
            else
            {
                element = (Element)obj;
            }

            // This point is reached with element null only after a multi-delete, so the named
            // single confirmation is skipped there.
            if (element != null)
            {
                result = MessageBox.Show("Etes-vous sûr de vouloir supprimer l'élément " + element.Libelle + " ?",
                                  "Suppression d'élemant",
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
                DraverexController.ObjetPere = element.Liste;
                ld.delete(element);
            }
        }

        /// <summary>
        /// Binds the element to a ListeForm's binding source before load(), then shows the form
        /// modally.
        /// </summary>
        public override void ouvrirProprietes(object objetPropriete, IRafraichissable objetARafraichir)
        {
            Element element = (Element)objetPropriete;
            ListeForm frmListe = new ListeForm();

            frmListe.listeBindingSource.DataSource = element;
            frmListe.load();
            frmListe.ShowDialog();
        }
    }
}

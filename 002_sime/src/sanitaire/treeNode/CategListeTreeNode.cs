/*
 * Supplies the context menu for a list category node, with actions to open its properties, delete
 * one or several categories, and create a new list inside the chosen category. Handlers resolve
 * the target through getObjetConcerne: an "LV" origin yields an ArrayList of selected items,
 * anything else the object itself. Deletion goes through ListeDAO with the shared
 * DraverexController.ObjetPere cleared. Creating a list hands off to ListeTreeNode's property
 * dialog.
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
    public class CategListeTreeNode : DRAVEREXTreeNode
    {
        public const string NAME = "CATEG_LISTE_TN";
        public CategListeTreeNode()
            : base()
        {
            this.Name = NAME;

            System.Windows.Forms.ContextMenu ctm = new System.Windows.Forms.ContextMenu();
            System.Windows.Forms.MenuItem mi = new System.Windows.Forms.MenuItem();
            mi.Text = "Propriétés";
            mi.Name = "PROPERTY";
            mi.Click += new System.EventHandler(this.ProprietesAction);
            ctm.MenuItems.Add(mi);

            System.Windows.Forms.MenuItem mi2 = new System.Windows.Forms.MenuItem();
            mi2.Text = "Supprimer";
            mi2.Name = "DELETE";
            mi2.Click += new System.EventHandler(this.SupprimerAction);
            ctm.MenuItems.Add(mi2);

            ctm.MenuItems.Add("-");

            System.Windows.Forms.MenuItem mi3 = new System.Windows.Forms.MenuItem();
            mi3.Text = "Nouvelle liste";
            mi3.Name = "NEW";
            mi3.Click += new System.EventHandler(this.NouveauTypeAction);
            ctm.MenuItems.Add(mi3);
            this.ContextMenu = ctm;
        }

        private void ProprietesAction(object sender, System.EventArgs e)
        {
            string typeObjet;
            object obj = getObjetConcerne(sender, out typeObjet);

            // From the list view only the first selected category is opened.
            if (typeObjet.Equals("LV"))
            {
                ArrayList v = (ArrayList)obj;
                CategListe cl = (CategListe)v[0];
                this.ouvrirProprietes(cl, this.ListView);
            }
            else
            {
                CategListe cl = (CategListe)obj;
                this.ouvrirProprietes(cl, this);
            }
        }

        /// <summary>
        /// Several selected categories get a single count-based confirmation and are deleted in a
        /// loop. One selected category, or a tree-node click, falls through to the named
        /// confirmation below.
        /// </summary>
        private void SupprimerAction(object sender, System.EventArgs e)
        {
            CategListe categListe = null;
            ListeDAO ld = new ListeDAO();
            string typeObjet;
            object obj = getObjetConcerne(sender, out typeObjet);
            DialogResult result;

            if (typeObjet.Equals("LV"))
            {
                ArrayList listeCategListe = (ArrayList)obj;
                if (listeCategListe.Count > 1)
                {
                    result = MessageBox.Show("Etes-vous sûr de vouloir supprimer les "
                                    + listeCategListe.Count
                                    + " catégories sélectionnées  ?",
                                      "Suppression de catégories",
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Question);
                    // No cancels the entire multi-delete; nothing is removed.
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                    foreach (Object c in listeCategListe)
                    {
                        CategListe cl = (CategListe)c;
                        // ObjetPere is cleared before each delete, since categories are deleted
                        // without a parent object.
                        DraverexController.ObjetPere = null;
                        ld.delete(c);
                    }
                    
                }
                else
                    categListe = (CategListe)listeCategListe[0];
            }
            else 
            {
                categListe = (CategListe)obj;
            }

            // After a multi-delete categListe is still null, so this block runs only in the
            // single-item case.
            if (categListe != null)
            {
                result = MessageBox.Show("Etes-vous sûr de vouloir supprimer la catégorie " + categListe.Libelle + " ?",
                                  "Suppression de catégorie",
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
                DraverexController.ObjetPere = null;
                ld.delete(categListe);
            }
        }

        /// <summary>
        /// Binds the category to the form before load(), then shows it modally; objetARafraichir is
        /// not used here.
        /// </summary>
        public override void ouvrirProprietes(object objetPropriete, IRafraichissable objetARafraichir)
        {
            CategListe categListe = (CategListe)objetPropriete;
            CategListeForm frmCategListe = new CategListeForm();
            
            frmCategListe.categListeBindingSource.DataSource = categListe;
            frmCategListe.load();
            frmCategListe.ShowDialog();
        }

        /// <summary>
        /// Starts a new list attached to the clicked category; with several rows selected, the
        /// first one is used.
        /// </summary>
        private void NouveauTypeAction(object sender, System.EventArgs e)
        {
            Liste liste = new Liste();
            string typeObjet=null;
            object o = getObjetConcerne(sender, out typeObjet);
            CategListe categListe;

            if (typeObjet.Equals("LV"))
            {
                ArrayList listeCategListe = (ArrayList)o;
                categListe = (CategListe)listeCategListe[0];
            }
            else
            {
                categListe = (CategListe)o;
            }
            liste.CategListe = categListe;
            ListeTreeNode listeTN = new ListeTreeNode();
            // ObjetPere is set to the category before the dialog opens, so the new list is created
            // in that category's context.
            DraverexController.ObjetPere = categListe;
            listeTN.ouvrirProprietes(liste, this);
        }
    }
}

/*
 * Tree node for a Prelevement (sample) whose context menu opens its properties, opens its attached
 * report file, deletes it and copies it. The delete and copy commands are left out when the node
 * belongs to the view named "HistoEvenementsTvLv". Each action finds its target through the base
 * class helpers: from a list view it uses the selected objects, otherwise the node's bound object.
 * Setting ObjetLie also picks the state icon from the sample's result. The Popup handler
 * recomputes which entries are enabled each time the menu opens, from the selection count and
 * whether a report document exists.
 */
using draverex;
using sime.commun.business;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using BrightIdeasSoftware;

namespace sime.sanitaire.treenode
{
    public class PrelevementTreeNode : DRAVEREXTreeNode
    {
        public const string NAME = "PRELEVEMENT_TN";

        /// <summary>
        /// Name of the hosting view, stored by createMenu and checked again in PopupAction; the
        /// parameterless constructor stores an empty string.
        /// </summary>
        private string tvName;

        public PrelevementTreeNode() : base()
        {
            createMenu("");
        }

        public PrelevementTreeNode(string tvName) : base()
        {
            this.Name = NAME;
            createMenu(tvName);
        }

        public override DRAVEREXBusiness ObjetLie
        {
            get { return base.ObjetLie; }
            set 
            {
                base.ObjetLie = value;

                Prelevement objet = value as Prelevement;
                if (objet != null)
                {
                    // The value from getIconStateResultat is converted to a short, and only a
                    // positive result changes the icon. For example, 0 keeps whatever
                    // StateImageIndex was set before, while 2 selects state image 2.
                    int stateImageIndex = Convert.ToInt16(objet.getIconStateResultat());
                    if (stateImageIndex > 0) this.StateImageIndex = stateImageIndex;
                }
            }
        }

        private void createMenu(string tvName)
        {
            this.tvName = tvName;

            ContextMenu menu = new ContextMenu();

            MenuItem menuItem = new MenuItem();
            menuItem.Text = "Propriétés";
            menuItem.Name = "PROP";
            menuItem.Click += new EventHandler(ProprietesAction);
            menu.MenuItems.Add(menuItem);

            MenuItem menuItemBL = new MenuItem();
            menuItemBL.Text = "Ouvrir le rapport";
            menuItemBL.Name = "RAPPORT";
            menuItemBL.Click += new EventHandler(OuvrirRapportAction);
            menu.MenuItems.Add(menuItemBL);

            // The history view gets a read-only menu with only Propriétés and Ouvrir le rapport,
            // so the SUPPR and COPY items do not exist there.
            if(!this.tvName.Equals("HistoEvenementsTvLv"))
            { 
              MenuItem menuItem2 = new MenuItem();
              menuItem2.Text = "Supprimer";
              menuItem2.Name = "SUPPR";
              menuItem2.Click += new EventHandler(SupprimerAction);
              menu.MenuItems.Add(menuItem2);

              menu.MenuItems.Add("-");

              MenuItem menuItemCopier = new MenuItem();
              menuItemCopier.Text = "Copier";
              menuItemCopier.Name = "COPY";
              menuItemCopier.Click += new EventHandler(CopierAction);
              menu.MenuItems.Add(menuItemCopier);
            }

            this.ContextMenu = menu;
            // The Popup handler runs every time the menu opens, so item states follow the current
            // selection rather than the state at construction.
            this.ContextMenu.Popup += new EventHandler(PopupAction);
        }

        /// <summary>
        /// Fills the form's AnimauxConcernes before initialisation. For a sample tied to a lot, it
        /// adds the animal of every sample the DAO returns for that lot. For a sample without a
        /// lot, it adds only that sample's own animal, and for a sample with no animal it adds
        /// nothing. objetARafraichir is not used here.
        /// </summary>
        public override void ouvrirProprietes(object objetPropriete, IRafraichissable objetARafraichir)
        {
            PrelevementForm form = new PrelevementForm();
            Prelevement prelevement = (Prelevement)objetPropriete;
            form.prelevementBindingSource.DataSource = prelevement;
            if (prelevement.Animal != null)
            {
                // The list is created only when the form has none, so animals already on the form
                // are kept and new ones are appended.
                if (form.AnimauxConcernes == null) form.AnimauxConcernes = new List<Animal>();
                if(prelevement.Lot != null)
                {
                    PrelevementDAO dao = new PrelevementDAO();
                    List<Prelevement> prelevements = dao.getPrelevementsLiesParLot(prelevement);
                    foreach (Prelevement pr in prelevements)
                    {
                        form.AnimauxConcernes.Add(pr.Animal);
                    }
                }
                else
                {
                    form.AnimauxConcernes.Add(prelevement.Animal);
                }
            }
            form.initialisation();
            form.ShowDialog();
        }

        private void ProprietesAction(object sender, EventArgs e)
        {
            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);
            // "LV" means the menu came from a list view and the object is an ArrayList of selected
            // rows, of which only the first is opened. Any other origin passes the sample
            // directly.
            if (nomOrigine.Equals("LV"))
            {
                ArrayList list = (ArrayList)objetTreeNode;
                Prelevement prelevement = (Prelevement)list[0];
                ouvrirProprietes(prelevement, ListView);
            }
            else
            {
                Prelevement prelevement = (Prelevement)objetTreeNode;
                ouvrirProprietes(prelevement, this);
            }
        }

        /// <summary>
        /// Ouvrir les rapports de prélèvement
        /// </summary>
        private void OuvrirRapportAction(object sender, EventArgs e)
        {
            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);

            Prelevement prelevement = null;
            if (nomOrigine.Equals("LV"))
            {
                ArrayList list = (ArrayList)objetTreeNode;
                prelevement = (Prelevement)list[0];
            }
            else
            {
                prelevement = (Prelevement)objetTreeNode;
            }

            if (prelevement.Document != null)
            {
                // The report bytes are written into the user profile folder under the document's
                // own file name, with Path.GetFileName dropping any directory part. WriteAllBytes
                // overwrites any file of that name, and the file is then opened with the shell's
                // default program.
                string tempPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                string path = null;
                try
                {
                    path = tempPath + "/" + Path.GetFileName(prelevement.Document.Nom);
                    File.WriteAllBytes(path, prelevement.Document.Blob);
                }
                catch { }
                if (path != null && File.Exists(path)) Process.Start(path);
            }

        }

        private void SupprimerAction(object sender, EventArgs e)
        {
            // Deletion is confirmed once for the whole selection. After that, each sample tied to
            // a lot with more than one member prompts a second question about deleting the entire
            // lot.
            Cursor.Current = Cursors.WaitCursor;
            IRafraichissable objAppelant = getObjetAppelant(sender);
            List<Prelevement> prelevements = new List<Prelevement>();

            if (objAppelant is DRAVEREXObectListView)
            {
                DRAVEREXObectListView listView = (DRAVEREXObectListView)objAppelant;
                foreach (Object obj in listView.SelectedObjects)
                {
                    Prelevement objet = (Prelevement)obj;
                    prelevements.Add(objet);
                }
            }
            else
            {
                prelevements.Add((Prelevement)this.ObjetLie);
            }

            PrelevementDAO dao = new PrelevementDAO();

            // The prompt names the first sample's research type and date. With more than one
            // selected, it is replaced by a count, e.g. 3 selected gives "les 3 prélèvements".
            string title = "Etes-vous sûr de vouloir supprimer le prélèvement " + prelevements[0].TypeRecherche.Libelle + " du  " + prelevements[0].Date.ToShortDateString() + " ?";
            if(prelevements.Count > 1) title = "Etes-vous sûr de vouloir supprimer les " + prelevements.Count + " prélèvements sélectionnées  ?";
            DialogResult dr = MessageBox.Show(title,
                "Suppression Prélèvement",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (dr == DialogResult.No)
            {
                return;
            }

            // List.Contains uses Prelevement equality, so lot members returned by the DAO are
            // recognised as already deleted only if they compare equal to the selected objects.
            List<Prelevement> supprimes = new List<Prelevement>();
            foreach (Prelevement prel in prelevements)
            {
                Prelevement prelevement = prel;
                // A sample already deleted with its whole lot is not deleted again.
                if (supprimes.Contains(prelevement))
                    continue;
                List<Prelevement> liste = dao.getPrelevementsLiesParLot(prelevement);
                // A lot question is asked only when the DAO returns more than one sample; a count
                // of one means the sample stands alone. Answering No falls through and deletes
                // only this sample.
                if (liste.Count > 1)
                {
                    DialogResult result = MessageBox.Show("Le prélèvement " + prelevement.TypeRecherche.Libelle + " du  " + prelevement.Date.ToShortDateString() + " est lié à un lot.\nSouhaitez supprimer tous les prélèvements du lot ?",
                    "Suppression Prélèvement",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        foreach (Prelevement pr in liste)
                        {
                            // ObjetPere is set to the animal when there is one, otherwise to the
                            // site. If the sample has neither, ObjetPere keeps the value from the
                            // previous delete.
                            if (pr.Animal != null)
                            {
                                DraverexController.ObjetPere = pr.Animal;
                            }
                            else if (pr.Site != null)
                            {
                                DraverexController.ObjetPere = pr.Site;
                            }
                            dao.delete(pr);
                        }
                        supprimes.AddRange(liste);

                        // After a whole lot is deleted, processing moves on to the next selected
                        // sample.
                        continue;
                    }
                }

                if (prelevement.Animal != null)
                {
                    DraverexController.ObjetPere = prelevement.Animal;
                }
                else if (prelevement.Site != null)
                {
                    DraverexController.ObjetPere = prelevement.Site;
                }
                dao.delete(prelevement);
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Puts one sample in the shared copy slot: the first selected row from a list view,
        /// otherwise the node's object. ObjetACouper is left unchanged.
        /// </summary>
        private void CopierAction(object sender, EventArgs e)
        {
            IRafraichissable objAppelant = getObjetAppelant(sender);

            Prelevement prelevement;
            if (objAppelant is DRAVEREXObectListView)
            {
                DRAVEREXObectListView listView = (DRAVEREXObectListView)objAppelant;
                ArrayList array = (ArrayList)listView.SelectedObjects;
                prelevement = (Prelevement)array[0];
            }
            else
            {
                prelevement = (Prelevement)this.ObjetLie;
            }

            GestionnaireCopie.ObjetACopier = prelevement;
        }

        /// <summary>
        /// In a list view, several selected rows disable Propriétés and enable Supprimer, while no
        /// selection disables both. The SUPPR null check covers the history view, where that item
        /// was never added.
        /// </summary>
        private void PopupAction(object sender, EventArgs e)
        {
            IRafraichissable objAppelant = getObjetAppelant(sender);
            Prelevement prelevement = null;
            if (objAppelant is DRAVEREXObectListView)
            {
                DRAVEREXObectListView listView = (DRAVEREXObectListView)objAppelant;
                ArrayList array = (ArrayList)listView.SelectedObjects;
                if (array.Count == 1)
                {
                    prelevement = (Prelevement)array[0];
                }
                else
                {
                    ContextMenu.MenuItems["PROP"].Enabled = false;
                    if (ContextMenu.MenuItems["SUPPR"] != null) ContextMenu.MenuItems["SUPPR"].Enabled = array.Count > 0;
                }
            }
            else
            {
                prelevement = (Prelevement)this.ObjetLie;
            }

            // With exactly one sample and outside the history view, Propriétés and Supprimer are
            // re-enabled, and Ouvrir le rapport is enabled only if a document is attached. In the
            // history view all items keep their existing state.
            if (prelevement != null && !tvName.Equals("HistoEvenementsTvLv"))
            {
                ContextMenu.MenuItems["PROP"].Enabled = true;
                ContextMenu.MenuItems["SUPPR"].Enabled = true;
                if (prelevement.Document == null)
                {
                    ContextMenu.MenuItems["RAPPORT"].Enabled = false;
                }
                else
                {
                    ContextMenu.MenuItems["RAPPORT"].Enabled = true;
                }
            }
        }
    }
}

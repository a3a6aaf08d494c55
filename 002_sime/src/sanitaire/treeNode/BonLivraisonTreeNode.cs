/*
 * Provides the tree-node context menu for delivery notes ("bons de livraison"), with actions to
 * open one in its property form, delete one or several, and print it. Each menu handler first
 * works out which record was clicked, either through getObjetConcerne or from the list view's
 * selection, and then calls a DAO and opens a form. Deletion asks for one confirmation for the
 * whole batch and then checks each note for attached samples ("prélèvements") before deleting it.
 * Printing turns every sample of the note into one report row, sorts the rows and shows them in a
 * report viewer form. A fallback dialog appears if that form cannot be built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using draverex;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using sime.sanitaire.report;
using sime.commun.form;
using sime.commun.dao;
using Spring.Context;
using Spring.Context.Support;
using BrightIdeasSoftware;
using sime.commun;
using sime.commun.treeNode;

namespace sime.sanitaire.treenode
{
    /// <summary>
    /// Tree node for a delivery note; its context menu carries all the actions, and the static
    /// DraverexController.ObjetPere is the only state it shares with other code.
    /// </summary>
    public class BonLivraisonTreeNode : DRAVEREXTreeNode
    {
        public const string NAME = "BONLIVRAISON_TN";
        /// <summary>
        /// Caller-supplied tree view name, stored by createMenu; the parameterless constructor
        /// stores an empty string.
        /// </summary>
        private string tvName;
        public BonLivraisonTreeNode()
            : base()
        {
            this.Name = NAME;
            this.createMenu("");
        }

        public BonLivraisonTreeNode(string tvName)
            : base()
        {
            this.Name = NAME;
            this.createMenu(tvName);
        }

        /// <summary>
        /// Builds the menu "Propriétés", "Supprimer", a separator, then an "Imprimer" submenu whose
        /// single entry prints the delivery note. The parent "Imprimer" item has no click handler
        /// of its own.
        /// </summary>
        private void createMenu(String tvName)
        {
            this.tvName = tvName;
            System.Windows.Forms.ContextMenu ctm = new System.Windows.Forms.ContextMenu();
            System.Windows.Forms.MenuItem mi = new System.Windows.Forms.MenuItem();
            mi.Text = "Propriétés";
            mi.Name = "PROP";
            mi.Click += new System.EventHandler(this.ProprietesAction);
            ctm.MenuItems.Add(mi);

            System.Windows.Forms.MenuItem mi2 = new System.Windows.Forms.MenuItem();
            mi2.Text = "Supprimer";
            mi2.Name = "SUPPR";
            mi2.Click += new System.EventHandler(this.SupprimerAction);
            ctm.MenuItems.Add(mi2);

            ctm.MenuItems.Add("-");

            System.Windows.Forms.MenuItem mi3 = new System.Windows.Forms.MenuItem();
            mi3.Text = "Imprimer";
            mi3.Name = "PRINT3";

            System.Windows.Forms.MenuItem mi31 = new System.Windows.Forms.MenuItem();
            mi31.Text = "Bon de livraison";
            mi31.Click += new System.EventHandler(this.BilanSanitaireAction);
            mi3.MenuItems.Add(mi31);

            ctm.MenuItems.Add(mi3);

            this.ContextMenu = ctm;
        }

        /// <summary>
        /// Binds the note to the form's binding source before load() so the form loads with the
        /// record in place. The note's site is then placed in the shared ObjetPere, and the dialog
        /// is shown modally.
        /// </summary>
        public override void ouvrirProprietes(object objetPropriete, IRafraichissable objetARafraichir)
        {
            BonLivraisonForm blForm = new BonLivraisonForm();
            BonLivraison bonLivraison = (BonLivraison)objetPropriete;
            blForm.bonLivraisonBindingSource.DataSource = bonLivraison;
            blForm.load();
            DraverexController.ObjetPere = bonLivraison.Site;
            blForm.ShowDialog();
        }

        private void ProprietesAction(object sender, System.EventArgs e)
        {
            string typeObjet;
            object obj = getObjetConcerne(sender, out typeObjet);
            // An "LV" origin means the object is an ArrayList of list-view items. Only its first
            // entry is opened, so with several rows selected just one form appears.
            if (typeObjet.Equals("LV"))
            {
                ArrayList v = (ArrayList)obj;
                BonLivraison b = (BonLivraison)v[0];
                this.ouvrirProprietes(b, this.ListView);
            }
            else
            {
                BonLivraison b = (BonLivraison)obj;
                this.ouvrirProprietes(b, this);
            }
        }

        /// <summary>
        /// Gathers the notes to delete: every selected row when the caller is an object list view,
        /// otherwise the single record bound to this node.
        /// </summary>
        private void SupprimerAction(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            IRafraichissable objetAppelant = getObjetAppelant(sender);
            List<BonLivraison> bonLivraisons = new List<BonLivraison>();
            if (objetAppelant is DRAVEREXObectListView)
            {
                DRAVEREXObectListView olv = (DRAVEREXObectListView)objetAppelant;
                foreach (Object o in olv.SelectedObjects)
                {
                    BonLivraison bonLivraison = (BonLivraison)o;
                    bonLivraisons.Add(bonLivraison);
                }
            }
            else
            {
                bonLivraisons.Add((BonLivraison)this.ObjetLie);
            }

            BonLivraisonDAO bonLivraisonDAO = new BonLivraisonDAO();
            // The prompt names the first note's number. With 3 notes selected the count check
            // swaps in "supprimer les 3 bons de livraison sélectionnées".
            string sMsg = "Etes-vous sûr de vouloir supprimer le bon de livraison numéro " + bonLivraisons[0].Numero + " ?";
            if (bonLivraisons.Count > 1) sMsg = "Etes-vous sûr de vouloir supprimer les " + bonLivraisons.Count + " bons de livraison sélectionnées  ?";
            DialogResult result = MessageBox.Show(sMsg,
                              "Suppression Bon de livraison",
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Question);
            // Answering No cancels the whole batch before any dependency check or delete.
            if (result == DialogResult.No)
            {
                return;
            }

            PrelevementDAO prelevementDAO = new PrelevementDAO();
            List<Prelevement> prels;

            foreach (BonLivraison bonLivraison in bonLivraisons)
            {
                // vérifier dépendances prélèvement
                prels = prelevementDAO.getPrelevementsByBonLivraison(bonLivraison);
                // A note that still has samples is skipped with an error box, one box per such
                // note, and the loop carries on with the rest. A null result from the DAO counts
                // as no samples.
                if (prels != null && prels.Count > 0)
                {
                    MessageBox.Show("Des prélèvements sont attachés à ce bon de livraison.\nSuppression impossible.", "Suppression Bon de livraison", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // ObjetPere is set right before each delete, so during that call it holds the
                    // site of the note being removed.
                    DraverexController.ObjetPere = bonLivraison.Site;
                    bonLivraisonDAO.delete(bonLivraison);
                };
            }
        }

        /// <summary>
        /// Prints the note. It resolves the record the same way as ProprietesAction, builds one
        /// BonDeLivraisonData row per sample, and repeats the lab, farm and note header on every
        /// row.
        /// </summary>
        private void BilanSanitaireAction(object sender, System.EventArgs e)
        {
            string typeObjet;
            object obj = getObjetConcerne(sender, out typeObjet);
            BonLivraison bonLivraison;

            if (typeObjet.Equals("LV"))
            {
                ArrayList v = (ArrayList)obj;
                bonLivraison = (BonLivraison)v[0];
            }
            else
            {
                bonLivraison = (BonLivraison)obj;
            }

            List<BonDeLivraisonData> liste = new List<BonDeLivraisonData>();
            PrelevementDAO prelevementDAO = new PrelevementDAO();
            List<Prelevement> prelevements = prelevementDAO.getPrelevementsByBonLivraison(bonLivraison);
            foreach (Prelevement prelevement in prelevements)
            {
                BonDeLivraisonData bdl = new BonDeLivraisonData();
                bdl.NomLaboratoire = bonLivraison.Labo.Nom;
                bdl.AdresseLaboratoire1 = bonLivraison.Labo.Adresse1;
                bdl.AdresseLaboratoire2 = bonLivraison.Labo.Adresse2;
                // The third lab address line joins postal code and town with a space.
                bdl.AdresseLaboratoire3 = bonLivraison.Labo.CodePostal + " " + bonLivraison.Labo.Ville;
                bdl.AdresseElevage1 = bonLivraison.Site.Adresse1;
                bdl.AdresseElevage2 = bonLivraison.Site.Adresse2;
                bdl.AdresseElevage3 = bonLivraison.Site.Adresse3;
                bdl.BonLivraisonNumero = bonLivraison.Numero;
                bdl.BonLivraisonDate = bonLivraison.Date.ToShortDateString();
                bdl.PrelevementDate = prelevement.Date.ToShortDateString();
                bdl.PrelevementNumDap = prelevement.NumDAP;
                // A null sample number becomes an empty string.
                bdl.PrelevementNumEchantillon = prelevement.NumEchantillon==null?"":prelevement.NumEchantillon;
                bdl.PrelevementType = prelevement.TypePrelevLibelle;
                bdl.PrelevementRecherche = prelevement.TypeRecherche.Libelle;
                bdl.PrelevementNumINUAV = prelevement.NumINUAV;
                bdl.PrelevementNbAnimaux = "" + prelevement.NbAnimaux;
                // A null Age counts as 0. An age category label wins when present; otherwise a
                // positive age gives e.g. "12 jours". With neither, the age field stays unset.
                int age=prelevement.Age ?? 0;
                if (prelevement.CategAge != null) bdl.PrelevementAgeAnimaux = prelevement.CategAgeLibelle;
                else if (age > 0)
                    bdl.PrelevementAgeAnimaux = "" + prelevement.Age + " jours";
                bdl.PrelevementClassification = prelevement.ClassePrelevLibelle;
                bdl.Espece = prelevement.BonLivraison.Site.Espece.Nom;
                bdl.ControleRoutine = "Non";
                // Each flag prints "Oui" only when it equals exactly "O"; any other value gives
                // "Non".
                if (prelevement.RoutineON.Equals("O")) bdl.ControleRoutine = "Oui";
                bdl.ControleApresDesinfection = "Non";
                if (prelevement.DesinfectionON.Equals("O")) bdl.ControleApresDesinfection = "Oui";
                bdl.ControleApresSymptome = "Non";
                if (prelevement.SymptomeON.Equals("O")) bdl.ControleApresSymptome = "Oui";
                bdl.PrelevementOperateur = prelevement.Utilisateur.Prenom + " " + prelevement.Utilisateur.Nom;
                bdl.Localisation1Titre = "";
                bdl.Localisation1Valeur = "";
                // Location values are stored separated by semicolons and shown with slashes:
                // "A3;B7" becomes "A3 / B7". Title and value stay empty when no location code is
                // set.
                if (prelevement.LocalisationCode1 != null)
                {
                    bdl.Localisation1Titre = prelevement.LocalisationCode1.Libelle;
                    bdl.Localisation1Valeur = prelevement.LocalisationValeur1.Replace(";", " / ");
                }
                bdl.Localisation2Titre = "";
                bdl.Localisation2Valeur = "";
                if (prelevement.LocalisationCode2 != null)
                {
                    bdl.Localisation2Titre = prelevement.LocalisationCode2.Libelle;
                    bdl.Localisation2Valeur = prelevement.LocalisationValeur2.Replace(";", " / ");
                }

                bdl.Symptome = prelevement.Symptome;

                liste.Add(bdl);
            }
            // Sort without a comparer, so the row order comes from BonDeLivraisonData's own
            // comparison.
            liste.Sort();

            // The same sorted list feeds both the report data source and the viewer form.
            try
            {
                BonDeLivraisonReport printReport = new BonDeLivraisonReport();
                printReport.SetDataSource(liste);
                BonDeLivraisonForm frmBonLivraison = new BonDeLivraisonForm();
                frmBonLivraison.Liste = liste;
                frmBonLivraison.crystalReportViewer1.ReportSource = printReport;
                frmBonLivraison.Show();
            }
            catch
            {
                MessageForm message = new MessageForm();
                message.Text = "Impossible de lancer l'impression";
                message.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                message.linkLabel.Text = "Crystal Reports Runtime";
                message.url = "http://ftp.example/pub/CRRuntime_13_0_13.msi";
                message.ShowDialog();
            }

        }
    }
}

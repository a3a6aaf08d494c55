/*
 * Tree node for a Produit with menu commands for properties, printing a usage report, deletion,
 * copy, cut and transfer. A Récupérer command is added only when the view name is
 * "PHARMACIETVLV_Rappatriement". Every action finds its target via getObjetConcerne, where origin
 * "LV" gives an ArrayList of list-view selections and any other origin gives the node's object.
 * Copy and cut both fill the shared GestionnaireCopie from getObjetACopier, and each clears the
 * other slot. The usage report gathers the product's validated treatments in date order and shows
 * them in a report viewer.
 */
using draverex;
using sime.commun.form;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using sime.sanitaire.report;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sime.sanitaire.treeNode
{
    public class ProduitTreeNode : DRAVEREXTreeNode
    {
        public ProduitTreeNode() : this("")
        {
        }

        /// <summary>
        /// The menu items here get no Name and no Popup handler is attached, so every command stays
        /// enabled whatever is selected.
        /// </summary>
        public ProduitTreeNode(String tvName) : base()
        {
            this.Name = "PRODUIT";

            ContextMenu menu = new ContextMenu();

            MenuItem menuItemProperty = new MenuItem();
            menuItemProperty.Text = "Propriétés";
            menuItemProperty.Click += new EventHandler(OuvrirProduitAction);
            menu.MenuItems.Add(menuItemProperty);

            MenuItem menuItemImprimer = new MenuItem();
            menuItemImprimer.Text = "Imprimer l'utilisation du produit";
            menuItemImprimer.Click += new EventHandler(ImprimerUtilisationAction);
            menu.MenuItems.Add(menuItemImprimer);

            menu.MenuItems.Add("-");

            MenuItem MenuItemSup = new MenuItem();
            MenuItemSup.Text = "Supprimer Produit";
            MenuItemSup.Click += new EventHandler(SupprimerProduitAction);
            menu.MenuItems.Add(MenuItemSup);

            menu.MenuItems.Add("-");

            MenuItem menuItemCopier = new MenuItem();
            menuItemCopier.Text = "Copier";
            menuItemCopier.Click += new EventHandler(CopierProduitAction);
            menu.MenuItems.Add(menuItemCopier);

            MenuItem MenuItemCouper = new MenuItem();
            MenuItemCouper.Text = "Couper";
            MenuItemCouper.Click += new EventHandler(CouperProduitAction);
            menu.MenuItems.Add(MenuItemCouper);

            MenuItem menuItemTransferer = new MenuItem();
            menuItemTransferer.Text = "Transférer";
            menuItemTransferer.Click += new EventHandler(TransfererProduitAction);
            menu.MenuItems.Add(menuItemTransferer);

            // tvName must not be null, since Equals is called on it; the parameterless constructor
            // passes an empty string.
            if (tvName.Equals("PHARMACIETVLV_Rappatriement"))
            {
                menu.MenuItems.Add("-");

                MenuItem MenuItemRecuperer = new MenuItem();
                MenuItemRecuperer.Text = "Récupérer";
                MenuItemRecuperer.Click += new EventHandler(RecupererProduitAction);
                menu.MenuItems.Add(MenuItemRecuperer);
            }

            ContextMenu = menu;
        }

        /// <summary>
        /// More than one list-view row gets one combined confirmation, then each product is deleted
        /// with ObjetPere set to its Pharmacie. Otherwise the single product gets a confirmation
        /// that names it. Answering No returns before any delete.
        /// </summary>
        private void SupprimerProduitAction(object sender, EventArgs e)
        {
            Produit produit = null;
            ProduitDAO dao = new ProduitDAO();

            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);
            if (nomOrigine.Equals("LV"))
            {
                ArrayList list = (ArrayList)objetTreeNode;
                if (list.Count > 1)
                {
                    DialogResult r = MessageBox.Show("Etes-vous sûr de vouloir supprimer les " + list.Count + " produits sélectionnées  ?",
                                "Suppression Produit",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);

                    if (r == DialogResult.No)
                    {
                        return;
                    }
                    foreach (Object obj in list)
                    {
                        Produit produit2 = (Produit)obj;
                        DraverexController.ObjetPere = produit2.Pharmacie;
                        dao.delete(obj);
                    }
                }
                else produit = (Produit)list[0];
            }
            else
            {
                produit = (Produit)objetTreeNode;
            }

            if (produit != null)
            {
                DialogResult r = MessageBox.Show("Etes-vous sûr de vouloir supprimer le produit " + produit.Nom + " ?", "Suppression Produit", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (r == DialogResult.No)
                {
                    return;
                }
            
                DraverexController.ObjetPere = produit.Pharmacie;
                dao.delete(produit);
            }
        }

        /// <summary>
        /// Opens only the first selected product; ouvrirProprietes hands it to a ProduitForm shown
        /// modally.
        /// </summary>
        private void OuvrirProduitAction(object sender, EventArgs e)
        {
            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);

            if (nomOrigine.Equals("LV"))
            {
                ArrayList list = (ArrayList)objetTreeNode;
                Produit prelev = (Produit)list[0];
                ouvrirProprietes(prelev, ListView);
            }
            else
            {
                Produit prelev = (Produit)objetTreeNode;
                ouvrirProprietes(prelev, this);
            }

        }

        /// <summary>
        /// Transfers only the first selected product, which the transfer form receives through load
        /// before it is shown modally.
        /// </summary>
        private void TransfererProduitAction(object sender, EventArgs e)
        {
            Produit produit;

            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);

            if (nomOrigine.Equals("LV"))
            {
                ArrayList list = (ArrayList)objetTreeNode;
                produit = (Produit)list[0];
            }
            else
            {
                produit = (Produit)objetTreeNode;
            }

            TransfertProduitForm form = new TransfertProduitForm();
            form.load(produit);
            form.ShowDialog();
        }

        /// <summary>
        /// Récupérer stores the product in the copy slot and closes the hosting PharmacieTvlv. The
        /// code requires the list view or tree view to sit exactly three Parent levels below that
        /// form.
        /// </summary>
        private void RecupererProduitAction(object sender, EventArgs e)
        {
            Produit produit = null;

            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);
            PharmacieTvlv form;

            if (nomOrigine.Equals("LV"))
            {
                ArrayList list = (ArrayList)objetTreeNode;
                produit = (Produit)list[0];
                form = (PharmacieTvlv)((Control)(ListView)).Parent.Parent.Parent;
            }
            else
            {
                produit = (Produit)objetTreeNode;
                form = (PharmacieTvlv)TreeView.Parent.Parent.Parent;
            }
            // Unlike Copier, this stores a single Produit rather than a list and does not clear
            // ObjetACouper.
            GestionnaireCopie.ObjetACopier = produit;
            form.Close();
        }

        public override void ouvrirProprietes(object objetPropriete, IRafraichissable objetARafraichir)
        {
            Produit produit = (Produit)objetPropriete;
            ProduitForm form = new ProduitForm();
            form.Produit = produit;
            form.load();
            form.ShowDialog();
        }

        private void CopierProduitAction(object sender, EventArgs e)
        {
            GestionnaireCopie.ObjetACopier = getObjetACopier(sender);
            GestionnaireCopie.ObjetACouper = null;
        }

        private void CouperProduitAction(object sender, EventArgs e)
        {
            GestionnaireCopie.ObjetACopier = null;
            GestionnaireCopie.ObjetACouper = getObjetACopier(sender);
        }

        private List<Produit> getObjetACopier(object sender)
        {
            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);

            List<Produit> objetACopier = new List<Produit>();
            if (nomOrigine.Equals("LV"))
            {
                ArrayList array = (ArrayList)objetTreeNode;
                foreach (Produit produit in array) objetACopier.Add(produit);
            }
            else
            {
                Produit produit = (Produit)objetTreeNode;
                objetACopier.Add(produit);
                // Only the tree path records this node's parent in TreeNodeARafraichir; the
                // list-view path leaves that field unchanged.
                GestionnaireCopie.TreeNodeARafraichir = this.Parent;
            }
            return objetACopier;
        }

        /// <summary>
        /// Builds one UtilisationProduitData row per validated treatment of the product and shows
        /// them in a modeless report viewer. If creating or showing the report throws, a message
        /// form pointing to the report runtime download is shown instead.
        /// </summary>
        private void ImprimerUtilisationAction(object sender, EventArgs e)
        {
            Produit produit;

            string nomOrigine;
            object objetTreeNode = getObjetConcerne(sender, out nomOrigine);

            if (nomOrigine.Equals("LV"))
            {
                ArrayList list = (ArrayList)objetTreeNode;
                produit = (Produit)list[0];
            }
            else
            {
                produit = (Produit)objetTreeNode;
            }

            Cursor.Current = Cursors.WaitCursor;

            TraitementDAO daoTraitement = new TraitementDAO();
            List<Traitement> listeTraitements = daoTraitement.getTraitementsByProduit(produit);
            // Valide.Equals(1) keeps only treatments flagged 1; e.g. flags 1, 0, 1 leave two rows,
            // which OrderBy then sorts by ascending Date.
            listeTraitements = listeTraitements.Where(t => t.Valide.Equals(1)).ToList();
            listeTraitements = listeTraitements.OrderBy(t => t.Date).ToList();
            List<UtilisationProduitData> listeData = new List<UtilisationProduitData>();

            foreach (Traitement traitement in listeTraitements)
            {
                UtilisationProduitData data = new UtilisationProduitData();

                data.NomProduit = traitement.Produit.Nom;
                data.RefInterne = traitement.Produit.RefInterne;
                data.NumLotFabrication = traitement.Produit.NumLotFabric;
                data.Famille = traitement.Produit.FamilleProdLibelle;
                // A null opening date becomes DateTime(1,1,1), which maps to an empty string. A
                // stored date equal to 1/1/0001 would also print empty, and any other date uses
                // the current culture's short format.
                DateTime dateOuv = traitement.Produit.DateOuverture ?? new DateTime(1, 1, 1);
                data.DateOuverture = "";
                if (!dateOuv.Equals(new DateTime(1, 1, 1))) data.DateOuverture = dateOuv.ToShortDateString();
                // The exit state label is looked up from the product's CodeSortie for each row.
                string etat = ProduitSortieCodeDAO.getProduitSortieCodeeByCode(traitement.Produit.CodeSortie).Libelle;
                data.Etat = etat;
                DateTime dateSortie = traitement.Produit.DateSortie ?? new DateTime(1, 1, 1);
                data.DateSortie = "";
                if (!dateSortie.Equals(new DateTime(1, 1, 1))) data.DateSortie = dateSortie.ToShortDateString();
                // Dose joins the quantity and unit label with a space, e.g. 2 and "ml" give "2
                // ml".
                data.Dose = traitement.Quantite + " " + traitement.UniteProdLibelle;
                data.VoieAdministration = traitement.VoieAdmLibelle;
                data.PointAdministration = traitement.LocTraitLibelle;
                data.Date = traitement.Date.ToShortDateString();
                data.Operateur = traitement.OperateurLibelle;
                // The event label and origin number come from the treatment's Evenement, which
                // must be set.
                data.Evenement = traitement.Evenement.EventRefLibelle;
                data.NumAnimal = traitement.Evenement.Numero_origine;

                listeData.Add(data);
            }

            // Any exception from building the report or opening the viewer leads to the
            // runtime-installation message.
            try
            {
                UtilisationProduitReport cryRpt = new UtilisationProduitReport();
                cryRpt.SetDataSource(listeData);

                sime.sanitaire.report.UtilisationProduitForm crystalReportViewer = new sime.sanitaire.report.UtilisationProduitForm();
                crystalReportViewer.Liste = listeData;
                // The viewer receives both the data list and the report bound to it; Show returns
                // at once because the viewer is modeless.
                crystalReportViewer.crystalReportViewer1.ReportSource = cryRpt;
                crystalReportViewer.Show();
            }
            catch
            {
                MessageForm form = new MessageForm();
                form.Text = "Impossible de lancer l'impression";
                form.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                form.linkLabel.Text = "Crystal Reports Runtime";
                form.url = "http://downloads.example/pub/CRRuntime_13_0_13.msi";
                form.ShowDialog();
            }
            Cursor.Current = Cursors.Default;
        }
    }
}

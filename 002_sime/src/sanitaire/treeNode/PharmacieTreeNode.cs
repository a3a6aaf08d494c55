/*
 * Builds a pharmacy node for the tree and drives the products list shown beside it. The
 * constructor builds a context menu whose handlers first resolve the pharmacy, either from the
 * node itself or from the first selected list row. They then create, paste, delete or print
 * products, or open the filter form. Filtering and display run in a fixed order. ObjetLie must
 * hold the pharmacy before ProduitsWithFilter loads and filters its products into the shared
 * produits list. refreshProduits then rebuilds the child nodes from that list and calls
 * chargementProduitsLV, which rebuilds the list view columns and rows.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using BrightIdeasSoftware;
using draverex;
using sime.commun.business;
using sime.commun.form;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using sime.sanitaire.report;

namespace sime.sanitaire.treeNode
{
    /// <summary>
    /// Noeud de l'arbre représentant une Pharmacie
    /// </summary>
    public class PharmacieTreeNode : DRAVEREXTreeNode
    {
        /// <summary>
        /// Nom de l'objet arbre
        /// </summary>
        public const string NAME = "PHARMACIE_TN";

        /// <summary>
        /// Les filtres associés à la Pharmacie en cours
        /// </summary>
        private List<Filtre> filtresProduits;

        /// <summary>
        /// Label pour les infos
        /// </summary>
        private ToolStripStatusLabel infosLabel;

        /// <summary>
        /// Nom du TreeView
        /// </summary>
        private string tvName;

        /// <summary>
        /// Liste des produits associés à la Pharmacie
        /// </summary>
        private List<Produit> produits = null;

        /// <summary>
        /// Label pour les infos
        /// </summary>
        public ToolStripStatusLabel InfosLabel
        {
            get
            {
                // Returns the label created in the constructor unless a caller has assigned
                // another one, so chargementProduitsLV always has a label to write the row count
                // into.
                return infosLabel;
            }
            set
            {
                // Replacing the label only affects later calls to chargementProduitsLV; text
                // already written to the old label stays there.
                this.infosLabel = value;
            }
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public PharmacieTreeNode() : this("") { }

        /// <summary>
        /// Constructeur
        /// </summary>
        public PharmacieTreeNode(string tvName)
        {
            // The node's Name is NAME, and that same value is passed as the view name to each
            // ProduitTreeNode created in NouveauProduitAction and chargementProduitsLV.
            this.Name = PharmacieTreeNode.NAME;
            this.tvName = tvName;

            // A private label is created so chargementProduitsLV can set its text even when no
            // caller has assigned InfosLabel.
            infosLabel = new ToolStripStatusLabel();

            ContextMenu ctm = new ContextMenu();

            // Each menu item's Name is the key PopupAction uses to look it up in MenuItems, so
            // renaming one here means renaming it there too.
            MenuItem mi = new MenuItem(); mi.Text = "Nouveau Produit"; mi.Name = "NEW"; mi.Click += new System.EventHandler(NouveauProduitAction);
            ctm.MenuItems.Add(mi);

            mi = new MenuItem(); mi.Text = "Filtrer"; mi.Name = "FILTER"; mi.Click += new System.EventHandler(FiltrerProduitAction);
            ctm.MenuItems.Add(mi);

            mi = new MenuItem(); mi.Text = "Annuler le filtre"; mi.Name = "CANCEL_FILTER"; mi.Click += new System.EventHandler(AnnulerFiltreAction);
            ctm.MenuItems.Add(mi);

            // A "-" entry is added as a separator between groups of actions.
            ctm.MenuItems.Add("-");

            mi = new MenuItem(); mi.Text = "Propriétés"; mi.Name = "PROPERTY"; mi.Click += new System.EventHandler(ProprietesAction);
            ctm.MenuItems.Add(mi);

            ctm.MenuItems.Add("-");

            mi = new MenuItem(); mi.Text = "Supprimer Pharmacie"; mi.Name = "DELETE"; mi.Click += new System.EventHandler(SupprimerAction);
            ctm.MenuItems.Add(mi);

            ctm.MenuItems.Add("-");

            mi = new MenuItem(); mi.Text = "Coller"; mi.Name = "PASTE";  mi.Click += new System.EventHandler(CollerProduitAction);
            ctm.MenuItems.Add(mi);

            ctm.MenuItems.Add("-");

            // The PRINT item only opens a submenu; the handler sits on the unnamed sub-item, and
            // PopupAction enables or disables the whole submenu through the parent's name.
            mi = new MenuItem(); mi.Text = "Imprimer"; mi.Name = "PRINT";
            MenuItem mi2 = new MenuItem(); mi2.Text = "Liste des produits en stock"; mi2.Click += new System.EventHandler(ListeProduitAction);
            mi.MenuItems.Add(mi2);
            ctm.MenuItems.Add(mi);

            this.ContextMenu = ctm;
            // Popup is raised before the menu is displayed, which lets PopupAction adjust the
            // enabled items for the current selection.
            this.ContextMenu.Popup += new System.EventHandler(PopupAction);

            // A new node starts with one filter, CodeSortie égal à EN_STOCK, so the first
            // ProduitsWithFilter call keeps only in-stock products until the filter is cancelled
            // or edited.
            filtresProduits = new List<Filtre>();

            Filtre filtreProduit = new Filtre();
            Critere critere = new Critere();
            critere.Code = "CodeSortie";
            critere.Libelle = "Etat";
            filtreProduit.Critere=critere;
            
            Operateur operateur = new Operateur();
            operateur.Code = "EGAL";
            operateur.Libelle = "égal à";
            filtreProduit.Operateur = operateur;
            
            filtreProduit.Valeur="EN_STOCK";

            filtresProduits.Add(filtreProduit);

        }

        /// <summary>
        /// Les filtres associées à la Pharmacie
        /// </summary>
        public List<Filtre> FiltresProduits
        {
            get { return filtresProduits; }
            set { this.filtresProduits = value; }
        }

        /// <summary>
        /// Nouveau Produit
        /// </summary>
        /// <param name="sender">ContextMenu</param>
        /// <param name="e">Evenements</param> 
        private void NouveauProduitAction(Object sender, System.EventArgs e)
        {
            Produit produit = new Produit();
            string type;
            // getObjetConcerne reports where the menu was opened: "LV" means objetConcerne is an
            // ArrayList of selected list rows and only the first row is used; otherwise it is the
            // pharmacy itself.
            object objetConcerne = getObjetConcerne(sender, out type);
            Pharmacie pharmacie;
            if (type.Equals("LV"))
            {
                ArrayList lignes = (ArrayList)objetConcerne;
                pharmacie = (Pharmacie)lignes[0];
            }
            else
            {
                pharmacie = (Pharmacie)objetConcerne;
            }
            // The blank product is attached to the pharmacy before its properties form opens, so a
            // product saved from that form belongs to this pharmacy.
            produit.Pharmacie = pharmacie;
            
            ProduitTreeNode produitTreeNode = new ProduitTreeNode(this.Name);
            // ObjetPere is set to the pharmacy before the form opens, so the controller knows
            // which parent to refresh after the new product is saved.
            DraverexController.ObjetPere = pharmacie;
            // This node is passed as the object to refresh once the product form is done.
            produitTreeNode.ouvrirProprietes(produit,this);
        }

        /// <summary>
        /// Filtrer des Produits
        /// </summary>
        /// <param name="sender">ContextMenu</param>
        /// <param name="e">Evenements</param> 
        private void FiltrerProduitAction(Object sender, System.EventArgs e)
        {
            string type;
            object objetConcerne = getObjetConcerne(sender, out type);
            Pharmacie pharmacie;
            if (type.Equals("LV"))
            {
                ArrayList lignes = (ArrayList)objetConcerne;
                pharmacie = (Pharmacie)lignes[0];
            }
            else
            {
                pharmacie = (Pharmacie)objetConcerne;
            }
            // ObjetLie must hold the pharmacy, because ProduitsWithFilter casts it to load the
            // products once the filter form applies its criteria.
            base.ObjetLie = pharmacie;


            FiltrerProduitForm filtrerProduitForm = new FiltrerProduitForm();
            filtrerProduitForm.TvName = this.tvName;
            if (this.filtresProduits != null)
                filtrerProduitForm.FiltresProduits = new BindingList<Filtre>(this.filtresProduits);

            // The form keeps a reference back to this node so it can trigger the reload of this
            // node's products.
            filtrerProduitForm.PharmacieNodeAppelant = this;
            // initialiseComposants runs after TvName, the filters and the calling node are set,
            // since it uses them to populate the form; the form is then shown non-modally.
            filtrerProduitForm.initialiseComposants();
            filtrerProduitForm.Show();
        }

        /// <summary>
        /// Annuler le filtre
        /// </summary>
        /// <param name="sender">ContextMenu</param>
        /// <param name="e">Evenements</param> 
        private void AnnulerFiltreAction(Object sender, System.EventArgs e)
        {
            string type;
            object objetConcerne = getObjetConcerne(sender, out type);
            Pharmacie pharmacie;
            if (type.Equals("LV"))
            {
                ArrayList lignes = (ArrayList)objetConcerne;
                pharmacie = (Pharmacie)lignes[0];
            }
            else
            {
                pharmacie = (Pharmacie)objetConcerne;
            }
            base.ObjetLie = pharmacie;
            // An empty list makes ProduitsWithFilter keep every product, including those not in
            // stock; the default in-stock filter from the constructor is not restored.
            this.filtresProduits = new List<Filtre>();
            // ObjetLie was set just above so the reload picks up this pharmacy's products.
            FormHelper.RechargerFils(this);
        }

        /// <summary>
        /// Propriétés de la Pharmacie
        /// </summary>
        /// <param name="sender">ContextMenu</param>
        /// <param name="e">Evenements</param> 
        private void ProprietesAction(Object sender, System.EventArgs e)
        {
            string type;
            object objetConcerne = getObjetConcerne(sender, out type);
            Pharmacie pharmacie;
            if (type.Equals("LV"))
            {
                ArrayList lignes = (ArrayList)objetConcerne;
                pharmacie= (Pharmacie)lignes[0];
                // From the list view, the list view is passed as the object to refresh; from the
                // tree, the node itself is passed.
                this.ouvrirProprietes(pharmacie, this.ListView);
            }
            else
            {
                pharmacie = (Pharmacie)objetConcerne;
                this.ouvrirProprietes(pharmacie, this);
            }
        }

        /// <summary>
        /// Supprimer la Pharmacie
        /// </summary>
        /// <param name="sender">ContextMenu</param>
        /// <param name="e">Evenements</param> 
        private void SupprimerAction(Object sender, System.EventArgs e)
        {
            // pharmacie stays null only in the multi-row branch, which returns before the
            // single-pharmacy confirmation below.
            Pharmacie pharmacie=null;
            PharmacieDAO pharmacieDAO = new PharmacieDAO();
            string type;
            object objetConcerne = this.getObjetConcerne(sender, out type);
            if (type.Equals("LV"))
            {
                ArrayList lignes = (ArrayList)objetConcerne;
                // With several rows selected, one confirmation covers all of them, quoting their
                // count, e.g. "les 3 pharmacies sélectionnées".
                if (lignes.Count > 1)
                {
                    DialogResult result = MessageBox.Show("Etes-vous sûr de vouloir supprimer les "
                        + lignes.Count + " pharmacies sélectionnées  ?", "Suppression Pharmacie",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return;
                    }

                    // ObjetPere is set to each pharmacy's site just before deleting it, so every
                    // deletion refreshes under the right parent even when the rows belong to
                    // different sites.
                    foreach (Object o in lignes)
                    {
                        Pharmacie p = (Pharmacie)o;
                        DraverexController.ObjetPere = p.Site;
                        pharmacieDAO.delete(o);
                    }

                    // Returning here keeps the single-pharmacy confirmation from being shown after
                    // a multi-row deletion.
                    return;
                }
                else
                {
                    pharmacie = (Pharmacie)lignes[0];
                }
            }
            else
            {
                pharmacie = (Pharmacie)objetConcerne;
            }

            if (pharmacie != null)
            {
                // The confirmation quotes the pharmacy's Nom; answering No leaves it untouched.
                DialogResult result = MessageBox.Show("Etes-vous sûr de vouloir supprimer la pharmacie "
                    + pharmacie.Nom + " ?", "Suppression Pharmacie",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
                // The site becomes the parent before the deletion, matching the multi-row branch
                // above.
                DraverexController.ObjetPere = pharmacie.Site;
                pharmacieDAO.delete(pharmacie);
            }
        }

        /// <summary>
        /// Ouvre la fenêtre des propriétés de la Pharmacie
        /// </summary>
        /// <param name="objetConcerne">Pharmacie concerné</param>
        /// <param name="objetARafraichir">TreeNode à rafraîchir</param>
        public override void ouvrirProprietes(Object objetConcerne, IRafraichissable objetARafraichir)
        {
            // objetConcerne must be a Pharmacie; any other type makes the cast throw
            // InvalidCastException.
            Pharmacie pharmacie = (Pharmacie)objetConcerne;
            PharmacieForm pharmacieForm = new PharmacieForm();
            // The binding source is filled before load(), so the form's controls read the
            // pharmacy's values when it loads.
            pharmacieForm.pharmacieBindingSource.DataSource = pharmacie;
            pharmacieForm.load();
            // ShowDialog blocks until the form is closed.
            pharmacieForm.ShowDialog();
        }

        /// <summary>
        /// Coller les produits
        /// </summary>
        /// <param name="sender">ContextMenu</param>
        /// <param name="e">Evenements</param> 
        private void CollerProduitAction(Object sender, System.EventArgs e)
        {
            string type;
            object objetConcerne = this.getObjetConcerne(sender, out type);
            Pharmacie pharmacie = null;
            ProduitDAO produitDAO = new ProduitDAO();
            // Here "TV" means the node itself was clicked; in every other case the first selected
            // list row gives the pharmacy.
            if (type.Equals("TV"))
            {
                pharmacie = (Pharmacie)objetConcerne;
            }
            else
            {
                ArrayList lignes = (ArrayList)objetConcerne;
                pharmacie = (Pharmacie)lignes[0];
            }

            // Only a List<Produit> or a List<ProduitRef> on the copy clipboard is pasted; any
            // other type of object is ignored.
            object objCopie = GestionnaireCopie.ObjetACopier;
            if (objCopie != null && objCopie is List<Produit>)
            {
                List<Produit> produitList = (List<Produit>)objCopie;
                foreach (Produit p in produitList)
                {
                    Produit produitACopier = p;
                    // Each copied product becomes a new Produit filled through copieInfos and
                    // attached to the target pharmacy, so the source product is left as it was.
                    Produit produit = new Produit();
                    produit.copieInfos(produitACopier);
                    produit.Pharmacie = pharmacie;
                    DraverexController.ObjetPere = pharmacie;
                    produitDAO.save(produit);
                }
            }
            // Reference products are turned into pharmacy products through CopieInfosRef; the copy
            // and cut clipboards are both processed if both are set.
            if (objCopie != null && objCopie is List<ProduitRef>)
            {
                List<ProduitRef> produitRefList = (List<ProduitRef>)objCopie;
                foreach (ProduitRef pRef in produitRefList)
                {
                    Produit produit = new Produit();
                    produit.CopieInfosRef(pRef);
                    produit.Pharmacie = pharmacie;
                    DraverexController.ObjetPere = pharmacie;
                    produitDAO.save(produit);
                }
            }


            // A cut moves the existing instances: each product is reassigned to the target
            // pharmacy and saved, so no copy is made.
            object objCouper = GestionnaireCopie.ObjetACouper;
            if (objCouper != null && objCouper is List<Produit>)
            {
                List<Produit> produitList = (List<Produit>)objCouper;
                foreach (Produit p in produitList)
                {
                    Produit produit = p;
                    Pharmacie pharmacieDepart = produit.Pharmacie;
                    produit.Pharmacie = pharmacie;
                    produitDAO.save(produit);
                    // The parent is switched to the source pharmacy to remove the product from its
                    // display, then to the target pharmacy to add it there.
                    DraverexController.ObjetPere = pharmacieDepart;
                    DraverexController.refreshDelete(produit);
                    DraverexController.ObjetPere = pharmacie;
                    DraverexController.refresh(produit, true);
                }
            }
            // One flushAndClear after every save sends all pending changes together and empties
            // the DAO's session.
            produitDAO.flushAndClear();
        }

        /// <summary>
        /// Liste des Produits en stock
        /// </summary>
        /// <param name="sender">ContextMenu</param>
        /// <param name="e">Evenements</param>
        private void ListeProduitAction(Object sender, System.EventArgs e)
        {
            string type;
            Pharmacie pharmacie = null;
            object objetConcerne = getObjetConcerne(sender, out type);
            if (type.Equals("LV"))
            {
                ArrayList lignes = (ArrayList)objetConcerne;
                pharmacie = (Pharmacie)lignes[0];
            }
            else
            {
                pharmacie = (Pharmacie)objetConcerne;
            }

            ProduitDAO produitDAO = new ProduitDAO();
            // The report takes every product of the pharmacy straight from the DAO, so filters set
            // on this node do not apply.
            List<Produit> produits = produitDAO.getProduitsByPharmacie(pharmacie);
            // Products without a CodeSortie are dropped, as well as any whose code is not
            // EN_STOCK.
            produits = produits.Where(p => p.CodeSortie != null && p.CodeSortie.Equals("EN_STOCK")).ToList();


            List<ListeProduitsEnStockData> listeData = new List<ListeProduitsEnStockData>();
            foreach (Produit p in produits)
            {
                ListeProduitsEnStockData listeProduitsEnStockData = new ListeProduitsEnStockData();
                // The unit, site and pharmacy names are repeated on every row so each report line
                // carries its own headings.
                listeProduitsEnStockData.Unite = pharmacie.Site.Unite.Nom;
                listeProduitsEnStockData.Site = pharmacie.Site.Nom;
                listeProduitsEnStockData.Pharmacie = "Pharmacie " + pharmacie.Nom;
                // Filtre is blank because the node's filters are not applied to this list.
                listeProduitsEnStockData.Filtre = "";

                listeProduitsEnStockData.NomProduit = p.Nom;
                listeProduitsEnStockData.RefInterne = p.RefInterne;
                // A product without a quantity is printed with 0.
                listeProduitsEnStockData.Qte = p.Quantite ?? 0;
                listeProduitsEnStockData.UniteProd = p.UniteProdLibelle;
                listeProduitsEnStockData.Famille = p.FamilleProdLibelle;
                listeProduitsEnStockData.NumLotFabric = p.NumLotFabric;
                // A missing date prints as an empty string; a set date uses the current culture's
                // short date format.
                listeProduitsEnStockData.DateOuverture = "";
                if (p.DateOuverture!=null)
                    listeProduitsEnStockData.DateOuverture = p.DateOuverture.Value.ToShortDateString();
                listeProduitsEnStockData.DatePeremption = "";
                if (p.DatePeremption !=null)
                    listeProduitsEnStockData.DatePeremption = p.DatePeremption.Value.ToShortDateString();
                listeProduitsEnStockData.Ordonnance = p.RefOrdonnance;
                listeProduitsEnStockData.Protocole = p.RefProtocole;
                listeData.Add(listeProduitsEnStockData);
            }
            // Rows are sorted with the comparison defined by ListeProduitsEnStockData before they
            // are handed to the report.
            listeData.Sort();


            // Any exception while building the report or its form is caught, and a message with a
            // link to install the report runtime is shown instead.
            try
            {
            ListeProduitsEnStockReport rapport = new ListeProduitsEnStockReport();
            rapport.SetDataSource(listeData);
            ListeProduitsEnStockForm listeProduitsEnStockForm = new ListeProduitsEnStockForm();
            listeProduitsEnStockForm.Liste = listeData;
            listeProduitsEnStockForm.crystalReportViewer1.ReportSource = rapport;
            listeProduitsEnStockForm.Show();
            }
            catch
            {
                // The message form is shown modally with its text, link label and download address
                // set just above.
                MessageForm message = new MessageForm();
                message.Text = "Impossible de lancer l'impression";
                message.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                message.linkLabel.Text = "Crystal Reports Runtime";
                message.url = "http://downloads.example/pub/runtime/CRRuntime_13_0_13.msi";
                message.ShowDialog();
            }
        }

        /// <summary>
        /// Construit la liste des produits en tenant compte du/des filtres définis
        /// </summary>
        public void ProduitsWithFilter()
        {
            // produits2 receives the result, which then replaces produits so refreshProduits and
            // chargementProduitsLV both use it.
            List<Produit> produits2 = new List<Produit>();
            ProduitDAO produitDAO = new ProduitDAO();
            // ObjetLie must hold a Pharmacie, set by the caller beforehand as FiltrerProduitAction
            // and AnnulerFiltreAction do.
            produits = produitDAO.getProduitsByPharmacie((Pharmacie)ObjetLie);

            // A null or empty filter list keeps every product, as the else branch below shows.
            if (filtresProduits!=null && filtresProduits.Count >0)
            {
                Func<Produit, bool> egal = null;
                Func<Produit, bool> different = null;
                Func<Produit, bool> commence = null;
                Func<Produit, bool> termine = null;
                Func<Produit, bool> contient = null;
                Func<Produit, bool> superieur = null;
                Func<Produit, bool> inferieur = null;

                // Each filter narrows the same sequence with another Where, so a product must pass
                // all of the filters (a logical AND).
                IEnumerable<Produit> enumPatient = produits.ToArray();
                for (int i = 0; i < filtresProduits.Count; i++)
                {
                    Filtre filtreProduit = filtresProduits[i];
                    // Every predicate is reset to "always true" for each filter, so an operator
                    // that does not apply to the criterion passes everything: COMMENCE on Quantite
                    // keeps every product, as does an unknown criterion code.
                    egal = different = commence = termine = contient = superieur = inferieur = (Produit a) => true;
                    // The switch fills in the predicates that make sense for the criterion; the
                    // rest stay at "always true".
                    switch (filtreProduit.Critere.Code)
                    {
                        case "Nom":
                            // Text comparisons are ordinal and case-sensitive for Equals and
                            // Contains; StartsWith and EndsWith use the current culture.
                            egal = a => a.Nom.Equals(filtreProduit.Valeur);
                            different = a => !a.Nom.Equals(filtreProduit.Valeur);
                            commence = a => a.Nom.StartsWith(filtreProduit.Valeur);
                            termine = a => a.Nom.EndsWith(filtreProduit.Valeur);
                            contient = a => a.Nom.Contains(filtreProduit.Valeur);
                            break;

                        case "Quantite":
                            // The value is parsed once per filter, not once per product.
                            // The current culture is tried first, then the invariant culture; a
                            // value that parses in neither matches no product.
                            float qte;
                            bool qteOk = float.TryParse(filtreProduit.Valeur, out qte)
                                || float.TryParse(filtreProduit.Valeur, NumberStyles.Float, CultureInfo.InvariantCulture, out qte);
                            // A product with no quantity never matches, because the nullable
                            // Equals is false when the value is missing.
                            egal = a => qteOk && a.Quantite.Equals(qte);
                            // SUPERIEUR and INFERIEUR both include the bound: with Valeur "10",
                            // quantities 10 and 12 pass SUPERIEUR, while 8 and a missing quantity
                            // do not.
                            superieur = a => qteOk && a.Quantite >= qte ;
                            inferieur = a => qteOk && a.Quantite <= qte;
                            break;

                        case "RefInterne":
                            egal = a => a.RefInterne.Equals(filtreProduit.Valeur);
                            different = a => !a.RefInterne.Equals(filtreProduit.Valeur);
                            commence = a => a.RefInterne.StartsWith(filtreProduit.Valeur);
                            termine = a => a.RefInterne.EndsWith(filtreProduit.Valeur);
                            contient = a => a.RefInterne.Contains(filtreProduit.Valeur);
                            break;

                        case "NumLotFabric":
                            egal = a => a.NumLotFabric.Equals(filtreProduit.Valeur);
                            different = a => !a.NumLotFabric.Equals(filtreProduit.Valeur);
                            commence = a => a.NumLotFabric.StartsWith(filtreProduit.Valeur);
                            termine = a => a.NumLotFabric.EndsWith(filtreProduit.Valeur);
                            contient = a => a.NumLotFabric.Contains(filtreProduit.Valeur);
                            break;

                        case "RefOrdonnance":
                            // A missing reference counts as "": with Valeur "X", DIFFERENT keeps
                            // products that have no ordonnance, and CONTIENT with an empty Valeur
                            // keeps all of them.
                            egal = a => (a.RefOrdonnance??"").Equals(filtreProduit.Valeur);
                            different = a => !(a.RefOrdonnance??"").Equals(filtreProduit.Valeur);
                            commence = a => (a.RefOrdonnance??"").StartsWith(filtreProduit.Valeur);
                            termine = a => (a.RefOrdonnance??"").EndsWith(filtreProduit.Valeur);
                            contient = a => (a.RefOrdonnance??"").Contains(filtreProduit.Valeur);
                            break;

                        case "RefProtocole":
                            egal = a => (a.RefProtocole??"").Equals(filtreProduit.Valeur);
                            different = a => !(a.RefProtocole??"").Equals(filtreProduit.Valeur);
                            commence = a => (a.RefProtocole??"").StartsWith(filtreProduit.Valeur);
                            termine = a => (a.RefProtocole??"").EndsWith(filtreProduit.Valeur);
                            contient = a => (a.RefProtocole??"").Contains(filtreProduit.Valeur);
                            break;

                        case "FamilleProd":
                            // Family filters compare the family's Code with Valeur and only
                            // support EGAL and DIFFERENT.
                            egal = a => a.FamilleProd.Code.Equals(filtreProduit.Valeur);
                            different = a => !a.FamilleProd.Code.Equals(filtreProduit.Valeur);
                            break;

                        case "CodeSortie":
                            // A missing exit code counts as "", so the default EN_STOCK filter
                            // drops products that have no CodeSortie.
                            egal = a => (a.CodeSortie??"").Equals(filtreProduit.Valeur);
                            different = a => !((a.CodeSortie??"")).Equals(filtreProduit.Valeur);
                            break;

                    }

                    // An unknown operator code leaves the sequence unchanged for this filter.
                    switch (filtreProduit.Operateur.Code)
                    {
                        case "EGAL":
                            // Where stores the delegate instance current at this point, so
                            // reassigning egal on the next loop pass does not change this filter,
                            // even though it only runs later.
                            enumPatient = enumPatient.Where(egal);
                            break;
                        case "DIFFERENT":
                            enumPatient = enumPatient.Where(different);
                            break;
                        case "COMMENCE":
                            enumPatient = enumPatient.Where(commence);
                            break;
                        case "TERMINE":
                            enumPatient = enumPatient.Where(termine);
                            break;
                        case "CONTIENT":
                            enumPatient = enumPatient.Where(contient);
                            break;
                        case "SUPERIEUR":
                            enumPatient = enumPatient.Where(superieur);
                            break;
                        case "INFERIEUR":
                            enumPatient = enumPatient.Where(inferieur);
                            break;
                    }
                }
                // All the chained Where filters are evaluated here, in the order the filters were
                // listed.
                produits2.AddRange(enumPatient);
                produits = produits2;
            }
            else
            {

                // With no filters, the result is a new list holding the same products.
                produits2.AddRange(produits.ToArray());
                produits = produits2;
            }
        }

        /// <summary>
        /// Rafraichir la liste des produits en tenant compte du/des filtres définis
        /// </summary>
        public void refreshProduits(string nameTvlv)
        {
            // produits must already be filled by ProduitsWithFilter; it is null until that method
            // has run once.
            Cursor.Current = Cursors.WaitCursor;

            // The node is collapsed and its children removed, so each call rebuilds the product
            // nodes from scratch.
            Collapse();
            Nodes.Clear();
            // The list is sorted in place with Produit's own comparison, so the child nodes and
            // the list view rows appear in the same order.
            produits.Sort();

            foreach (Produit p in produits)
            {
                // Each child node gets the product as ObjetLie and the view name passed in by the
                // caller.
                ProduitTreeNode produitTreeNode = new ProduitTreeNode(nameTvlv);
                produitTreeNode.ObjetLie = p;
                this.Nodes.Add(produitTreeNode);

                // The owning view is found three parents up from the list view. When it is not an
                // DRAVEREXTvlv, nodes are just not memorised.
                DRAVEREXTvlv tvlv = this.ListView.Parent.Parent.Parent as DRAVEREXTvlv;
                if (tvlv != null)
                    tvlv.MemoriseNodeAffiche(produitTreeNode);
            }
            
            // The list view is rebuilt from the same sorted produits list.
            chargementProduitsLV();
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Charger le contenu dans le listview
        /// </summary>
        public void chargementProduitsLV()
        {
            // CreateurListe records the pharmacy whose products the list view now shows.
            base.ListView.CreateurListe = this.ObjetLie;
            // Columns are cleared and the rows emptied first, so repeated refreshes do not pile up
            // duplicate columns.
            base.ListView.AllColumns.Clear();
            base.ListView.SetObjects(new List<Produit>());

            OLVColumn produitOLV1 = new OLVColumn();
            produitOLV1.Text = "Référence Interne"; produitOLV1.AspectName = "RefInterne"; produitOLV1.ImageAspectName = "Icon";
            // The first column shows the internal reference with the product icon and is handed to
            // addDescribedTaskRenderer with "Nom" and 300.
            base.ListView.addDescribedTaskRenderer(produitOLV1, "Nom", 300);
            base.ListView.AllColumns.Add(produitOLV1);

            OLVColumn produitOLV2 = new OLVColumn();
            produitOLV2.Text = "Nom"; produitOLV2.AspectName = "Nom";
            base.ListView.AllColumns.Add(produitOLV2);

            OLVColumn produitOLV3 = new OLVColumn();
            produitOLV3.Text = "Critique";
            // Rows with no Critique value show as "N"; rows that are not a Produit get no value.
            produitOLV3.AspectGetter = delegate(object row)
                    {
                        if (row is Produit)
                        {
                            return ((Produit)row).Critique??"N";
                        }
                        return null;
                    };
            // The values "N" and "O" are each mapped to an image, so the column shows an icon
            // instead of a letter.
            produitOLV3.Renderer = new MappedImageRenderer("N", Resources.DRAVEREXImages.tick_circle_frame_5, "O", Resources.DRAVEREXImages.bullet_6);
            base.ListView.AllColumns.Add(produitOLV3);
            
            OLVColumn produitOLV4 = new OLVColumn();
            produitOLV4.Text = "Famille"; produitOLV4.AspectName = "FamilleProdLibelle";
            base.ListView.AllColumns.Add(produitOLV4);

            OLVColumn produitOLV5 = new OLVColumn();
            produitOLV5.Text = "Quantité restante"; produitOLV5.AspectName = "Quantite";
            base.ListView.AllColumns.Add(produitOLV5);

            OLVColumn produitOLV6 = new OLVColumn();
            produitOLV6.Text = "Unité"; produitOLV6.AspectName = "UniteProdLibelle";
            base.ListView.AllColumns.Add(produitOLV6);

            OLVColumn produitOLV7 = new OLVColumn();
            produitOLV7.Text = "Etat"; produitOLV7.AspectName = "CodeSortieLibelle";
            base.ListView.AllColumns.Add(produitOLV7);

            OLVColumn produitOLV8 = new OLVColumn();
            produitOLV8.Text = "Date de sortie"; produitOLV8.AspectName = "DateSortie";
            // "{0:d}" formats the date as a short date in the current culture.
            produitOLV8.AspectToStringFormat = "{0:d}";
            base.ListView.AllColumns.Add(produitOLV8);

            OLVColumn produitOLV9 = new OLVColumn();
            produitOLV9.Text = "Date Péremption"; produitOLV9.AspectName = "DatePeremption";
            produitOLV9.AspectToStringFormat = "{0:d}";
            base.ListView.AllColumns.Add(produitOLV9);

            OLVColumn produitOLV10 = new OLVColumn();
            produitOLV10.Text = "Date d'ouverture"; produitOLV10.AspectName = "DateOuverture";
            produitOLV10.AspectToStringFormat = "{0:d}";
            base.ListView.AllColumns.Add(produitOLV10);

            OLVColumn produitOLV11 = new OLVColumn();
            produitOLV11.Text = "Num. lot de fabrication"; produitOLV11.AspectName = "NumLotFabric";
            base.ListView.AllColumns.Add(produitOLV11);
            
            OLVColumn produitOLV12 = new OLVColumn();
            produitOLV12.Text = "Ordonnance"; produitOLV12.AspectName = "RefOrdonnance";
            base.ListView.AllColumns.Add(produitOLV12);

            OLVColumn produitOLV13 = new OLVColumn();
            produitOLV13.Text = "Protocole"; produitOLV13.AspectName = "RefProtocole";
            base.ListView.AllColumns.Add(produitOLV13);
        
            
            // RebuildColumns applies the new AllColumns to the view before the rows are loaded.
            base.ListView.RebuildColumns();
            
            // The rows are the filtered, sorted produits list, e.g. with the default filter only
            // products whose CodeSortie is EN_STOCK.
            base.ListView.SetObjects(produits);
            
            // The status label shows the number of rows actually displayed, e.g. "12 élément(s)".
            infosLabel.Text = base.ListView.Items.Count +" élément(s)";

            ProduitTreeNode ptn = new ProduitTreeNode(this.Name);
            // The list view takes the context menu of a new ProduitTreeNode, so right-clicking the
            // rows offers product actions rather than pharmacy ones.
            base.ListView.ContextMenu = ptn.ContextMenu;
        }

        /// <summary>
        /// Modification des shortcut menu en fonction de la sélection
        /// </summary>
        /// <param name="sender">ContextMenu</param>
        /// <param name="e">Evenements</param> 
        private void PopupAction(Object sender, System.EventArgs e)
        {
            // getObjetAppelant gives the control the menu was opened from; items are only adjusted
            // when that is the list view.
            IRafraichissable source = this.getObjetAppelant(sender);
            
            if (source is DRAVEREXObectListView)
            {
                DRAVEREXObectListView olvSource = (DRAVEREXObectListView)source;
                // SelectedObjects is cast to ArrayList to count the selected rows.
                ArrayList objSelected = (ArrayList)olvSource.SelectedObjects;
                // With exactly one row selected, every pharmacy action is enabled.
                if (objSelected.Count == 1)
                {
                    ContextMenu.MenuItems["NEW"].Enabled = true;
                    ContextMenu.MenuItems["FILTER"].Enabled = true;
                    ContextMenu.MenuItems["CANCEL_FILTER"].Enabled = true;
                    ContextMenu.MenuItems["PROPERTY"].Enabled = true;
                    ContextMenu.MenuItems["DELETE"].Enabled = true;
                    ContextMenu.MenuItems["PASTE"].Enabled = true;
                    ContextMenu.MenuItems["PRINT"].Enabled = true;
                }
                else
                {
                    // With zero or several rows selected, only Coller stays enabled; when the menu
                    // is opened from the tree, the items keep whatever state they were last given
                    // here.
                    ContextMenu.MenuItems["NEW"].Enabled = false;
                    ContextMenu.MenuItems["FILTER"].Enabled = false;
                    ContextMenu.MenuItems["CANCEL_FILTER"].Enabled = false;
                    ContextMenu.MenuItems["PROPERTY"].Enabled = false;
                    ContextMenu.MenuItems["DELETE"].Enabled = false;
                    ContextMenu.MenuItems["PRINT"].Enabled = false;
                    ContextMenu.MenuItems["PASTE"].Enabled = true;
                }

            }
        }
    }
}

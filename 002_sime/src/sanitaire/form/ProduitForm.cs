/*
 * Edits one pharmacy product in place. A caller sets Produit, then calls load(), which fills the
 * lookup combos from the DAOs, copies the product into the controls, snapshots a few fields in
 * produitMemo for an existing product, and runs validation in init mode. Each date picker uses
 * 1753-01-01 with the blank CustomFormat " " to mean "no date"; the Enter, CloseUp and Delete
 * handlers switch between that state and "dd/MM/yyyy", and miseAJourProduit turns the blank state
 * back into null. OnEnregistrer saves only when validation(false) passes. For an existing product
 * with traitements, it then offers to copy changed snapshot fields onto those traitements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.commun.helper;
using sime.commun.business;

using System.Globalization;

namespace sime.sanitaire.form {
    /// <summary>
    /// Formulaire de saisie des propriétés d'un produit de la pharmacie.
    /// </summary>
    public partial class ProduitForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// The product being edited. miseAJourProduit writes into this same object, and
        /// OnEnregistrer saves it; it must be set before load() because initialiseComposants reads
        /// produit.Pharmacie.Site.
        /// </summary>
        private Produit produit;

        /// <summary>
        /// Values taken at load time so OnEnregistrer can tell what changed. Its fields are copied
        /// only when produit.Id is non-zero, and OnEnregistrer tests produitMemo.Id to decide
        /// whether to look at traitements.
        /// </summary>
        private Produit produitMemo;


        /// <summary>
        /// Builds the controls only; no data is read until load() is called.
        /// </summary>
        public ProduitForm()
        {           
            this.InitializeComponent();
        }

        /// <summary>
        /// Produit manipulé.
        /// </summary>
        public Produit Produit
        {
            set { 
                // Only stores the reference; the controls are not refreshed until load() runs.
                this.produit = value;
            }

            get { 
                return produit; 
            }

        }


        /// <summary>
        /// On charge les composants du formulaire.
        /// </summary>
        public void load()
        {           
            // Must be called after the Produit setter and only once per form, because the combo
            // fillers append to Items without clearing them first.
            this.initialiseComposants();
        }

        /// <summary>
        /// Initialise tous les composants.
        /// </summary>
        private void initialiseComposants()
        {
            // Requires produit, its Pharmacie and its Site to be non-null, or this line throws.
            Espece espece = this.produit.Pharmacie.Site.Espece;
            if (espece != null && espece.isVolaille())
            {
                // For poultry only the group caption changes; the same textBoxLait, radio buttons
                // and Lait fields of the product still carry the value.
                this.groupBoxLait.Text = "Délais d'attente oeufs";
            }
            // The combos are filled before any SelectedItem is assigned below, so those
            // assignments can find a matching item in Items.
            this.alimenteComboFamille();
            this.alimenteComboVoieAdm();
            this.alimenteComboUnite();
            this.alimenteComboListeProduitRef();
            this.alimenteComboCodeSortie();

            this.toolTipInfo.SetToolTip(listProduitRef, "Liste des produits de référence de votre élevage");
            this.toolTipInfo.SetToolTip(textBoxRefInterne, "Votre identification interne");
            this.toolTipInfo.SetToolTip(comboBoxFamille, "Famille du produit\nSi plusieurs mettre la principale");
            this.toolTipInfo.SetToolTip(comboBoxVoieAdm, "Voie d'aministration\nSi plusieurs mettre la principale");
            this.toolTipInfo.SetToolTip(textBoxIdSpe, "A renseigner si produit AB ou de médecines alternatives");

            // Setting the reference product raises listRefProduit_TextChanged, which copies the
            // reference's name, family, route, quantity, unit and delays into the controls. The
            // lines below then overwrite most of them with the product's own values, so the
            // product's stored data wins.
            if(this.produit.ProduitRef != null) 
                this.listProduitRef.SelectedItem = this.produit.ProduitRef;

            this.textBoxNom.Text = this.produit.Nom;
            this.textBoxRefInterne.Text = this.produit.RefInterne;

            if(this.produit.FamilleProd != null)
                this.comboBoxFamille.SelectedItem = this.produit.FamilleProd;

            if(this.produit.VoieAdm != null)
                this.comboBoxVoieAdm.SelectedItem = this.produit.VoieAdm;

            this.textBoxIdSpe.Text = this.produit.IdSpe;

            this.textBoxNumFabric.Text = this.produit.NumLotFabric;

            this.toolTipInfo.SetToolTip(this.textBoxNbJour, "Délai à exprimer en jours");

            // Concatenating with "" formats the float in the current culture, so the decimal
            // separator matches what miseAJourProduit and validation expect.
            this.textBoxQuantite.Text = "" + this.produit.Quantite;

            if (this.produit.UniteProd != null) 
                this.cb_unite.SelectedItem = this.produit.UniteProd;

            // A null date or DateTime's default value (0001-01-01) is replaced by 1753-01-01, the
            // lowest date a WinForms DateTimePicker accepts. For example, a null DatePeremption
            // gives Value 1753-01-01 with CustomFormat " ", so the picker looks empty and
            // miseAJourProduit stores null again.
            DateTime dateUtilisation = this.produit.DatePeremption ?? new DateTime(1753,1,1);
            if (dateUtilisation.Equals(new DateTime(1, 1, 1)))
                dateUtilisation = new DateTime(1753, 1, 1);
            this.dateTimePickerUtilisation.Value = dateUtilisation;
            // The year alone marks the "no date" state, so any real date in 1753 would also be
            // shown blank.
            if (dateUtilisation.Year != 1753)
            {
                this.dateTimePickerUtilisation.CustomFormat = "dd/MM/yyyy";
            }
            else
            {
                this.dateTimePickerUtilisation.CustomFormat = " ";
            }

            // Same empty-date handling as the limit date above.
            DateTime dateOuverture = this.produit.DateOuverture ?? new DateTime(1753, 1, 1);
            if (dateOuverture.Equals(new DateTime(1, 1, 1)))
                dateOuverture = new DateTime(1753, 1, 1);
            this.dateTimePickerOuverture.Value = dateOuverture;
            if (dateOuverture.Year !=  1753)
            {
                this.dateTimePickerOuverture.CustomFormat = "dd/MM/yyyy";
            }
            else
            {
                this.dateTimePickerOuverture.CustomFormat = " ";
            }

            // A null nullable delay concatenated with "" gives an empty string, not "0".
            this.textBoxNbJour.Text = "" + this.produit.DelaisPeremption;

            this.toolTipInfo.SetToolTip(this.textBoxOrdonnance, "Numéro d'ordonnance");
            this.toolTipInfo.SetToolTip(this.textBoxProtocole, "Numéro du protocole");
            this.textBoxOrdonnance.Text = this.produit.RefOrdonnance;
            this.textBoxProtocole.Text = this.produit.RefProtocole;

            this.toolTipInfo.SetToolTip(this.textBoxRespOrd, "Nom de celui qui a créé l'ordonnance");
            this.toolTipInfo.SetToolTip(this.textBoxRespProt, "Nom du responsable du protocole");
            this.textBoxRespOrd.Text = this.produit.RespOrd;
            this.textBoxRespProt.Text = this.produit.RespProt;

            this.toolTipInfo.SetToolTip(this.textBoxViande, "Délai à exprimer en nombre de jours");
            this.toolTipInfo.SetToolTip(this.textBoxLait, "Délai à exprimer en nombre de jours");

            // An empty delay text is rejected later by validation only if the matching "Nombre de
            // jour" radio is checked.
            this.textBoxViande.Text = "" + this.produit.DelaisViande;
            this.textBoxLait.Text = "" + this.produit.DelaisLait;

            // Pharmacy types other than "E" and "S" keep the designer caption "Protocole :".
            if (this.produit.Pharmacie.Type.Equals("E"))
            {
                this.labelProtocole.Text = "Protocole expérimental :";
            }

            if (this.produit.Pharmacie.Type.Equals("S"))
            {
                this.labelProtocole.Text = "Protocole de soin :";
            }

            // The combo is bound through DataSource, so this selection works only if the DAO
            // returns an item that compares equal to one in the bound list.
            if(this.produit.CodeSortie != null && !this.produit.CodeSortie.Trim().Equals(""))
            {
                ProduitSortieCode psc = ProduitSortieCodeDAO.getProduitSortieCodeeByCode(this.produit.CodeSortie);
                this.comboBoxSortie.SelectedItem = psc;
            }

            DateTime dateSortie = this.produit.DateSortie ?? new DateTime(1753, 1, 1);
            if (dateSortie.Equals(new DateTime(1, 1, 1)))
                dateSortie = new DateTime(1753, 1, 1);
            this.dateTimePickerSortie.Value = dateSortie;
            if (dateSortie.Year != 1753)
            {
                this.dateTimePickerSortie.CustomFormat = "dd/MM/yyyy";
            }
            else
            {
                this.dateTimePickerSortie.CustomFormat = " ";
            }

            // Recreated on every load; for a new product it stays empty and its Id is never
            // copied.
            this.produitMemo = new Produit();
            if (this.produit.Id != 0)
            {
                // An empty code means the delay is a number of days. A code equal to neither
                // INTERDIT nor NON_CONCERNE disables the text box and leaves the radios as they
                // were.
                if (this.produit.CodeLait == null || this.produit.CodeLait.Trim().Equals(""))
                {
                    // Checking the radio also raises radioButtonJourLait_CheckedChanged, which
                    // enables the box too; the explicit assignment covers the case where it was
                    // already checked and no event fires.
                    this.radioButtonJourLait.Checked = true;
                    this.textBoxLait.Enabled = true;
                }
                else
                {
                    this.textBoxLait.Enabled = false;
                    if (this.produit.CodeLait.Equals(Produit.INTERDIT))
                        this.radioButtonInterditLait.Checked = true;
                    if (this.produit.CodeLait.Equals(Produit.NON_CONCERNE))
                        this.radioButtonNonConcerneLait.Checked = true;
                }

                if (this.produit.CodeViande == null || this.produit.CodeViande.Trim().Equals(""))
                {
                    this.radioButtonJourViande.Checked = true;
                    this.textBoxViande.Enabled = true;
                }
                else
                {
                    this.textBoxViande.Enabled = false;
                    if (this.produit.CodeViande.Equals(Produit.INTERDIT))
                        this.radioButtonInterditViande.Checked = true;
                    if (this.produit.CodeViande.Equals(Produit.NON_CONCERNE))
                        this.radioButtonNonConcerneViande.Checked = true;
                }


                // Nom is copied as is, while the string fields below are turned from null into "".
                // This lets OnEnregistrer call Equals on them without a null check.
                produitMemo.Id = this.produit.Id;
                produitMemo.Nom = this.produit.Nom;
                produitMemo.RefOrdonnance = this.produit.RefOrdonnance == null ? "" : this.produit.RefOrdonnance;
                produitMemo.RefProtocole = this.produit.RefProtocole == null ? "" : this.produit.RefProtocole;
                produitMemo.NumLotFabric = this.produit.NumLotFabric == null ? "" : this.produit.NumLotFabric;
                produitMemo.DelaisViande = this.produit.DelaisViande;
                produitMemo.DelaisLait = this.produit.DelaisLait;
                produitMemo.CodeViande = this.produit.CodeViande == null ? "" : this.produit.CodeViande;
                produitMemo.CodeLait = this.produit.CodeLait == null ? "" : this.produit.CodeLait;
            }
            else
            {
                // A new product starts in day mode for both delays and with exit code EN_STOCK,
                // which is written into the product before the matching combo item is looked up.
                this.radioButtonJourLait.Checked = true;
                this.textBoxLait.Enabled = true;
                this.radioButtonJourViande.Checked = true;
                this.textBoxViande.Enabled = true;
                this.produit.CodeSortie = "EN_STOCK";
                ProduitSortieCode psc = ProduitSortieCodeDAO.getProduitSortieCodeeByCode(this.produit.CodeSortie);
                this.comboBoxSortie.SelectedItem = psc;
            }

            // Init mode shows the "required" image instead of the error image on every field that
            // is still missing or invalid, before the user types anything.
            this.validation(true);
        }

        /// <summary>
        /// Met à jour les données du produit
        /// </summary>
        private void miseAJourProduit()
        {
            // Each cast of an empty selection yields null; validation has already required family,
            // route and unit before this runs.
            this.produit.ProduitRef = (ProduitRef)this.listProduitRef.SelectedItem;
            this.produit.Nom = this.textBoxNom.Text;
            this.produit.RefInterne = this.textBoxRefInterne.Text;
            this.produit.FamilleProd = (FamilleProd)this.comboBoxFamille.SelectedItem;
            this.produit.VoieAdm = (VoieAdm)this.comboBoxVoieAdm.SelectedItem;
            this.produit.IdSpe = this.textBoxIdSpe.Text;
            this.produit.NumLotFabric = this.textBoxNumFabric.Text;

            // The other decimal separator is replaced by the culture's one before parsing. With a
            // "," culture, "2.5" becomes "2,5" and parses to 2.5. A culture using neither
            // separator leaves quantite at 0.
            float quantite = 0;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (sep.Equals(",")) quantite = float.Parse(this.textBoxQuantite.Text.Replace(".", ","));
            if (sep.Equals(".")) quantite = float.Parse(this.textBoxQuantite.Text.Replace(",", "."));
            this.produit.Quantite = quantite; 
            
            this.produit.UniteProd = (UniteProd)this.cb_unite.SelectedItem;

            // The blank format, not the Value, decides whether a date is absent, because the
            // picker still holds 1753-01-01 in that state.
            if (this.dateTimePickerUtilisation.CustomFormat == " ")
            {
                this.produit.DatePeremption = null;
            }
            else
            {
                this.produit.DatePeremption = this.dateTimePickerUtilisation.Value;
            }


            if (this.dateTimePickerOuverture.CustomFormat == " ")
            {
                this.produit.DateOuverture = null;
            }
            else
            {
                this.produit.DateOuverture = this.dateTimePickerOuverture.Value;
            }

            this.produit.DelaisPeremption = Utilitaire.ToNullableInt(this.textBoxNbJour.Text);
            this.produit.RefOrdonnance = this.textBoxOrdonnance.Text;
            this.produit.RefProtocole = this.textBoxProtocole.Text;

            this.produit.RespOrd = this.textBoxRespOrd.Text;
            this.produit.RespProt = this.textBoxRespProt.Text;

            // In day mode the days are stored and the code is emptied. Otherwise the days become
            // null and the code comes from whichever of the other two radios is checked.
            if (this.radioButtonJourViande.Checked)
            {
                this.produit.DelaisViande = Utilitaire.ToNullableInt(this.textBoxViande.Text);
                this.produit.CodeViande = "";
            }
            else
            {
                this.produit.DelaisViande = null;
                if (this.radioButtonInterditViande.Checked) this.produit.CodeViande = Produit.INTERDIT;
                if (this.radioButtonNonConcerneViande.Checked) this.produit.CodeViande = Produit.NON_CONCERNE;
            }

            if (this.radioButtonJourLait.Checked)
            {
                this.produit.DelaisLait = Utilitaire.ToNullableInt(this.textBoxLait.Text);
                this.produit.CodeLait = "";
            }
            else
            {
                this.produit.DelaisLait = null;
                if (this.radioButtonInterditLait.Checked) this.produit.CodeLait = Produit.INTERDIT;
                if (this.radioButtonNonConcerneLait.Checked) this.produit.CodeLait = Produit.NON_CONCERNE;
            }
            // Throws if no exit code is selected, since the cast result is dereferenced.
            this.produit.CodeSortie = ((ProduitSortieCode)this.comboBoxSortie.SelectedItem).Code;
            if (this.dateTimePickerSortie.CustomFormat == " ")
            {
                this.produit.DateSortie = null;
            }
            else
            {
                this.produit.DateSortie = this.dateTimePickerSortie.Value;
            }

            // A critical reference product marks this product "O"; the flag is only ever set here,
            // never cleared.
            if (this.produit.ProduitRef != null && this.produit.ProduitRef.Critique != null && this.produit.ProduitRef.Critique.Equals("O")) this.produit.Critique = "O";
        }

        /// <summary>
        /// Si la liste des produits de ref n'est pas complète on recharge la liste, puis on affiche
        /// l'élément sélectionné dans la liste des produits.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ue_click(object sender, EventArgs e)
        {
            // A list holding two items or fewer is treated as incomplete: it is emptied and
            // reloaded from the site before the current product's item is selected.
            if (this.listProduitRef.Items.Count <= 2)
            {
                this.listProduitRef.Items.Clear();
                this.alimenteComboListeProduitRef();
            }

            // Selects produit.RefProduit, which is set by nothing shown here; miseAJourProduit
            // writes produit.ProduitRef.
            this.listProduitRef.SelectedItem = this.produit.RefProduit;
        }

        /// <summary>
        /// Alimente la combobox listProduitRef.
        /// </summary>
        private void alimenteComboListeProduitRef()
        {
            // Only reference products of the product's own site are offered.
            Site site = this.produit.Pharmacie.Site;
            ProduitRefDAO produitRefDAO = new ProduitRefDAO();
            List<ProduitRef> produitRefList = produitRefDAO.getProduitRefsBySite(site);
            // The list is sorted with ProduitRef's own ordering, and the combo is also Sorted, so
            // its display order follows the item text.
            produitRefList.Sort();
            // AddRange appends, so callers that refill must Clear first, as Ue_click does.
            this.listProduitRef.Items.AddRange(produitRefList.ToArray());
        }


        /// 
        /// Alimente la combobox des code sorties.
        /// 
        private void alimenteComboCodeSortie()
        {
            // The list is bound rather than added to Items, so selection goes through SelectedItem
            // and the bound objects. Libelle is shown while the Code is what gets saved.
            List<ProduitSortieCode> codeSortieList = ProduitSortieCodeDAO.getListe();
            this.comboBoxSortie.DataSource = codeSortieList;
            this.comboBoxSortie.DisplayMember = "Libelle";
        }


        /// <summary>
        /// On ferme le formulaire et on ne sauvegarde pas le produit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAnnuler(object sender, EventArgs e)
        {
            // Closing discards the control values; produit is not written because miseAJourProduit
            // is never called on this path.
            this.Close();
        }


        /// <summary>
        /// On sauvegarde les données du produit et on ferme le formulaire.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEnregistrer(object sender, EventArgs e)
        {
            // Non-init mode reuses the same checks with the error image; on failure the form stays
            // open with the marks shown.
            if (this.validation(false))
            {
                ProduitDAO produitDAO = new ProduitDAO();
                this.miseAJourProduit();
                // The product is saved and flushed before traitements are read, so the query sees
                // the stored state.
                produitDAO.save(produit);
                produitDAO.flushAndClear();

                // Propagation applies only to a product that existed when the form was loaded.
                if (produitMemo.Id != 0)
                {
                    // "$1" is a placeholder replaced below with one line per changed field.
                    StringBuilder message = new StringBuilder("Les informations ci-dessous ont été modifiés:\n$1\nSouhaitez-vous reporter ces modifications sur les traitements concernées ?");

                    TraitementDAO traitementDAO = new TraitementDAO();
                    List<Traitement> traitements = traitementDAO.getTraitementsByProduit(this.produit);
                    if (traitements.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder("");
                        // Nullable Equals treats two nulls as equal. For example, DelaisLait going
                        // from 3 to 5, or from null to 5, adds the waiting-time line once, however
                        // many of the four fields changed.
                        if (!produitMemo.CodeLait.Equals(produit.CodeLait) || 
                            !produitMemo.CodeViande.Equals(this.produit.CodeViande) ||
                            !produitMemo.DelaisLait.Equals(this.produit.DelaisLait) || 
                            !produitMemo.DelaisViande.Equals(this.produit.DelaisViande))
                            sb.Append(" - Délais d'attentes\n");
                        if (!produitMemo.Nom.Equals(this.produit.Nom)) sb.Append(" - Nom du produit\n");
                        if (!produitMemo.RefOrdonnance.Equals(this.produit.RefOrdonnance)) sb.Append(" - Numéro d'ordonnance\n");
                        if (!produitMemo.RefProtocole.Equals(this.produit.RefProtocole)) sb.Append(" - Numéro de protocole\n");
                        if (!produitMemo.NumLotFabric.Equals(this.produit.NumLotFabric)) sb.Append(" - Numéro de lot de fabrication\n");

                        // If none of the tracked fields changed, no question is asked and the form
                        // simply closes.
                        if (!sb.ToString().Equals(""))
                        {
                            message = message.Replace("$1", sb.ToString());

                            DialogResult r = MessageBox.Show(message.ToString(), "Modification du produit",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (r.Equals(DialogResult.Yes))
                            {                                
                                // Each traitement of the product gets the product's current
                                // delays, codes, name and references, and is saved one by one
                                // through saveSansMajStock. The cursor is set back only if every
                                // save returns.
                                Cursor.Current = Cursors.WaitCursor;

                                foreach (Traitement traitement in traitements)
                                {
                                    traitement.CodeLait = this.produit.CodeLait;
                                    traitement.CodeViande = this.produit.CodeViande;
                                    traitement.DelaisLait = this.produit.DelaisLait;
                                    traitement.DelaisViande = this.produit.DelaisViande;
                                    traitement.NomProduit = this.produit.Nom;
                                    traitement.RefOrdonnance = this.produit.RefOrdonnance;
                                    traitement.RefProtocole = this.produit.RefProtocole;
                                    traitement.NumLotFabric = this.produit.NumLotFabric;

                                    traitementDAO.saveSansMajStock(traitement, false);
                                }
                                Cursor.Current = Cursors.Default;
                            }
                        }
                    }
                }
                // Reached after every successful validation, whether or not the user accepted the
                // propagation.
                this.Close();
            }
        }

        /// <summary>
        /// Same reload rule as Ue_click: two items or fewer triggers a refill, then the product's
        /// unit is selected.
        /// </summary>
        private void Ue_ClickUnite(object sender, EventArgs e)
        {
            if (this.cb_unite.Items.Count <= 2)
            {
                this.cb_unite.Items.Clear();
                this.alimenteComboUnite();
            }
            this.cb_unite.SelectedItem = this.produit.UniteProd;
        }

        /// <summary>
        /// Alimente la combobox des UniteProd.
        /// </summary>
        private void alimenteComboUnite()
        {
            // Appends every unit; refills depend on the caller clearing Items first.
            UniteProdDAO ud = new UniteProdDAO();
            List<UniteProd> unites = ud.getUnitesProd();
            this.cb_unite.Items.AddRange(unites.ToArray());
        }

        /// <summary>
        /// Si la liste des familles de produit n'est pas complète on recharge la liste, puis on affiche
        /// l'élément sélectionné dans la liste.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickComboFamilleProd(object sender, EventArgs e)
        {
            // Reloads when two items or fewer are present; the product's family is reselected only
            // when it has one, so a pending choice is kept otherwise.
            if (this.comboBoxFamille.Items.Count <= 2)
            {
                this.comboBoxFamille.Items.Clear();
                this.alimenteComboFamille();
            }

            if (this.produit.FamilleProd != null)
            {
                this.comboBoxFamille.SelectedItem = this.produit.FamilleProd;
            }
        }

        /// <summary>
        /// Alimente la liste des familles de produit.
        /// </summary>
        private void alimenteComboFamille()
        {
            FamilleProdDAO familleProdDAO = new FamilleProdDAO();
            List<FamilleProd> familleProdList = familleProdDAO.getFamillesProd();
            // Items are added one at a time; the combo is Sorted, so the display order follows the
            // item text, not the DAO order.
            foreach (FamilleProd familleProd in familleProdList) this.comboBoxFamille.Items.Add(familleProd);
        }

        /// <summary>
        /// Si la liste des voies d'administration n'est pas complète on recharge la liste, puis on affiche
        /// l'élément sélectionné dans la liste.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickComboVoieAdm(object sender, EventArgs e)
        {
            // Same reload-then-reselect rule as the family combo, applied to the administration
            // routes.
            if (this.comboBoxVoieAdm.Items.Count <= 2)
            {
                this.comboBoxVoieAdm.Items.Clear();
                this.alimenteComboVoieAdm();
            }

            if (this.produit.VoieAdm != null)
            {
                this.comboBoxVoieAdm.SelectedItem = this.produit.VoieAdm;
            }
        }

        /// <summary>
        /// Alimente la liste des voies d'administration.
        /// </summary>
        private void alimenteComboVoieAdm()
        {
            VoieAdmDAO voieAdmDAO = new VoieAdmDAO();
            List<VoieAdm> voieAdmList = voieAdmDAO.getVoiesAdm();
            // Appends each route; a second call without Clear would list every route twice.
            foreach (VoieAdm voieAdm in voieAdmList) this.comboBoxVoieAdm.Items.Add(voieAdm);
        }

        private void listRefProduit_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closing the calendar makes a chosen date visible by leaving the blank "no date" format.
        /// </summary>
        private void OnCloseUpDateLimite(object sender, EventArgs e)
        {
            this.dateTimePickerUtilisation.CustomFormat = "dd/MM/yyyy";
        }

        private void OnCloseUpDateOuverture(object sender, EventArgs e)
        {
            this.dateTimePickerOuverture.CustomFormat = "dd/MM/yyyy";
        }

        private void listRefProduit_TextChanged(object sender, EventArgs e)
        {
            // With no selection or blank text, only the name box is unlocked; the values copied
            // from a previous reference stay in the other controls.
            if (this.listProduitRef.SelectedItem == null || this.listProduitRef.Text == null || this.listProduitRef.Text.Trim() == "")
            {
                this.textBoxNom.Enabled = true;
            }
            else
            {
                // A chosen reference locks the name and fills family, route, quantity, unit and
                // all three delays from it, overwriting anything typed before.
                ProduitRef produitRef = (ProduitRef)this.listProduitRef.SelectedItem;
                this.textBoxNom.Text = produitRef.Nom;
                this.textBoxNom.Enabled = false;
                this.comboBoxFamille.SelectedItem = produitRef.FamilleProd;
                this.comboBoxVoieAdm.SelectedItem = produitRef.VoieAdm;
                this.textBoxQuantite.Text = "" + produitRef.Quantite;
                this.cb_unite.SelectedItem = produitRef.UniteProd;
                this.textBoxViande.Text = "" + produitRef.DelaisViande;
                this.textBoxLait.Text = "" + produitRef.DelaisLait;
                this.textBoxNbJour.Text = "" + produitRef.DelaisPeremption;
                // Same code-to-radio mapping as in initialiseComposants, applied to the
                // reference's codes.
                if (produitRef.CodeLait == null || produitRef.CodeLait.Trim().Equals(""))
                {
                    this.radioButtonJourLait.Checked = true;
                    this.textBoxLait.Enabled = true;
                }
                else
                {
                    this.textBoxLait.Enabled = false;
                    if (produitRef.CodeLait.Equals(Produit.INTERDIT))
                        this.radioButtonInterditLait.Checked = true;
                    if (produitRef.CodeLait.Equals(Produit.NON_CONCERNE))
                        this.radioButtonNonConcerneLait.Checked = true;
                }

                if (produitRef.CodeViande == null || produitRef.CodeViande.Trim().Equals(""))
                {
                    this.radioButtonJourViande.Checked = true;
                    this.textBoxViande.Enabled = true;
                }
                else
                {
                    this.textBoxViande.Enabled = false;
                    if (produitRef.CodeViande.Equals(Produit.INTERDIT))
                        this.radioButtonInterditViande.Checked = true;
                    if (produitRef.CodeViande.Equals(Produit.NON_CONCERNE))
                        this.radioButtonNonConcerneViande.Checked = true;
                }
            }
        }


        /// <summary>
        /// Every check runs and marks its own field, so all problems show at once. The result is
        /// true only if none failed, and init only chooses the icon.
        /// </summary>
        private bool validation(bool init)
        {
            Bitmap bimage;
            if (init)
            {
                bimage = new Bitmap(this.imageListForm.Images[1]);
            }
            else
            {
                bimage = new Bitmap(this.imageListForm.Images[0]);
            }
            // A new icon is built from the image list on each call; index 1 is used in init mode
            // and index 0 otherwise.
            this.errorProviderForm.Icon = Icon.FromHandle(bimage.GetHicon());
            bool retour = true;
            // Earlier marks are cleared first, so a field fixed since the last call loses its
            // mark.
            this.errorProviderForm.Clear();
            this.errorProviderForm.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;

            if (this.textBoxNom.Text == null || this.textBoxNom.Text.Trim() == "") {
                this.errorProviderForm.SetError(this.textBoxNom, "Le nom du produit est obligatoire");
                retour = false;
            }

            // The uniqueness check is made only for a non-blank internal reference; the DAO
            // receives the product, the reference and the typed name.
            if (this.textBoxRefInterne.Text != null && this.textBoxRefInterne.Text.Trim() != "")
            {
                ProduitDAO pdao = new ProduitDAO();
                if (pdao.isRefInterneExisteDeja(this.produit, this.textBoxRefInterne.Text, this.textBoxNom.Text))
                {
                    this.errorProviderForm.SetError(this.textBoxRefInterne, "La référence interne " + this.textBoxRefInterne.Text + " existe déjà pour le produit " + this.textBoxNom.Text);
                    retour = false;
                }
           }

            FamilleProd famille = (FamilleProd)this.comboBoxFamille.SelectedItem;
            if (famille == null)
            {
                this.errorProviderForm.SetError(this.comboBoxFamille, "La famille du produit est obligatoire");
                retour = false;
            }

            VoieAdm voieAdm = (VoieAdm)this.comboBoxVoieAdm.SelectedItem;
            if (voieAdm == null)
            {
                this.errorProviderForm.SetError(this.comboBoxVoieAdm, "La voie d'administration est obligatoire");
                retour = false;
            }

            if (this.textBoxNumFabric.Text == null || this.textBoxNumFabric.Text.Trim() == "")
            {
                this.errorProviderForm.SetError(this.textBoxNumFabric, "Le numéro de lot de fabrication est obligatoire");
                retour = false;
            }

            UniteProd unite = (UniteProd)this.cb_unite.SelectedItem;
            if (unite == null) {
                this.errorProviderForm.SetError(this.cb_unite, "Saisir obligatoirement une unité pour la quantité de produit");
                retour = false;
            }

            // Parsed the same way as in miseAJourProduit, so text that passes here also parses
            // there. Zero is accepted unless the exit code is EN_STOCK: "0" with EN_STOCK is
            // rejected, while "0" with another code passes.
            float quantite;
            try
            {
                quantite = 0;
                string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (sep.Equals(",")) quantite = float.Parse(this.textBoxQuantite.Text.Replace(".", ","));
                if (sep.Equals(".")) quantite = float.Parse(this.textBoxQuantite.Text.Replace(",", "."));
                if (quantite.Equals(0f))
                {
                    ProduitSortieCode psc = (ProduitSortieCode)this.comboBoxSortie.SelectedItem;
                    if (psc.Code.Equals("EN_STOCK"))
                    {
                        this.errorProviderForm.SetError(this.textBoxQuantite, "La quantité ne peut pas être égale à zéro.");
                        retour = false;
                    }
                }

            }
            catch
            {
                this.errorProviderForm.SetError(this.textBoxQuantite, "La saisie de la quantité n'est pas correcte");
                retour = false;
            }
            
            // Parsing only checks the text; the value is discarded. In day mode an empty box fails
            // int.Parse, so a blank delay is rejected, and decimals are rejected too.
            if (this.radioButtonJourViande.Checked)
            {
                try
                {
                    int delai = int.Parse(this.textBoxViande.Text);
                }
                catch
                {
                    this.errorProviderForm.SetError(this.textBoxViande, "La saisie du délais viande n'est pas correcte");
                    retour = false;
                }
            }

            // Same check for the milk or egg delay, run only in day mode.
            if (this.radioButtonJourLait.Checked)
            {
                try
                {
                    int delai = int.Parse(this.textBoxLait.Text);
                }
                catch
                {
                    this.errorProviderForm.SetError(this.textBoxLait, "La saisie du délais lait n'est pas correcte");
                    retour = false;
                }
            }           

          
            DateTime dateOuverture = this.dateTimePickerOuverture.Value;
            DateTime dateLimiteUtilisation = this.dateTimePickerUtilisation.Value;

            // A year above 1800 excludes the 1753 "no date" limit from the comparison. An empty
            // opening date (1753) can never be later than a real limit. Example: opening 10/05
            // with limit 01/05 is rejected.
            if (dateLimiteUtilisation.Date.Year > 1800 && dateOuverture.Date > dateLimiteUtilisation.Date)
            {
                this.errorProviderForm.SetError(this.dateTimePickerOuverture, "La date d'ouverture ne peut pas être supérieure à la date limite d'utilisation");
                retour = false;
            }

            return retour;
        }

        /// <summary>
        /// The three radios share one group box, so only one is checked; the days box is editable
        /// only in day mode.
        /// </summary>
        private void radioButtonJourViande_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxViande.Enabled = this.radioButtonJourViande.Checked;
        }

        private void radioButtonJourLait_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the meat handler for the milk or egg group.
            this.textBoxLait.Enabled = this.radioButtonJourLait.Checked;
        }

        private void dateTimePickerSortie_CloseUp(object sender, EventArgs e)
        {
            // Shows the picked exit date by leaving the blank format.
            this.dateTimePickerSortie.CustomFormat = "dd/MM/yyyy";
        }

        private void comboBoxSortie_TextChanged(object sender, EventArgs e)
        {
            // Selecting the code VIDE resets the quantity to 0, which validation then accepts
            // because the code is not EN_STOCK; other codes leave the quantity as typed.
            ProduitSortieCode psc = (ProduitSortieCode)this.comboBoxSortie.SelectedItem;
            if (psc.Code.Equals("VIDE"))
            {
                this.textBoxQuantite.Text = "" + 0;
            }
        }

        private void dateTimePickerUtilisation_Enter(object sender, EventArgs e)
        {
            // Entering the picker makes it visible. If it still holds the sentinel, it jumps to
            // the current date and time, so just tabbing through fills in a date.
            this.dateTimePickerUtilisation.CustomFormat = "dd/MM/yyyy";
            if (this.dateTimePickerUtilisation.Value.Equals(new DateTime(1753, 1, 1)))
                this.dateTimePickerUtilisation.Value = DateTime.Now;
        }

        private void dateTimePickerOuverture_Enter(object sender, EventArgs e)
        {
            // Same behaviour as the limit date, for the opening date.
            this.dateTimePickerOuverture.CustomFormat = "dd/MM/yyyy";
            if (this.dateTimePickerOuverture.Value.Equals(new DateTime(1753, 1, 1)))
                this.dateTimePickerOuverture.Value = DateTime.Now;
        }

        private void dateTimePickerSortie_Enter(object sender, EventArgs e)
        {
            // Same behaviour for the exit date.
            this.dateTimePickerSortie.CustomFormat = "dd/MM/yyyy";
            if (this.dateTimePickerSortie.Value.Equals(new DateTime(1753, 1, 1)))
                this.dateTimePickerSortie.Value = DateTime.Now;
        }

        private void dateTimePickerUtilisation_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete puts the picker back into the "no date" state, and miseAJourProduit then
            // stores null for this date.
            if (e.KeyData.Equals(Keys.Delete))
            {
                this.dateTimePickerUtilisation.Value = new DateTime(1753, 1, 1);
                this.dateTimePickerUtilisation.CustomFormat = " ";
            }
        }

        private void dateTimePickerOuverture_KeyUp(object sender, KeyEventArgs e)
        {
            // Same Delete behaviour for the opening date.
            if (e.KeyData.Equals(Keys.Delete))
            {
                this.dateTimePickerOuverture.Value = new DateTime(1753, 1, 1);
                this.dateTimePickerOuverture.CustomFormat = " ";
            }
        }

        private void dateTimePickerSortie_KeyUp(object sender, KeyEventArgs e)
        {
            // Same Delete behaviour for the exit date.
            if (e.KeyData.Equals(Keys.Delete))
            {
                this.dateTimePickerSortie.Value = new DateTime(1753, 1, 1);
                this.dateTimePickerSortie.CustomFormat = " ";
            }
        }

    }
}

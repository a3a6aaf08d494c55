/*
 * Provides the dialog for entering or editing one treatment given during a surgical operation:
 * product, type, quantity and unit, route, point of administration, date and hour, operator,
 * withdrawal delays for meat and milk (or eggs), and what becomes of the product. The caller puts
 * a TraitementOp into traitementOpBindingSource and then calls load. load fills the combos from
 * the DAOs, copies the treatment's values into the controls that have no binding, takes a snapshot
 * for Cancel and shows the required-field marks. Picking a product in the combo copies that
 * product's defaults into the treatment. On Save, the form validates, writes the unbound controls
 * back, asks for confirmation if the product is past its use-by date, and then saves through
 * TraitementOpDAO.
 */
using MetroFramework.Forms;
using draverex;
using SyveVik.draverex;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace aldaren.form
{
    /// <summary>
    /// Most controls are bound to the treatment through traitementOpBindingSource. Quantity, hour,
    /// the delay codes and the product's destination are moved by hand: initialiseComposants copies
    /// them in and majTraitement copies them back.
    /// </summary>
    public class TraitementOpForm : MetroForm
    {
        /// <summary>
        /// The treatment being edited, read from the binding source in load. Bound controls write
        /// into it directly, so it changes before Save.
        /// </summary>
        private TraitementOp traitementOp;
        // Contient les donnees saisies par l'utilisateur
        private TraitementOp memoTraitOp = new TraitementOp();
        private IContainer components = null;
        private MetroFramework.Controls.MetroTabControl tabControl1;
        private MetroFramework.Controls.MetroTabPage tabPage1;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton buttonAnnuler;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton buttonEnregistrer;
        private ErrorProvider errorProviderForm;
        private GroupBox groupBox1;
        private ImageList imageListForm;
        /// <summary>
        /// Public so the caller can set DataSource to the TraitementOp to edit before calling load.
        /// load casts DataSource to TraitementOp, so it must hold one.
        /// </summary>
        public BindingSource traitementOpBindingSource;
        private DraverexComboBox comboBoxProduit;
        private DraverexComboBox comboBoxOperateur;
        private MetroFramework.Controls.MetroLabel label13;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnErase;
        private MetroFramework.Controls.MetroTextBox textBoxQuantite;
        private DateTimePicker dateTimePickerHeure;
        private DraverexComboBox comboBoxUnite;
        private MetroFramework.Controls.MetroLabel labelVoieAdm;
        private DraverexComboBox comboBoxVoieAdm;
        private MetroFramework.Controls.MetroDateTime dateTimePickerDateTrait;
        private MetroFramework.Controls.MetroLabel labelLocalisation;
        private MetroFramework.Controls.MetroLabel label6;
        private MetroFramework.Controls.MetroTextBox textBoxOrdonnance;
        private MetroFramework.Controls.MetroTextBox textBoxLait;
        private MetroFramework.Controls.MetroLabel labelProtocole;
        private MetroFramework.Controls.MetroTextBox textBoxProtocole;
        private MetroFramework.Controls.MetroTextBox textBoxViande;
        private MetroFramework.Controls.MetroLabel labelNumLot;
        private MetroFramework.Controls.MetroTextBox textBoxNumLotFabric;
        private MetroFramework.Controls.MetroLabel label11;
        private MetroFramework.Controls.MetroLabel label5;
        private MetroFramework.Controls.MetroLabel labelProduit;
        private GroupBox groupBox2;
        private DraverexComboBox comboBoxLocTrait;
        private GroupBox groupBoxViande;
        private GroupBox groupBoxLait;
        private MetroFramework.Controls.MetroRadioButton radioButtonJourViande;
        private MetroFramework.Controls.MetroRadioButton radioButtonInterditViande;
        private MetroFramework.Controls.MetroRadioButton radioButtonNonConcerneViande;
        private MetroFramework.Controls.MetroRadioButton radioButtonJourLait;
        private MetroFramework.Controls.MetroRadioButton radioButtonNonConcerneLait;
        private MetroFramework.Controls.MetroRadioButton radioButtonInterditLait;
        private GroupBox groupBox3;
        private MetroFramework.Controls.MetroRadioButton metroRadioButtonGarder;
        private MetroFramework.Controls.MetroRadioButton metroRadioButtonJeter;
        private DraverexComboBox draverexComboBoxTypeOp;
        private MetroFramework.Controls.MetroLabel metroLabel1;

        public TraitementOpForm()
        {
            this.InitializeComponent();
            // A new treatment gets its date from its operation in load, after it is bound: Windows
            // ignores the failed setting of the picker to the unset date, Mono throws; the picker
            // keeps its value until load sets it.
            this.dateTimePickerDateTrait.DataBindings["Value"].Format += (sender, e) => { if ((DateTime)e.Value < this.dateTimePickerDateTrait.MinDate) e.Value = this.dateTimePickerDateTrait.Value; };
        }

        /// <summary>
        /// Must run after DataSource is set and before the user edits. The order matters:
        /// alimenteComboOperateur may assign a default operator, and memoriseInfos then snapshots
        /// that value, so Cancel keeps the default. validation(true) shows the "required" icon
        /// instead of the error icon.
        /// </summary>
        public void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.traitementOp = (TraitementOp)this.traitementOpBindingSource.DataSource;
            this.initialiseComposants();
            this.memoriseInfos();
            this.validation(true);
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Each combo is filled before the treatment's values are applied to the other controls.
        /// alimenteComboOperateur reads and may set the treatment's operator.
        /// </summary>
        private void initialiseComposants()
        {
            this.alimenteComboProduit();
            this.alimenteTypeOp();
            this.alimenteComboUnite();
            this.alimenteComboVoieAdm();
            this.alimenteComboOperateur();
            this.alimenteComboLocTrait();

            // Libelle pour les volailles
            Espece espece = traitementOp.InterventionChirurgicale.Espece;
            // For poultry, the milk group is relabelled for eggs. Its controls and the
            // CodeLait/DelaisLait fields stay the same.
            if (espece != null && espece.isVolaille())
            {
                this.groupBoxLait.Text = "Délais d'attente oeufs";
            }

            // ***********************************
            // Saisie devenir du produit
            // ***********************************
            this.metroRadioButtonGarder.Checked = true;
            // Id 0 means the treatment has not been saved yet. Only a saved treatment whose
            // DevenirProduit is exactly "JETER" switches to discard; every other case keeps the
            // stock button checked.
            if (traitementOp.Id != 0)
            {
                if (traitementOp.DevenirProduit != null && traitementOp.DevenirProduit.Equals("JETER"))
                    this.metroRadioButtonJeter.Checked = true;
            }
            else
            {
                this.Text = "Nouveau traitement";
                traitementOp.Date = traitementOp.InterventionChirurgicale.DateOperation;

            }

            // The quantity box has no binding, so the float is written here as text in the current
            // culture and parsed back in majTraitement.
            this.textBoxQuantite.Text = traitementOp.Quantite + "";

            // Délais
            if (traitementOp.CodeLait == null || traitementOp.CodeLait.Trim().Equals(""))
            {
                this.radioButtonJourLait.Checked = true;
                this.textBoxLait.Enabled = true;
            }
            else
            {
                this.textBoxLait.Enabled = false;
                if (traitementOp.CodeLait.Equals(Produit.INTERDIT))
                    this.radioButtonInterditLait.Checked = true;
                if (traitementOp.CodeLait.Equals(Produit.NON_CONCERNE))
                    this.radioButtonNonConcerneLait.Checked = true;
            }
            if (traitementOp.CodeViande == null || traitementOp.CodeViande.Trim().Equals(""))
            {
                this.radioButtonJourViande.Checked = true;
                this.textBoxViande.Enabled = true;
            }
            else
            {
                this.textBoxViande.Enabled = false;
                if (traitementOp.CodeViande.Equals(Produit.INTERDIT))
                    this.radioButtonInterditViande.Checked = true;
                if (traitementOp.CodeViande.Equals(Produit.NON_CONCERNE))
                    this.radioButtonNonConcerneViande.Checked = true;
            }

            // Assigning the date here also raises dateTimePickerDateTrait_ValueChanged when the
            // value differs, which recomputes the animal's age.
            this.dateTimePickerDateTrait.Value = traitementOp.Date;

            DateTime heure;
            // A null, empty or badly formatted hour fails TryParseExact. The picker is then put in
            // its cleared state, not left on a real time.
            if (DateTime.TryParseExact(traitementOp.Heure, Constantes.FORMAT_HEURE, null,
                DateTimeStyles.None, out heure))
            {
                this.dateTimePickerHeure.Value = heure;
                this.dateTimePickerHeure.CustomFormat = Constantes.FORMAT_HEURE;
            }
            else
            {
                effaceHeure();
            }
        }

        /// <summary>
        /// Copies the unbound controls into the treatment. It is called only after validation has
        /// passed, so the parses below do not throw for cultures whose separator is "," or ".".
        /// </summary>
        private void majTraitement()
        {
            // quantite
            float quantite = 0;
            // Either separator typed by the user is converted to the culture's separator. For
            // example, with a "," culture, "2.5" becomes "2,5" and parses to 2.5. For any other
            // separator, quantite stays 0.
            string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            if (sep.Equals(","))
                quantite = float.Parse(this.textBoxQuantite.Text.Replace(".", ","));
            if (sep.Equals("."))
                quantite = float.Parse(this.textBoxQuantite.Text.Replace(",", "."));

            this.traitementOp.Quantite = quantite;

            // Délais
            if (radioButtonJourViande.Checked)
            {
                this.traitementOp.DelaisViande = Utilitaire.ToNullableInt(textBoxViande.Text);
                this.traitementOp.CodeViande = "";
            }
            else
            {
                this.traitementOp.DelaisViande = null;
                if (radioButtonInterditViande.Checked)
                    this.traitementOp.CodeViande = Produit.INTERDIT;
                if (radioButtonNonConcerneViande.Checked)
                    this.traitementOp.CodeViande = Produit.NON_CONCERNE;
            }

            if (radioButtonJourLait.Checked)
            {
                this.traitementOp.DelaisLait = Utilitaire.ToNullableInt(textBoxLait.Text);
                this.traitementOp.CodeLait = "";
            }
            else
            {
                this.traitementOp.DelaisLait = null;
                if (radioButtonInterditLait.Checked)
                    this.traitementOp.CodeLait = Produit.INTERDIT;
                if (radioButtonNonConcerneLait.Checked)
                    this.traitementOp.CodeLait = Produit.NON_CONCERNE;
            }

            LocTrait locTrait = (LocTrait)this.comboBoxLocTrait.SelectedItem;
            // Id 0 is the blank placeholder added by alimenteComboLocTrait. Choosing it stores no
            // point of administration.
            if (locTrait != null && locTrait.Id != 0)
            {
                this.traitementOp.LocTrait = locTrait;
            }
            else
            {
                this.traitementOp.LocTrait = null;
            }

            this.traitementOp.Date = this.dateTimePickerDateTrait.Value;

            // The year 1753 is the marker written by effaceHeure for "no hour", which is saved as
            // an empty string.
            if (this.dateTimePickerHeure.Value.Year != 1753)
            {
                this.traitementOp.Heure = this.dateTimePickerHeure.Value.ToShortTimeString();
            }
            else
                this.traitementOp.Heure = "";

            // devenir produit
            if (metroRadioButtonGarder.Checked)
                traitementOp.DevenirProduit = "STOCK";
            if (metroRadioButtonJeter.Checked)
                traitementOp.DevenirProduit = "JETER";

            // validationFenetre has already rejected an empty product selection, so the cast
            // result is not null here.
            this.traitementOp.NomProduit = ((Produit)this.comboBoxProduit.SelectedItem).Nom;
        }

        /// <summary>
        /// The bound controls may already have written into the treatment, so the snapshot fields
        /// are put back before closing.
        /// </summary>
        private void OnAnnuler(object sender, EventArgs e)
        {
            restaureInfos();
            this.Close();
        }

        /// <summary>
        /// The wait cursor is reset at the end whichever path is taken. The form closes only when
        /// validation passes and the save goes ahead.
        /// </summary>
        private void OnEnregistrer(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (this.validation(false))
            {
                this.majTraitement();

                // Récupération du produit
                Produit produit = this.traitementOp.Produit;

                // le produit existe pas il est récup sur le traitementOP
                if (produit == null)
                {
                    produit = new Produit();
                }

                // contrôle date limite d'utilisation
                DateTime datePeremption = produit.DatePeremption ?? DateTime.Today;

                // demander acquiecement utilisateur
                bool enregistrer = false;
                // The confirmation is needed only when the treatment date is later than the use-by
                // date. Answering No leaves the form open with the values already written into the
                // treatment by majTraitement.
                if (this.traitementOp.Date.CompareTo(datePeremption) > 0)
                {
                    DialogResult rep;

                    rep = MessageBox.Show("Le produit " + this.traitementOp.Produit.getNom() + " a sa date limite d'utilisation dépassée." + Environment.NewLine + "Etes vous sûr de bien vouloir l'utiliser ?",
                        "Produit périmé", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (rep == System.Windows.Forms.DialogResult.Yes)
                        enregistrer = true;
                }
                else
                {
                    enregistrer = true;
                }

                if (enregistrer)
                {
                    // Enregistrement
                    TraitementOpDAO traitementOpDAO = new TraitementOpDAO();
                    
                    // Only for a treatment not yet saved (Id 0), the operation is handed to
                    // DraverexController.ObjetPere before save.
                    if (this.traitementOp.Id == 0)
                        DraverexController.ObjetPere = this.traitementOp.InterventionChirurgicale;

                    traitementOpDAO.save(this.traitementOp);

                    this.Close();
                }

            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// init true uses the image keyed "required.jpg" (index 1) as the error-provider icon, and
        /// false uses "erreur.jpg" (index 0). The same checks thus show "required" marks at load
        /// and error marks on Save.
        /// </summary>
        protected bool validation(bool init)
        {
            Bitmap bitmap;
            // init : on ne met pas de croix rouge si non remplis
            if (init == true)
            {
                bitmap = new Bitmap(this.imageListForm.Images[1]);
            }
            else
            {
                bitmap = new Bitmap(this.imageListForm.Images[0]);
            }
            this.errorProviderForm.Icon = Icon.FromHandle(bitmap.GetHicon());

            bool valide = true;
            // Old marks are cleared first, so each call shows only the current problems.
            this.errorProviderForm.Clear();
            this.errorProviderForm.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            valide = validationFenetre();

            // Besides the mark on each faulty field, the save button gets a summary mark.
            if (!valide)
                this.errorProviderForm.SetError(this.buttonEnregistrer, "Au moins une erreur empêche l'enregistrement");

            return valide;
        }

        /// <summary>
        /// Every check runs even after an earlier one fails, so every faulty field gets its own
        /// mark at once. Protected virtual, so a derived form can replace the set of checks.
        /// </summary>
        protected virtual bool validationFenetre()
        {
            bool valide = true;

            // voie d'administration
            VoieAdm voie = (VoieAdm)this.comboBoxVoieAdm.SelectedItem;
            if (voie == null)
            {
                this.errorProviderForm.SetError(this.comboBoxVoieAdm, "La voie d'administration est obligatoire");
                valide = false;
            }

            // unite
            UniteProd unite = (UniteProd)this.comboBoxUnite.SelectedItem;
            if (unite == null)
            {
                this.errorProviderForm.SetError(this.comboBoxUnite, "Saisir obligatoirement une unité pour la quantité de produit");
                valide = false;
            }

            // entree
            try
            {
                // quantite
                float quantite = 0;
                string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                if (sep.Equals(","))
                    quantite = float.Parse(this.textBoxQuantite.Text.Replace(".", ","));
                if (sep.Equals("."))
                    quantite = float.Parse(this.textBoxQuantite.Text.Replace(",", "."));

                if (quantite.Equals(0))
                {
                    this.errorProviderForm.SetError(this.textBoxQuantite, "La quantité ne peut pas être égale à zéro.");
                    valide = false;
                }
            }
            catch
            {
                this.errorProviderForm.SetError(this.textBoxQuantite, "La saisie de la quantité n'est pas correcte");
                valide = false;
            }

            // produit
            Produit produit = (Produit)this.comboBoxProduit.SelectedItem;
            if (produit == null)
            {
                this.errorProviderForm.SetError(this.comboBoxProduit, "La sélection d'un produit est obligatoire");
                valide = false;
            }
            // type
            Element type = (Element)this.draverexComboBoxTypeOp.SelectedItem;
            if (type == null)
            {
                this.errorProviderForm.SetError(this.draverexComboBoxTypeOp, "La sélection d'un type est obligatoire");
                valide = false;
            }

            // operateur
            Utilisateur oper = (Utilisateur)this.comboBoxOperateur.SelectedItem;
            // An operator whose text is blank counts as missing, like no selection.
            if (oper == null || oper.ToString().Trim().Equals(""))
            {
                this.errorProviderForm.SetError(this.comboBoxOperateur, "La saisie de l'opérateur est obligatoire");
                valide = false;
            }

            // Saisie des délais
            if (radioButtonJourViande.Checked)
            {
                try
                {
                    int delais = int.Parse(this.textBoxViande.Text);
                }
                catch
                {
                    this.errorProviderForm.SetError(this.textBoxViande, "La saisie du délais viande n'est pas correcte");
                    valide = false;
                }
            }
            if (radioButtonJourLait.Checked)
            {
                try
                {
                    int delais = int.Parse(this.textBoxLait.Text);
                }
                catch
                {
                    this.errorProviderForm.SetError(this.textBoxLait, "La saisie du délais n'est pas correcte");
                    valide = false;
                }
            }
            return valide;
        }

        /// <summary>
        /// Only reacts while the focus is in the combo (under Mono, in its text box, not the combo
        /// itself), so selection changes from binding or code do not overwrite the treatment with the
        /// product defaults.
        /// </summary>
        private void comboBoxProduit_TextChanged(object sender, EventArgs e)
        {
            
            // Only a product actually selected, while the combo holds the focus, triggers the copy
            // of its defaults.
            Produit prod = (Produit)comboBoxProduit.SelectedItem;
            if (prod != null && comboBoxProduit.ContainsFocus)
            {
                this.initInfosProduit(prod);
                // Moving the focus to the type combo means later text changes of the product combo
                // fail the ContainsFocus test until the user returns to it.
                this.draverexComboBoxTypeOp.Focus();
            } 
        }

        /// <summary>
        /// Copies the product's lot, references, withdrawal periods and codes, route and unit into
        /// the treatment and its fields on screen, replacing what was entered (the bound fields do not
        /// show what is written into the treatment).
        /// </summary>
        private void initInfosProduit(Produit produit)
        {
            
            this.traitementOp.NumLotFabric = produit.NumLotFabric;
            this.traitementOp.RefProtocole = produit.RefProtocole;
            this.traitementOp.RefOrdonnance = produit.RefOrdonnance;
            this.traitementOp.DelaisViande = produit.DelaisViande;
            this.traitementOp.DelaisLait = produit.DelaisLait;
            this.textBoxNumLotFabric.Text = produit.NumLotFabric;
            this.textBoxProtocole.Text = produit.RefProtocole;
            this.textBoxOrdonnance.Text = produit.RefOrdonnance;
            this.textBoxViande.Text = "" + produit.DelaisViande;
            this.textBoxLait.Text = "" + produit.DelaisLait;
            
            // This mirrors the delay logic of initialiseComposants, but reads the product's codes.
            // The codes are not written into the treatment here; majTraitement sets CodeLait and
            // CodeViande from the radio buttons at save time.
            if (produit.CodeLait == null || produit.CodeLait.Trim().Equals(""))
                {
                    this.radioButtonJourLait.Checked = true;
                    this.textBoxLait.Enabled = true;
                }
                else
                {
                    this.textBoxLait.Enabled = false;
                    if (produit.CodeLait.Equals(Produit.INTERDIT))
                        this.radioButtonInterditLait.Checked = true;
                    if (produit.CodeLait.Equals(Produit.NON_CONCERNE))
                        this.radioButtonNonConcerneLait.Checked = true;
                }
                if (produit.CodeViande == null || produit.CodeViande.Trim().Equals(""))
                {
                    this.radioButtonJourViande.Checked = true;
                    this.textBoxViande.Enabled = true;
                }
                else
                {
                    this.textBoxViande.Enabled = false;
                    if (produit.CodeViande.Equals(Produit.INTERDIT))
                        this.radioButtonInterditViande.Checked = true;
                    if (produit.CodeViande.Equals(Produit.NON_CONCERNE))
                        this.radioButtonNonConcerneViande.Checked = true;
                }

                // Both the treatment and the combos are set, since the bound combos do not show
                // what is written into the treatment.
                this.traitementOp.VoieAdm = produit.VoieAdm;
                this.traitementOp.UniteProd = produit.UniteProd;
                this.comboBoxVoieAdm.SelectedItem = produit.VoieAdm;
                this.comboBoxUnite.SelectedItem = produit.UniteProd;

                // The lot number comes from the product and cannot be edited once a product is
                // picked.
                this.textBoxNumLotFabric.Enabled = false;
        }

        /// <summary>
        /// Takes the snapshot after initialiseComposants, so it includes any operator defaulted
        /// during load.
        /// </summary>
        private void memoriseInfos()
        {
            this.memoTraitOp.NumLotFabric = this.traitementOp.NumLotFabric;
            this.memoTraitOp.RefProtocole = this.traitementOp.RefProtocole;
            this.memoTraitOp.RefOrdonnance = this.traitementOp.RefOrdonnance;
            this.memoTraitOp.DelaisViande = this.traitementOp.DelaisViande;
            this.memoTraitOp.DelaisLait = this.traitementOp.DelaisLait;
            this.memoTraitOp.VoieAdm = this.traitementOp.VoieAdm;
            this.memoTraitOp.UniteProd = this.traitementOp.UniteProd;
            this.memoTraitOp.LocTrait = this.traitementOp.LocTrait;
            this.memoTraitOp.Operateur = this.traitementOp.Operateur;
        }

        private void restaureInfos()
        {
            this.traitementOp.NumLotFabric = this.memoTraitOp.NumLotFabric;
            this.traitementOp.RefProtocole = this.memoTraitOp.RefProtocole;
            this.traitementOp.RefOrdonnance = this.memoTraitOp.RefOrdonnance;
            this.traitementOp.DelaisViande = this.memoTraitOp.DelaisViande;
            this.traitementOp.DelaisLait = this.memoTraitOp.DelaisLait;
            this.traitementOp.VoieAdm = this.memoTraitOp.VoieAdm;
            this.traitementOp.UniteProd = this.memoTraitOp.UniteProd;
            this.traitementOp.LocTrait = this.memoTraitOp.LocTrait;
            this.traitementOp.Operateur = this.memoTraitOp.Operateur;
        }

        /// <summary>
        /// Only products of the operation's creation site are offered, shown through their
        /// LibelleCombo property.
        /// </summary>
        private void alimenteComboProduit()
        {
            ProduitDAO produitDAO = new ProduitDAO();
            List<Produit> lProduits = produitDAO.getProduitsBySite(this.traitementOp.InterventionChirurgicale.SiteCrea);

            foreach (Produit produit in lProduits)
                this.comboBoxProduit.Items.Add(produit);
            this.comboBoxProduit.DisplayMember = "LibelleCombo";
        }

        /// <summary>
        /// Types come from the list whose code is "TYPE_OP", and each is shown by its Libelle.
        /// </summary>
        private void alimenteTypeOp()
        {
            ListeDAO listeDAO = new ListeDAO();
            this.draverexComboBoxTypeOp.DisplayMember = "Libelle";
            foreach (Element element in listeDAO.getElementsByListe(listeDAO.getListeByCode("TYPE_OP")))
                this.draverexComboBoxTypeOp.Items.Add(element);
        }

        private void alimenteComboUnite()
        {
            UniteProdDAO uniteProdDAO = new UniteProdDAO();
            List<UniteProd> lUnites = uniteProdDAO.getUnitesProd();

            foreach (UniteProd unite in lUnites)
                this.comboBoxUnite.Items.Add(unite);
        }

        private void alimenteComboVoieAdm()
        {
            VoieAdmDAO voieAdmDAO = new VoieAdmDAO();
            List<VoieAdm> lVoies = voieAdmDAO.getVoiesAdm();

            foreach (VoieAdm voie in lVoies)
                this.comboBoxVoieAdm.Items.Add(voie);
        }

        /// <summary>
        /// A blank entry with Id 0 lets the user choose no point of administration. majTraitement
        /// turns it back into null.
        /// </summary>
        private void alimenteComboLocTrait()
        {
            LocTrait vide = new LocTrait();
            vide.Id = 0;
            vide.Libelle = "";
            this.comboBoxLocTrait.Items.Add(vide);

            LocTraitDAO locTraitDAO = new LocTraitDAO();
            List<LocTrait> lLocTraits = locTraitDAO.getLocTraits();

            foreach (LocTrait locTrait in lLocTraits)
                this.comboBoxLocTrait.Items.Add(locTrait);
        }

        private void alimenteComboOperateur()
        {
            // The list is cleared first, so a second call does not duplicate operators.
            comboBoxOperateur.Items.Clear();
            UtilisateurDAO userDAO = new UtilisateurDAO();
            List<Utilisateur> lUsers = userDAO.getOperateursHopitalBySite(this.traitementOp.InterventionChirurgicale.SiteCrea);
            
            foreach (Utilisateur user in lUsers)
                this.comboBoxOperateur.Items.Add(user);

            // selectionner l'utilisateur
            if (this.traitementOp.Operateur == null && lUsers.Contains(Gestionnaire.UtilisateurConnecte))
            {
                this.comboBoxOperateur.SelectedItem = Gestionnaire.UtilisateurConnecte;
                this.traitementOp.Operateur = Gestionnaire.UtilisateurConnecte;
            }
        }

        /// <summary>
        /// Entering a cleared hour picker fills in the current time and restores the visible
        /// format, so the user starts from now rather than from the marker value.
        /// </summary>
        private void dateTimePickerHeure_Enter(object sender, EventArgs e)
        {
            if (dateTimePickerHeure.Value.Year == 1753)
            {
                dateTimePickerHeure.Value = DateTime.Now;
                dateTimePickerHeure.CustomFormat = Constantes.FORMAT_HEURE;
            }
        }

        /// <summary>
        /// Sets the hour picker to the marker value that majTraitement and the Enter handler test
        /// for. A single-space format hides it, so the box looks empty.
        /// </summary>
        private void effaceHeure()
        {
            this.dateTimePickerHeure.Value = new DateTime(1753, 1, 1);
            this.dateTimePickerHeure.CustomFormat = " ";
        }


        private void btnErase_Click(object sender, EventArgs e)
        {
            this.effaceHeure();
        }

        /// <summary>
        /// Narrows the list to the products whose name starts with the typed character, ignoring
        /// case. For example, "a" keeps the names starting with "A" or "a". It returns at once when
        /// the combo has no DataSource list.
        /// </summary>
        private void comboBoxProduit_KeyPress(object sender, KeyPressEventArgs e)
        {

            List<Produit> LstProduit = (List<Produit>)comboBoxProduit.DataSource;
            if (LstProduit == null)
                return;
            IEnumerable<Produit> query = LstProduit.ToArray();
            query = query.Where(p => p.Nom.ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant()));

            // DataSource is cleared before the new list is set, and DisplayMember is assigned
            // again afterwards so the entries keep showing LibelleCombo.
            comboBoxProduit.DataSource = null;
            comboBoxProduit.DataSource = query.ToList<Produit>();
            comboBoxProduit.DisplayMember = "LibelleCombo";
        }

        /// <summary>
        /// The day box can be edited only while "number of days" is checked. Choosing a code greys
        /// it out without erasing its text.
        /// </summary>
        private void radioButtonJourViande_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxViande.Enabled = this.radioButtonJourViande.Checked;
        }

        private void radioButtonJourLait_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxLait.Enabled = this.radioButtonJourLait.Checked;
        }

        /// <summary>
        /// Stores the animal's age in days at the treatment date. For example, a difference of 10.6
        /// days gives 11. Exactly 10.5 gives 10, because Math.Round rounds halves to even by
        /// default.
        /// </summary>
        private void dateTimePickerDateTrait_ValueChanged(object sender, EventArgs e)
        {
            DateTime dateNaissance = this.traitementOp.InterventionChirurgicale.DateNaissAnimal;
            DateTime dateTrait = this.dateTimePickerDateTrait.Value;

            double jours = (dateTrait - dateNaissance).TotalDays;
            this.traitementOp.Age = (int)Math.Round(jours, 0);
        }

        /// <summary>
        /// Releases the components container, which owns the error provider, the image list and the
        /// binding source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and binds most controls by property name to TraitementOp members
        /// through traitementOpBindingSource. Its design-time DataSource is the type, replaced by
        /// the caller's instance before load. The quantity box and the hour picker have no binding,
        /// and the event handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraitementOpForm));
            this.tabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.tabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.metroRadioButtonJeter = new MetroFramework.Controls.MetroRadioButton();
            this.metroRadioButtonGarder = new MetroFramework.Controls.MetroRadioButton();
            this.comboBoxLocTrait = new SyveVik.draverex.DraverexComboBox();
            this.label5 = new MetroFramework.Controls.MetroLabel();
            this.textBoxQuantite = new MetroFramework.Controls.MetroTextBox();
            this.comboBoxUnite = new SyveVik.draverex.DraverexComboBox();
            this.label13 = new MetroFramework.Controls.MetroLabel();
            this.label11 = new MetroFramework.Controls.MetroLabel();
            this.comboBoxOperateur = new SyveVik.draverex.DraverexComboBox();
            this.dateTimePickerDateTrait = new MetroFramework.Controls.MetroDateTime();
            this.labelVoieAdm = new MetroFramework.Controls.MetroLabel();
            this.comboBoxVoieAdm = new SyveVik.draverex.DraverexComboBox();
            this.labelLocalisation = new MetroFramework.Controls.MetroLabel();
            this.dateTimePickerHeure = new System.Windows.Forms.DateTimePicker();
            this.btnErase = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.draverexComboBoxTypeOp = new SyveVik.draverex.DraverexComboBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.labelProduit = new MetroFramework.Controls.MetroLabel();
            this.comboBoxProduit = new SyveVik.draverex.DraverexComboBox();
            this.label6 = new MetroFramework.Controls.MetroLabel();
            this.textBoxOrdonnance = new MetroFramework.Controls.MetroTextBox();
            this.labelProtocole = new MetroFramework.Controls.MetroLabel();
            this.textBoxProtocole = new MetroFramework.Controls.MetroTextBox();
            this.labelNumLot = new MetroFramework.Controls.MetroLabel();
            this.textBoxNumLotFabric = new MetroFramework.Controls.MetroTextBox();
            this.groupBoxViande = new System.Windows.Forms.GroupBox();
            this.radioButtonNonConcerneViande = new MetroFramework.Controls.MetroRadioButton();
            this.radioButtonInterditViande = new MetroFramework.Controls.MetroRadioButton();
            this.radioButtonJourViande = new MetroFramework.Controls.MetroRadioButton();
            this.textBoxViande = new MetroFramework.Controls.MetroTextBox();
            this.groupBoxLait = new System.Windows.Forms.GroupBox();
            this.radioButtonNonConcerneLait = new MetroFramework.Controls.MetroRadioButton();
            this.radioButtonInterditLait = new MetroFramework.Controls.MetroRadioButton();
            this.radioButtonJourLait = new MetroFramework.Controls.MetroRadioButton();
            this.textBoxLait = new MetroFramework.Controls.MetroTextBox();
            this.buttonAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.buttonEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageListForm = new System.Windows.Forms.ImageList(this.components);
            this.traitementOpBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxViande.SuspendLayout();
            this.groupBoxLait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.traitementOpBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(23, 63);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(855, 396);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.HorizontalScrollbar = true;
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(847, 354);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Général";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbar = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.comboBoxLocTrait);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.textBoxQuantite);
            this.groupBox2.Controls.Add(this.comboBoxUnite);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.comboBoxOperateur);
            this.groupBox2.Controls.Add(this.dateTimePickerDateTrait);
            this.groupBox2.Controls.Add(this.labelVoieAdm);
            this.groupBox2.Controls.Add(this.comboBoxVoieAdm);
            this.groupBox2.Controls.Add(this.labelLocalisation);
            this.groupBox2.Controls.Add(this.dateTimePickerHeure);
            this.groupBox2.Controls.Add(this.btnErase);
            this.groupBox2.Location = new System.Drawing.Point(9, 178);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(828, 157);
            this.groupBox2.TabIndex = 87;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Administration";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.metroRadioButtonJeter);
            this.groupBox3.Controls.Add(this.metroRadioButtonGarder);
            this.groupBox3.Location = new System.Drawing.Point(19, 49);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(310, 50);
            this.groupBox3.TabIndex = 88;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Devenir du produit";
            // 
            // metroRadioButtonJeter
            // 
            this.metroRadioButtonJeter.AutoSize = true;
            this.metroRadioButtonJeter.Location = new System.Drawing.Point(159, 19);
            this.metroRadioButtonJeter.Name = "metroRadioButtonJeter";
            this.metroRadioButtonJeter.Size = new System.Drawing.Size(133, 15);
            this.metroRadioButtonJeter.TabIndex = 1;
            this.metroRadioButtonJeter.Text = "Jeter après utilisation";
            this.metroRadioButtonJeter.UseSelectable = true;
            // 
            // metroRadioButtonGarder
            // 
            this.metroRadioButtonGarder.AutoSize = true;
            this.metroRadioButtonGarder.Location = new System.Drawing.Point(25, 19);
            this.metroRadioButtonGarder.Name = "metroRadioButtonGarder";
            this.metroRadioButtonGarder.Size = new System.Drawing.Size(105, 15);
            this.metroRadioButtonGarder.TabIndex = 0;
            this.metroRadioButtonGarder.Text = "Garder en stock";
            this.metroRadioButtonGarder.UseSelectable = true;
            // 
            // comboBoxLocTrait
            // 
            this.comboBoxLocTrait.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxLocTrait.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.traitementOpBindingSource, "LocTrait", true));
            this.comboBoxLocTrait.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.comboBoxLocTrait.FormattingEnabled = true;
            this.comboBoxLocTrait.IntegralHeight = false;
            this.comboBoxLocTrait.ItemHeight = 19;
            this.comboBoxLocTrait.Location = new System.Drawing.Point(539, 65);
            this.comboBoxLocTrait.Name = "comboBoxLocTrait";
            this.comboBoxLocTrait.Size = new System.Drawing.Size(247, 25);
            this.comboBoxLocTrait.Sorted = true;
            this.comboBoxLocTrait.TabIndex = 87;
            this.comboBoxLocTrait.UseSelectable = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 19);
            this.label5.TabIndex = 54;
            this.label5.Text = "Quantité :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxQuantite
            // 
            // 
            // 
            // 
            this.textBoxQuantite.CustomButton.Image = null;
            this.textBoxQuantite.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.textBoxQuantite.CustomButton.Name = "";
            this.textBoxQuantite.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxQuantite.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxQuantite.CustomButton.TabIndex = 1;
            this.textBoxQuantite.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxQuantite.CustomButton.UseSelectable = true;
            this.textBoxQuantite.CustomButton.Visible = false;
            this.textBoxQuantite.Lines = new string[0];
            this.textBoxQuantite.Location = new System.Drawing.Point(88, 20);
            this.textBoxQuantite.MaxLength = 32767;
            this.textBoxQuantite.Name = "textBoxQuantite";
            this.textBoxQuantite.PasswordChar = '\0';
            this.textBoxQuantite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxQuantite.SelectedText = "";
            this.textBoxQuantite.SelectionLength = 0;
            this.textBoxQuantite.SelectionStart = 0;
            this.textBoxQuantite.ShortcutsEnabled = true;
            this.textBoxQuantite.Size = new System.Drawing.Size(100, 20);
            this.textBoxQuantite.TabIndex = 55;
            this.textBoxQuantite.UseSelectable = true;
            this.textBoxQuantite.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxQuantite.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // comboBoxUnite
            // 
            this.comboBoxUnite.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxUnite.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.traitementOpBindingSource, "UniteProd", true));
            this.comboBoxUnite.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.comboBoxUnite.FormattingEnabled = true;
            this.comboBoxUnite.IntegralHeight = false;
            this.comboBoxUnite.ItemHeight = 19;
            this.comboBoxUnite.Location = new System.Drawing.Point(194, 18);
            this.comboBoxUnite.Name = "comboBoxUnite";
            this.comboBoxUnite.Size = new System.Drawing.Size(121, 25);
            this.comboBoxUnite.Sorted = true;
            this.comboBoxUnite.TabIndex = 56;
            this.comboBoxUnite.UseSelectable = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(394, 117);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 19);
            this.label13.TabIndex = 84;
            this.label13.Text = "Opérateur :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 117);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 19);
            this.label11.TabIndex = 78;
            this.label11.Text = "Date :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxOperateur
            // 
            this.comboBoxOperateur.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.traitementOpBindingSource, "Operateur", true));
            this.comboBoxOperateur.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.comboBoxOperateur.FormattingEnabled = true;
            this.comboBoxOperateur.IntegralHeight = false;
            this.comboBoxOperateur.ItemHeight = 19;
            this.comboBoxOperateur.Location = new System.Drawing.Point(539, 114);
            this.comboBoxOperateur.Name = "comboBoxOperateur";
            this.comboBoxOperateur.Size = new System.Drawing.Size(247, 25);
            this.comboBoxOperateur.Sorted = true;
            this.comboBoxOperateur.TabIndex = 85;
            this.comboBoxOperateur.UseSelectable = true;
            //
            // dateTimePickerDateTrait
            //
            this.dateTimePickerDateTrait.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.traitementOpBindingSource, "Date", true));
            this.dateTimePickerDateTrait.FontSize = MetroFramework.MetroDateTimeSize.Small;
            this.dateTimePickerDateTrait.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateTrait.Location = new System.Drawing.Point(88, 114);
            this.dateTimePickerDateTrait.MinimumSize = new System.Drawing.Size(0, 25);
            this.dateTimePickerDateTrait.Name = "dateTimePickerDateTrait";
            this.dateTimePickerDateTrait.Size = new System.Drawing.Size(100, 25);
            this.dateTimePickerDateTrait.TabIndex = 79;
            this.dateTimePickerDateTrait.Value = new System.DateTime(2014, 2, 12, 0, 0, 0, 0);
            this.dateTimePickerDateTrait.ValueChanged += new System.EventHandler(this.dateTimePickerDateTrait_ValueChanged);
            // 
            // labelVoieAdm
            // 
            this.labelVoieAdm.AutoSize = true;
            this.labelVoieAdm.Location = new System.Drawing.Point(394, 21);
            this.labelVoieAdm.Name = "labelVoieAdm";
            this.labelVoieAdm.Size = new System.Drawing.Size(140, 19);
            this.labelVoieAdm.TabIndex = 57;
            this.labelVoieAdm.Text = "Voie d\'administration :";
            this.labelVoieAdm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxVoieAdm
            // 
            this.comboBoxVoieAdm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxVoieAdm.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.traitementOpBindingSource, "VoieAdm", true));
            this.comboBoxVoieAdm.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.comboBoxVoieAdm.FormattingEnabled = true;
            this.comboBoxVoieAdm.IntegralHeight = false;
            this.comboBoxVoieAdm.ItemHeight = 19;
            this.comboBoxVoieAdm.Location = new System.Drawing.Point(539, 18);
            this.comboBoxVoieAdm.Name = "comboBoxVoieAdm";
            this.comboBoxVoieAdm.Size = new System.Drawing.Size(247, 25);
            this.comboBoxVoieAdm.Sorted = true;
            this.comboBoxVoieAdm.TabIndex = 58;
            this.comboBoxVoieAdm.UseSelectable = true;
            // 
            // labelLocalisation
            // 
            this.labelLocalisation.AutoSize = true;
            this.labelLocalisation.Location = new System.Drawing.Point(394, 68);
            this.labelLocalisation.Name = "labelLocalisation";
            this.labelLocalisation.Size = new System.Drawing.Size(144, 19);
            this.labelLocalisation.TabIndex = 59;
            this.labelLocalisation.Text = "Point d\'administration :";
            this.labelLocalisation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePickerHeure
            // 
            this.dateTimePickerHeure.CustomFormat = "HH:mm";
            this.dateTimePickerHeure.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerHeure.Location = new System.Drawing.Point(197, 114);
            this.dateTimePickerHeure.MinimumSize = new System.Drawing.Size(4, 25);
            this.dateTimePickerHeure.Name = "dateTimePickerHeure";
            this.dateTimePickerHeure.ShowUpDown = true;
            this.dateTimePickerHeure.Size = new System.Drawing.Size(65, 25);
            this.dateTimePickerHeure.TabIndex = 82;
            this.dateTimePickerHeure.Enter += new System.EventHandler(this.dateTimePickerHeure_Enter);
            // 
            // btnErase
            // 
            this.btnErase.Image = ((System.Drawing.Image)(resources.GetObject("btnErase.Image")));
            this.btnErase.Location = new System.Drawing.Point(270, 115);
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new System.Drawing.Size(23, 22);
            this.btnErase.TabIndex = 83;
            this.btnErase.UseSelectable = true;
            this.btnErase.UseVisualStyleBackColor = true;
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.draverexComboBoxTypeOp);
            this.groupBox1.Controls.Add(this.metroLabel1);
            this.groupBox1.Controls.Add(this.labelProduit);
            this.groupBox1.Controls.Add(this.comboBoxProduit);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBoxOrdonnance);
            this.groupBox1.Controls.Add(this.labelProtocole);
            this.groupBox1.Controls.Add(this.textBoxProtocole);
            this.groupBox1.Controls.Add(this.labelNumLot);
            this.groupBox1.Controls.Add(this.textBoxNumLotFabric);
            this.groupBox1.Controls.Add(this.groupBoxViande);
            this.groupBox1.Controls.Add(this.groupBoxLait);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(829, 166);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Produit";
            // 
            // draverexComboBoxTypeOp
            // 
            this.draverexComboBoxTypeOp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.draverexComboBoxTypeOp.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.traitementOpBindingSource, "TypeOp", true));
            this.draverexComboBoxTypeOp.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.draverexComboBoxTypeOp.FormattingEnabled = true;
            this.draverexComboBoxTypeOp.IntegralHeight = false;
            this.draverexComboBoxTypeOp.ItemHeight = 19;
            this.draverexComboBoxTypeOp.Location = new System.Drawing.Point(89, 52);
            this.draverexComboBoxTypeOp.Name = "draverexComboBoxTypeOp";
            this.draverexComboBoxTypeOp.Size = new System.Drawing.Size(223, 25);
            this.draverexComboBoxTypeOp.Sorted = true;
            this.draverexComboBoxTypeOp.TabIndex = 81;
            this.draverexComboBoxTypeOp.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(8, 55);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(44, 19);
            this.metroLabel1.TabIndex = 80;
            this.metroLabel1.Text = "Type :";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelProduit
            // 
            this.labelProduit.AutoSize = true;
            this.labelProduit.Location = new System.Drawing.Point(6, 19);
            this.labelProduit.Name = "labelProduit";
            this.labelProduit.Size = new System.Drawing.Size(59, 19);
            this.labelProduit.TabIndex = 49;
            this.labelProduit.Text = "Produit :";
            this.labelProduit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxProduit
            // 
            this.comboBoxProduit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxProduit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.traitementOpBindingSource, "Produit", true));
            this.comboBoxProduit.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.comboBoxProduit.FormattingEnabled = true;
            this.comboBoxProduit.IntegralHeight = false;
            this.comboBoxProduit.ItemHeight = 19;
            this.comboBoxProduit.Location = new System.Drawing.Point(88, 16);
            this.comboBoxProduit.Name = "comboBoxProduit";
            this.comboBoxProduit.Size = new System.Drawing.Size(444, 25);
            this.comboBoxProduit.Sorted = true;
            this.comboBoxProduit.TabIndex = 50;
            this.comboBoxProduit.UseSelectable = true;
            this.comboBoxProduit.TextChanged += new System.EventHandler(this.comboBoxProduit_TextChanged);
            this.comboBoxProduit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxProduit_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(545, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 19);
            this.label6.TabIndex = 61;
            this.label6.Text = "Ordonnance :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxOrdonnance
            // 
            // 
            // 
            // 
            this.textBoxOrdonnance.CustomButton.Image = null;
            this.textBoxOrdonnance.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.textBoxOrdonnance.CustomButton.Name = "";
            this.textBoxOrdonnance.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxOrdonnance.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxOrdonnance.CustomButton.TabIndex = 1;
            this.textBoxOrdonnance.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxOrdonnance.CustomButton.UseSelectable = true;
            this.textBoxOrdonnance.CustomButton.Visible = false;
            this.textBoxOrdonnance.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.traitementOpBindingSource, "RefOrdonnance", true));
            this.textBoxOrdonnance.Lines = new string[0];
            this.textBoxOrdonnance.Location = new System.Drawing.Point(682, 54);
            this.textBoxOrdonnance.MaxLength = 32767;
            this.textBoxOrdonnance.Name = "textBoxOrdonnance";
            this.textBoxOrdonnance.PasswordChar = '\0';
            this.textBoxOrdonnance.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxOrdonnance.SelectedText = "";
            this.textBoxOrdonnance.SelectionLength = 0;
            this.textBoxOrdonnance.SelectionStart = 0;
            this.textBoxOrdonnance.ShortcutsEnabled = true;
            this.textBoxOrdonnance.Size = new System.Drawing.Size(132, 20);
            this.textBoxOrdonnance.TabIndex = 62;
            this.textBoxOrdonnance.UseSelectable = true;
            this.textBoxOrdonnance.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxOrdonnance.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // labelProtocole
            // 
            this.labelProtocole.AutoSize = true;
            this.labelProtocole.Location = new System.Drawing.Point(322, 55);
            this.labelProtocole.Name = "labelProtocole";
            this.labelProtocole.Size = new System.Drawing.Size(73, 19);
            this.labelProtocole.TabIndex = 63;
            this.labelProtocole.Text = "Protocole :";
            this.labelProtocole.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxProtocole
            // 
            // 
            // 
            // 
            this.textBoxProtocole.CustomButton.Image = null;
            this.textBoxProtocole.CustomButton.Location = new System.Drawing.Point(116, 2);
            this.textBoxProtocole.CustomButton.Name = "";
            this.textBoxProtocole.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxProtocole.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxProtocole.CustomButton.TabIndex = 1;
            this.textBoxProtocole.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxProtocole.CustomButton.UseSelectable = true;
            this.textBoxProtocole.CustomButton.Visible = false;
            this.textBoxProtocole.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.traitementOpBindingSource, "RefProtocole", true));
            this.textBoxProtocole.Lines = new string[0];
            this.textBoxProtocole.Location = new System.Drawing.Point(398, 54);
            this.textBoxProtocole.MaxLength = 32767;
            this.textBoxProtocole.Name = "textBoxProtocole";
            this.textBoxProtocole.PasswordChar = '\0';
            this.textBoxProtocole.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxProtocole.SelectedText = "";
            this.textBoxProtocole.SelectionLength = 0;
            this.textBoxProtocole.SelectionStart = 0;
            this.textBoxProtocole.ShortcutsEnabled = true;
            this.textBoxProtocole.Size = new System.Drawing.Size(134, 20);
            this.textBoxProtocole.TabIndex = 64;
            this.textBoxProtocole.UseSelectable = true;
            this.textBoxProtocole.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxProtocole.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // labelNumLot
            // 
            this.labelNumLot.AutoSize = true;
            this.labelNumLot.Location = new System.Drawing.Point(545, 19);
            this.labelNumLot.Name = "labelNumLot";
            this.labelNumLot.Size = new System.Drawing.Size(135, 19);
            this.labelNumLot.TabIndex = 65;
            this.labelNumLot.Text = "N° lot de fabrication :";
            this.labelNumLot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxNumLotFabric
            // 
            // 
            // 
            // 
            this.textBoxNumLotFabric.CustomButton.Image = null;
            this.textBoxNumLotFabric.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.textBoxNumLotFabric.CustomButton.Name = "";
            this.textBoxNumLotFabric.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxNumLotFabric.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxNumLotFabric.CustomButton.TabIndex = 1;
            this.textBoxNumLotFabric.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxNumLotFabric.CustomButton.UseSelectable = true;
            this.textBoxNumLotFabric.CustomButton.Visible = false;
            this.textBoxNumLotFabric.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.traitementOpBindingSource, "NumLotFabric", true));
            this.textBoxNumLotFabric.Enabled = false;
            this.textBoxNumLotFabric.Lines = new string[0];
            this.textBoxNumLotFabric.Location = new System.Drawing.Point(682, 18);
            this.textBoxNumLotFabric.MaxLength = 32767;
            this.textBoxNumLotFabric.Name = "textBoxNumLotFabric";
            this.textBoxNumLotFabric.PasswordChar = '\0';
            this.textBoxNumLotFabric.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxNumLotFabric.SelectedText = "";
            this.textBoxNumLotFabric.SelectionLength = 0;
            this.textBoxNumLotFabric.SelectionStart = 0;
            this.textBoxNumLotFabric.ShortcutsEnabled = true;
            this.textBoxNumLotFabric.Size = new System.Drawing.Size(133, 20);
            this.textBoxNumLotFabric.TabIndex = 66;
            this.textBoxNumLotFabric.UseSelectable = true;
            this.textBoxNumLotFabric.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxNumLotFabric.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // groupBoxViande
            // 
            this.groupBoxViande.Controls.Add(this.radioButtonNonConcerneViande);
            this.groupBoxViande.Controls.Add(this.radioButtonInterditViande);
            this.groupBoxViande.Controls.Add(this.radioButtonJourViande);
            this.groupBoxViande.Controls.Add(this.textBoxViande);
            this.groupBoxViande.Location = new System.Drawing.Point(7, 84);
            this.groupBoxViande.Name = "groupBoxViande";
            this.groupBoxViande.Size = new System.Drawing.Size(405, 73);
            this.groupBoxViande.TabIndex = 78;
            this.groupBoxViande.TabStop = false;
            this.groupBoxViande.Text = "Délais d\'attente viande";
            // 
            // radioButtonNonConcerneViande
            // 
            this.radioButtonNonConcerneViande.AutoSize = true;
            this.radioButtonNonConcerneViande.Location = new System.Drawing.Point(232, 44);
            this.radioButtonNonConcerneViande.Name = "radioButtonNonConcerneViande";
            this.radioButtonNonConcerneViande.Size = new System.Drawing.Size(98, 15);
            this.radioButtonNonConcerneViande.TabIndex = 75;
            this.radioButtonNonConcerneViande.TabStop = true;
            this.radioButtonNonConcerneViande.Text = "Non concerné";
            this.radioButtonNonConcerneViande.UseSelectable = true;
            // 
            // radioButtonInterditViande
            // 
            this.radioButtonInterditViande.AutoSize = true;
            this.radioButtonInterditViande.Location = new System.Drawing.Point(232, 20);
            this.radioButtonInterditViande.Name = "radioButtonInterditViande";
            this.radioButtonInterditViande.Size = new System.Drawing.Size(166, 15);
            this.radioButtonInterditViande.TabIndex = 74;
            this.radioButtonInterditViande.TabStop = true;
            this.radioButtonInterditViande.Text = "Interdit à la consommation";
            this.radioButtonInterditViande.UseSelectable = true;
            // 
            // radioButtonJourViande
            // 
            this.radioButtonJourViande.AutoSize = true;
            this.radioButtonJourViande.Location = new System.Drawing.Point(7, 20);
            this.radioButtonJourViande.Name = "radioButtonJourViande";
            this.radioButtonJourViande.Size = new System.Drawing.Size(113, 15);
            this.radioButtonJourViande.TabIndex = 0;
            this.radioButtonJourViande.TabStop = true;
            this.radioButtonJourViande.Text = "Nombre de jour :";
            this.radioButtonJourViande.UseSelectable = true;
            this.radioButtonJourViande.CheckedChanged += new System.EventHandler(this.radioButtonJourViande_CheckedChanged);
            // 
            // textBoxViande
            // 
            // 
            // 
            // 
            this.textBoxViande.CustomButton.Image = null;
            this.textBoxViande.CustomButton.Location = new System.Drawing.Point(53, 2);
            this.textBoxViande.CustomButton.Name = "";
            this.textBoxViande.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxViande.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxViande.CustomButton.TabIndex = 1;
            this.textBoxViande.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxViande.CustomButton.UseSelectable = true;
            this.textBoxViande.CustomButton.Visible = false;
            this.textBoxViande.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.traitementOpBindingSource, "DelaisViande", true));
            this.textBoxViande.Lines = new string[0];
            this.textBoxViande.Location = new System.Drawing.Point(133, 17);
            this.textBoxViande.MaxLength = 32767;
            this.textBoxViande.Name = "textBoxViande";
            this.textBoxViande.PasswordChar = '\0';
            this.textBoxViande.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxViande.SelectedText = "";
            this.textBoxViande.SelectionLength = 0;
            this.textBoxViande.SelectionStart = 0;
            this.textBoxViande.ShortcutsEnabled = true;
            this.textBoxViande.Size = new System.Drawing.Size(71, 20);
            this.textBoxViande.TabIndex = 73;
            this.textBoxViande.UseSelectable = true;
            this.textBoxViande.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxViande.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // groupBoxLait
            // 
            this.groupBoxLait.Controls.Add(this.radioButtonNonConcerneLait);
            this.groupBoxLait.Controls.Add(this.radioButtonInterditLait);
            this.groupBoxLait.Controls.Add(this.radioButtonJourLait);
            this.groupBoxLait.Controls.Add(this.textBoxLait);
            this.groupBoxLait.Location = new System.Drawing.Point(418, 84);
            this.groupBoxLait.Name = "groupBoxLait";
            this.groupBoxLait.Size = new System.Drawing.Size(405, 73);
            this.groupBoxLait.TabIndex = 79;
            this.groupBoxLait.TabStop = false;
            this.groupBoxLait.Text = "Délais d\'attente lait";
            // 
            // radioButtonNonConcerneLait
            // 
            this.radioButtonNonConcerneLait.AutoSize = true;
            this.radioButtonNonConcerneLait.Location = new System.Drawing.Point(230, 44);
            this.radioButtonNonConcerneLait.Name = "radioButtonNonConcerneLait";
            this.radioButtonNonConcerneLait.Size = new System.Drawing.Size(98, 15);
            this.radioButtonNonConcerneLait.TabIndex = 77;
            this.radioButtonNonConcerneLait.TabStop = true;
            this.radioButtonNonConcerneLait.Text = "Non concerné";
            this.radioButtonNonConcerneLait.UseSelectable = true;
            // 
            // radioButtonInterditLait
            // 
            this.radioButtonInterditLait.AutoSize = true;
            this.radioButtonInterditLait.Location = new System.Drawing.Point(230, 20);
            this.radioButtonInterditLait.Name = "radioButtonInterditLait";
            this.radioButtonInterditLait.Size = new System.Drawing.Size(166, 15);
            this.radioButtonInterditLait.TabIndex = 76;
            this.radioButtonInterditLait.TabStop = true;
            this.radioButtonInterditLait.Text = "Interdit à la consommation";
            this.radioButtonInterditLait.UseSelectable = true;
            // 
            // radioButtonJourLait
            // 
            this.radioButtonJourLait.AutoSize = true;
            this.radioButtonJourLait.Location = new System.Drawing.Point(9, 20);
            this.radioButtonJourLait.Name = "radioButtonJourLait";
            this.radioButtonJourLait.Size = new System.Drawing.Size(113, 15);
            this.radioButtonJourLait.TabIndex = 0;
            this.radioButtonJourLait.TabStop = true;
            this.radioButtonJourLait.Text = "Nombre de jour :";
            this.radioButtonJourLait.UseSelectable = true;
            this.radioButtonJourLait.CheckedChanged += new System.EventHandler(this.radioButtonJourLait_CheckedChanged);
            // 
            // textBoxLait
            // 
            // 
            // 
            // 
            this.textBoxLait.CustomButton.Image = null;
            this.textBoxLait.CustomButton.Location = new System.Drawing.Point(53, 2);
            this.textBoxLait.CustomButton.Name = "";
            this.textBoxLait.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxLait.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxLait.CustomButton.TabIndex = 1;
            this.textBoxLait.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxLait.CustomButton.UseSelectable = true;
            this.textBoxLait.CustomButton.Visible = false;
            this.textBoxLait.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.traitementOpBindingSource, "DelaisLait", true));
            this.textBoxLait.Lines = new string[0];
            this.textBoxLait.Location = new System.Drawing.Point(124, 17);
            this.textBoxLait.MaxLength = 32767;
            this.textBoxLait.Name = "textBoxLait";
            this.textBoxLait.PasswordChar = '\0';
            this.textBoxLait.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxLait.SelectedText = "";
            this.textBoxLait.SelectionLength = 0;
            this.textBoxLait.SelectionStart = 0;
            this.textBoxLait.ShortcutsEnabled = true;
            this.textBoxLait.Size = new System.Drawing.Size(71, 20);
            this.textBoxLait.TabIndex = 75;
            this.textBoxLait.UseSelectable = true;
            this.textBoxLait.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxLait.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // buttonAnnuler
            // 
            this.buttonAnnuler.Image = null;
            this.buttonAnnuler.Location = new System.Drawing.Point(789, 465);
            this.buttonAnnuler.Name = "buttonAnnuler";
            this.buttonAnnuler.Size = new System.Drawing.Size(75, 23);
            this.buttonAnnuler.TabIndex = 4;
            this.buttonAnnuler.Text = "Annuler";
            this.buttonAnnuler.UseSelectable = true;
            this.buttonAnnuler.UseVisualStyleBackColor = true;
            this.buttonAnnuler.Click += new System.EventHandler(this.OnAnnuler);
            // 
            // buttonEnregistrer
            // 
            this.buttonEnregistrer.Image = null;
            this.buttonEnregistrer.Location = new System.Drawing.Point(709, 465);
            this.buttonEnregistrer.Name = "buttonEnregistrer";
            this.buttonEnregistrer.Size = new System.Drawing.Size(75, 23);
            this.buttonEnregistrer.TabIndex = 3;
            this.buttonEnregistrer.Text = "Enregistrer";
            this.buttonEnregistrer.UseSelectable = true;
            this.buttonEnregistrer.UseVisualStyleBackColor = true;
            this.buttonEnregistrer.Click += new System.EventHandler(this.OnEnregistrer);
            // 
            // errorProviderForm
            // 
            this.errorProviderForm.ContainerControl = this;
            // 
            // imageListForm
            // 
            this.imageListForm.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForm.ImageStream")));
            this.imageListForm.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForm.Images.SetKeyName(0, "erreur.jpg");
            this.imageListForm.Images.SetKeyName(1, "required.jpg");
            // 
            // traitementOpBindingSource
            // 
            this.traitementOpBindingSource.DataSource = typeof(sime.sanitaire.business.TraitementOp);
            // 
            // TraitementOpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(901, 496);
            this.Controls.Add(this.buttonAnnuler);
            this.Controls.Add(this.buttonEnregistrer);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(4, 0);
            this.Name = "TraitementOpForm";
            this.Resizable = false;
            this.Text = "Propriétés du traitement";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxViande.ResumeLayout(false);
            this.groupBoxViande.PerformLayout();
            this.groupBoxLait.ResumeLayout(false);
            this.groupBoxLait.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.traitementOpBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

    }
}

/*
 * Edits one ProduitRef held as the DataSource of produitRefBindingSource: the caller must put a
 * ProduitRef with a non-null Site there and call load() before showing the form. load fills the
 * three combos and sets the withdrawal radio buttons from CodeLait/CodeViande. It then loads the
 * substances into the grid and marks required fields. On Enregistrer, validation(false) gates the
 * save, and miseAJourProduit copies radio, ANSES and substance state into the product. The product
 * is saved, removed substances are deleted and the remaining ones are saved. The substances list
 * is the grid's data source, and subsASuppr collects substances taken out of it (by Supprimer or
 * by an ANSES lookup) until the save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sime.sanitaire.business;
using SyveVik.draverex;
using sime.sanitaire.dao;
using MetroFramework.Controls;
using sime.sanitaire.report;
using System.Linq;
using sime.commun.helper;
using sime.commun.business;
using Spring.Context;
using MetroFramework.Forms;

namespace sime.sanitaire.form
{
    public partial class ProduitRefForm : MetroForm
    {
        /// <summary>
        /// Set only in initialiseOngletGeneral; it renames the milk group and the milk delay error
        /// message, and the same CodeLait/DelaisLait fields then hold the egg withdrawal.
        /// </summary>
        private bool isVolaille = false;
        /// <summary>
        /// A plain List raises no change events, so every method that changes it sets the grid's
        /// DataSource to null and back to make the grid read it again.
        /// </summary>
        List<Substance> substances = new List<Substance>();
        /// <summary>
        /// Only entries with Id &gt; 0 are deleted on save; substances added and removed in the
        /// same session were never stored and are just dropped.
        /// </summary>
        List<Substance> subsASuppr = new List<Substance>();


        public ProduitRefForm()
        {
            InitializeComponent();
            // A milk or meat code (none yet, "", INTERDIT, NON_CONCERNE) is no Boolean: Windows ignores
            // the failed formatting and parsing of these bindings, Mono throws or writes "True"/"False"
            // into the code; the radio buttons keep their state, which initialiseOngletGeneral sets
            // from the codes, and miseAJourProduit writes the codes.
            foreach (Binding binding in new[] { codeLaitRadioButton.DataBindings["Checked"], codeViandeRadioButton.DataBindings["Checked"] })
            {
                binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                binding.Format += (sender, e) => { if (!(e.Value is bool)) e.Value = ((RadioButton)((Binding)sender).Control).Checked; };
            }
        }

        /// <summary>
        /// Closes without saving, but the bound text boxes and combos may already have written
        /// edits into the ProduitRef, since WinForms bindings push values on validation; the object
        /// is not rolled back.
        /// </summary>
        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// The order matters: the general tab reads the product's codes and Site first, and
        /// validation(true) then runs with the "required" icon so empty mandatory fields get a
        /// marker instead of an error.
        /// </summary>
        public void load()
        {
            this.initialiseOngletGeneral();
            this.initialiseOngletSubstances();

            this.validation(true);
        }

        private void initialiseOngletGeneral()
        {

            // The designer sets DataSource to typeof(ProduitRef), a Type; if no instance replaced
            // it, this cast throws InvalidCastException.
            ProduitRef proRef = (ProduitRef)produitRefBindingSource.DataSource;

            // Site must not be null here, while Espece may be null, in which case the milk wording
            // is kept.
            Espece espece = proRef.Site.Espece;

            if (espece != null && espece.isVolaille())
            {
                this.isVolaille = true;
                this.groupBoxLait.Text = "Délais d'attente oeufs";
            }

            this.alimenteComboFamille();
            this.alimenteComboVoieAdm();
            this.alimenteComboUnite();

            // Id 0 means a new product: both sections start in day-count mode. For an existing
            // one, a null or blank code means day-count mode; INTERDIT or NON_CONCERNE checks the
            // matching button; any other code leaves none of the three buttons checked and the day
            // box disabled.
            if (proRef.Id != 0)//cas de modification
            {
                // délai d'attente
                if (proRef.CodeLait == null || proRef.CodeLait.Trim().Equals(""))
                {
                    // Checking raises CheckedChanged, which also enables the box; the explicit
                    // Enabled line still covers the case where the button was already checked and
                    // no event fires.
                    codeLaitRadioButton.Checked = true;
                    delaisLaitTextBox.Enabled = true;
                }
                else
                {
                    delaisLaitTextBox.Enabled = false;
                    if (proRef.CodeLait.Equals(Produit.INTERDIT)) radioButtonLaitInterdit.Checked = true;
                    if (proRef.CodeLait.Equals(Produit.NON_CONCERNE)) radioButtonLaitNC.Checked = true;
                }

                if (proRef.CodeViande == null || proRef.CodeViande.Trim().Equals(""))
                {
                    codeViandeRadioButton.Checked = true;
                    delaisViandeTextBox.Enabled = true;
                }
                else
                {
                    delaisViandeTextBox.Enabled = false;
                    if (proRef.CodeViande.Equals(Produit.INTERDIT)) radioButtonViandeInterdit.Checked = true;
                    if (proRef.CodeViande.Equals(Produit.NON_CONCERNE)) radioButtonViandeNC.Checked = true;
                }

            }
            else
            {
                this.codeLaitRadioButton.Checked = true;
                this.delaisLaitTextBox.Enabled = true;

                this.codeViandeRadioButton.Checked = true;
                this.delaisViandeTextBox.Enabled = true;
            }


        }

        private void initialiseOngletSubstances()
        {
            ProduitRef proRef = (ProduitRef)produitRefBindingSource.DataSource;

            // With auto-generation off, binding the list below creates no columns, and the three
            // columns added afterwards pick their values through DataPropertyName.
            metroGridSubstances.AutoGenerateColumns = false;

            if (proRef.Id != 0)//cas de modification
            {
                this.metroTextBoxNomAnses.Text = proRef.AnsesNom;
                this.metroTextBoxAMM.Text = proRef.AnsesAMM;
                this.metroTextBoxAnsesNum.Text = proRef.AnsesNum;

                // Only for an existing product; a new one keeps the empty list and the grid has no
                // data source until Ajouter or an ANSES lookup.
                SubstanceDAO subDAO = new SubstanceDAO();
                this.substances = subDAO.getSubstanceByProdRef(proRef);
                this.metroGridSubstances.DataSource = this.substances;
            }


            DataGridViewTextBoxColumn columnNom = new DataGridViewTextBoxColumn();
            columnNom.Name = "Nom";
            columnNom.DataPropertyName = "Nom";
            columnNom.ReadOnly = false;
            columnNom.MinimumWidth = 500;
            columnNom.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            

            DataGridViewTextBoxColumn columnConc = new DataGridViewTextBoxColumn();
            columnConc.Name = "Concentration";
            columnConc.DataPropertyName = "Concentration";
            columnConc.ReadOnly = false;
            columnConc.MinimumWidth = 100;
            columnConc.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Critique is stored as the strings "O" and "N"; TrueValue and FalseValue map them to
            // the checkbox state in both directions.
            DataGridViewCheckBoxColumn columnCritique = new DataGridViewCheckBoxColumn();
            columnCritique.CellTemplate = new CelluleCoche();
            columnCritique.Name = "Critique";
            columnCritique.DataPropertyName = "Critique";
            columnCritique.TrueValue = "O";
            columnCritique.FalseValue = "N";
            columnCritique.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            columnCritique.ReadOnly = false;

            this.metroGridSubstances.Columns.Add(columnNom);
            this.metroGridSubstances.Columns.Add(columnConc);
            this.metroGridSubstances.Columns.Add(columnCritique);
        }

        /// <summary>
        /// The designer sets Sorted on these combos, so items appear ordered by their text, not in
        /// the order the DAO returns them.
        /// </summary>
        private void alimenteComboFamille() 
        {
            FamilleProdDAO dao = new FamilleProdDAO();
            List<FamilleProd> familles = dao.getFamillesProd();

            foreach (FamilleProd fam in familles)
                familleProdComboBox.Items.Add(fam);
        }

        private void alimenteComboVoieAdm()
        {
            VoieAdmDAO dao = new VoieAdmDAO();
            List<VoieAdm> voies  = dao.getVoiesAdm();

            foreach (VoieAdm voie in voies)
                voieAdmComboBox.Items.Add(voie);
        }

        private void alimenteComboUnite()
        {
            UniteProdDAO dao = new UniteProdDAO();
            List<UniteProd> unites = dao.getUnitesProd();
            this.uniteProdComboBox.Items.AddRange(unites.ToArray());
        }

        /// <summary>
        /// Turns the radio choice into code and delay. Example: meat set to "Nombre de jour" with
        /// "28" gives DelaisViande from Utilitaire.ToNullableInt("28") and CodeViande "";
        /// "Interdit" gives DelaisViande null and CodeViande Produit.INTERDIT. If no button is
        /// checked, the delay becomes null and the code is left unchanged.
        /// </summary>
        private void miseAJourProduit()
        {
            if (this.codeViandeRadioButton.Checked)
            {
                ((ProduitRef)produitRefBindingSource.DataSource).DelaisViande = Utilitaire.ToNullableInt(this.delaisViandeTextBox.Text);
                ((ProduitRef)produitRefBindingSource.DataSource).CodeViande = "";
            }
            else
            {
                ((ProduitRef)produitRefBindingSource.DataSource).DelaisViande = null;
                if (this.radioButtonViandeInterdit.Checked) ((ProduitRef)produitRefBindingSource.DataSource).CodeViande = Produit.INTERDIT;
                if (this.radioButtonViandeNC.Checked) ((ProduitRef)produitRefBindingSource.DataSource).CodeViande = Produit.NON_CONCERNE;
            }

            if (this.codeLaitRadioButton.Checked)
            {
                ((ProduitRef)produitRefBindingSource.DataSource).DelaisLait = Utilitaire.ToNullableInt(this.delaisLaitTextBox.Text);
                ((ProduitRef)produitRefBindingSource.DataSource).CodeLait = "";
            }
            else
            {
                ((ProduitRef)produitRefBindingSource.DataSource).DelaisLait = null;
                if (this.radioButtonLaitInterdit.Checked) ((ProduitRef)produitRefBindingSource.DataSource).CodeLait = Produit.INTERDIT;
                if (this.radioButtonLaitNC.Checked) ((ProduitRef)produitRefBindingSource.DataSource).CodeLait = Produit.NON_CONCERNE;
            }

            //Onglet substances
            ProduitRef proRef = (ProduitRef)produitRefBindingSource.DataSource;
            //Anses
            proRef.AnsesNum = this.metroTextBoxAnsesNum.Text;
            proRef.AnsesNom = this.metroTextBoxNomAnses.Text;
            proRef.AnsesAMM = this.metroTextBoxAMM.Text;

            // Only ever sets "O": when no substance is critical, the product's existing Critique
            // value stays as it is.
            foreach (Substance sub in substances)
            {
                if (sub.Critique != null && sub.Critique.Equals("O"))
                {
                    proRef.Critique = "O";
                    break;
                }
            }
        }

        /// <summary>
        /// Nothing is written unless validation passes; otherwise the form stays open with its
        /// error icons. The product is saved first, then deletions run, then every remaining
        /// substance, new or loaded, is saved.
        /// </summary>
        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            if (this.validation(false))
            {

                this.miseAJourProduit();
                ProduitRefDAO produitRefDAO = new ProduitRefDAO();
                produitRefDAO.save((ProduitRef)produitRefBindingSource.DataSource);

                //substance

                SubstanceDAO dao = new SubstanceDAO();
                foreach (Substance sub in this.subsASuppr)
                {
                    if (sub.Id > 0)
                        dao.delete(sub);
                }
                foreach (Substance sub in this.substances)
                {
                    dao.save(sub);
                }
                this.Close();
            }
        }

        /// <summary>
        /// Runs every check without stopping at the first failure, so all faulty fields get an icon
        /// at once; returns true only when none failed. init picks the icon: required.jpg at load,
        /// erreur.jpg on save.
        /// </summary>
        private bool validation(bool init)
        {
            Bitmap image;
            if (init)
            {
                image = new Bitmap(this.imageListForm.Images[1]);// required.jpg
            }
            else
            {
                image = new Bitmap(this.imageListForm.Images[0]);// erreur.jpg
            }
            // The icon is set before Clear and SetError so every marker of this pass uses it.
            this.errorProviderForm.Icon = Icon.FromHandle(image.GetHicon());

            bool valide = true;
            // Clearing first removes markers of fields fixed since the previous pass.
            this.errorProviderForm.Clear();
            this.errorProviderForm.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            if (this.nomTextBox.Text == null || this.nomTextBox.Text.Trim() == "")
            {
                errorProviderForm.SetError(this.nomTextBox, "Le nom du produit est obligatoire");
                valide = false;
            }

            try
            {
                float quantite = 0;
                // Accepts either separator by rewriting the text to the culture's one: with "," as
                // separator, "2.5" becomes "2,5" and parses to 2.5. With any other separator
                // quantite stays 0 and the zero error is shown; empty or non-numeric text throws
                // and shows the "not correct" error.
                string separateur = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                if (separateur.Equals(","))
                    quantite = float.Parse(this.quantiteTextBox.Text.Replace(".", ","));

                if (separateur.Equals("."))
                    quantite = float.Parse(this.quantiteTextBox.Text.Replace(",", "."));

                // Only exact zero is rejected; negative quantities pass.
                if (quantite.Equals(0))
                {
                    errorProviderForm.SetError(this.quantiteTextBox, "La quantité ne peut pas être égale à zéro.");
                    valide = false;
                }
            }
            catch
            {
                errorProviderForm.SetError(this.quantiteTextBox, "La saisie de la quantité n'est pas correcte");
                valide = false;
            }

            UniteProd unite = (UniteProd)this.uniteProdComboBox.SelectedItem;
            if (unite == null)
            {
                errorProviderForm.SetError(this.uniteProdComboBox, "Saisir obligatoirement une unité pour la quantité de produit");
                valide = false;
            }

            FamilleProd famille = (FamilleProd)this.familleProdComboBox.SelectedItem;
            if (famille == null)
            {
                errorProviderForm.SetError(this.familleProdComboBox, "La famille du produit est obligatoire");
                valide = false;
            }

            VoieAdm voieAdm = (VoieAdm)this.voieAdmComboBox.SelectedItem;
            if (voieAdm == null)
            {
                errorProviderForm.SetError(this.voieAdmComboBox, "La voie d'administration est obligatoire");
                valide = false;
            }

            // The parsed value is discarded; only success matters, so in day-count mode an empty
            // box fails.
            int dummy;

            if (this.codeViandeRadioButton.Checked)
            {
                // delai attennte
                try
                {
                    dummy = int.Parse(this.delaisViandeTextBox.Text);
                }
                catch
                {
                    errorProviderForm.SetError(this.delaisViandeTextBox, "La saisie du délais viande n'est pas correcte");
                    valide = false;

                }

            }

            if (this.codeLaitRadioButton.Checked)
            {
                // delai attennte
                try
                {
                    dummy = int.Parse(this.delaisLaitTextBox.Text);
                }
                catch
                {
                   
                    String message = "La saisie du délais lait n'est pas correcte";
                    if (this.isVolaille)
                        message = "La saisie du délais oeufs n'est pas correcte";

                    errorProviderForm.SetError(this.delaisLaitTextBox, message);
                    valide = false;

                }

            }

            //substance
            if (this.substances.Count > 0)
            {
                // Checks only the name: the first substance with a null or blank Nom puts one
                // error on the grid; Concentration is not checked.
                foreach (Substance sub in this.substances)
                {
                    if (sub.Nom == null || sub.Nom.Trim().Equals(""))
                    {
                        errorProviderForm.SetError(this.metroGridSubstances, "Au moins une ligne n'est pas saisie correctement");
                        valide = false;
                        break;
                    }
                }
            }
            // Adds a summary marker on the save button whenever any check failed.
            if (!valide)
                errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");

            return valide;
        }

        /// <summary>
        /// Also fires when initialiseOngletGeneral checks the button, keeping the day box enabled
        /// exactly while day-count mode is chosen.
        /// </summary>
        private void codeViandeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.delaisViandeTextBox.Enabled = this.codeViandeRadioButton.Checked;
        }

        private void codeLaitRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.delaisLaitTextBox.Enabled = this.codeLaitRadioButton.Checked;
        }

        /// <summary>
        /// The dialog hands its choice back through GestionnaireCopie.ObjetACopier; null means
        /// nothing was chosen. The empty catch also swallows a cast failure, in which case some
        /// ANSES fields may already be overwritten. The shared slot is reset afterwards so a later
        /// read does not reuse this pick.
        /// </summary>
        private void metroTextButtonAnses_Click(object sender, EventArgs e)
        {
            RefAnsesTvlv view = new RefAnsesTvlv();
            view.Name = "ANSESTVLV_Rappatriement";
            view.Filtre = Utilitaire.RemoveDiacritics(this.metroTextBoxNomAnses.Text).ToUpper().Trim();
            view.load();
            view.ShowDialog();

            if (GestionnaireCopie.ObjetACopier != null)
            {
                try
                {
                    AnsesProduit ansesProduit = (AnsesProduit)GestionnaireCopie.ObjetACopier;

                    this.metroTextBoxNomAnses.Text = ansesProduit.Nom;

                    this.metroTextBoxAMM.Text = ansesProduit.NumAMM;

                    this.metroTextBoxAnsesNum.Text = ansesProduit.Numero;

                    // Every current substance goes to the deletion list, so stored ones are
                    // deleted on save and the ANSES list replaces them.
                    this.subsASuppr.AddRange(this.substances);
                    this.substances.Clear();

                    this.transforme(ansesProduit.Substances);

                    this.metroGridSubstances.DataSource = null;

                    this.metroGridSubstances.DataSource = substances;

                }
                catch { }
                GestionnaireCopie.ObjetACopier = null;
            }
        }

        /// <summary>
        /// Appends one new Substance per ANSES substance, linked to the current product; Critique
        /// is "O" when subDAO.isCritique accepts the label, else "N".
        /// </summary>
        private void transforme(List<AnsesSubstance> listeAnses)
        {
            ProduitRef proRef = (ProduitRef)produitRefBindingSource.DataSource;
            SubstanceDAO subDAO = new SubstanceDAO();
                       
            foreach (AnsesSubstance ans in listeAnses)
            {
                Substance su = new Substance();
                su.CodeAnses = ans.Code;
                su.Concentration = ans.Concentration;
                su.Nom = ans.Libelle;
                su.ProduitRef = proRef;
                su.Critique = "N";
                if (subDAO.isCritique(ans.Libelle))
                    su.Critique = "O";

                this.substances.Add(su);
            }
        }

        /// <summary>
        /// Adds an empty row; its blank Nom fails validation until a name is typed in the grid.
        /// </summary>
        private void metroTextButtonAjouter_Click(object sender, EventArgs e)
        {
            Substance su = new Substance();
            ProduitRef proRef = (ProduitRef)produitRefBindingSource.DataSource;
            su.ProduitRef = proRef;

            this.substances.Add(su);

            this.metroGridSubstances.DataSource = null;

            this.metroGridSubstances.DataSource = substances;
        }

        private void metroTextButtonSupprimer_Click(object sender, EventArgs e)
        {
            // The grid has MultiSelect off with full-row selection, so at most one row is handled;
            // with none selected, nothing changes.
            foreach (DataGridViewRow row in this.metroGridSubstances.SelectedRows)
            {
                Substance sub = (Substance)row.DataBoundItem;
                this.subsASuppr.Add(sub);
                this.substances.Remove(sub);


                this.metroGridSubstances.DataSource = null;
                this.metroGridSubstances.DataSource = substances;
            }
        }

        /// <summary>
        /// While no ANSES number is linked (the box is hidden and filled only by load or the
        /// lookup), the product name is copied into the ANSES name so it serves as the default
        /// lookup filter.
        /// </summary>
        private void nomTextBox_TextChanged(object sender, EventArgs e)
        {
            //si anses pas saisie alors on remplit le nom anses avec le nom
            if (this.metroTextBoxAnsesNum.Text == null || 
                this.metroTextBoxAnsesNum.Text.Trim().Equals("") )
            {
                this.metroTextBoxNomAnses.Text = this.nomTextBox.Text;                
            }
        }

    }
}

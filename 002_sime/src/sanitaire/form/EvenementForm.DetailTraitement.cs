/*
 * Fills, clears and reads back the treatment-detail area of the event form.
 * initialiseDetailTraitement copies the current traitDetail into the controls. OnMiseAJour checks
 * the controls and writes them back into traitDetail, then redraws the treatments grid and
 * rebuilds the event label. The product, unit and administration-route combos load lazily from
 * their DAOs, and the product combo also filters as the user types, using the shared sbNomProduit
 * buffer. Most edit handlers only set modifDonneesTrait, marking treatment data as changed since
 * the last update, and the hour and end-date pickers use a year-1753 date with a blank format to
 * mean no value.
 */
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using MetroFramework;
using MetroFramework.Forms;

namespace sime.sanitaire.form
{
    public partial class EvenementForm : MetroForm
    {
        #region METHODES PRIVEES
        /// <summary>
        /// Copies every field of traitDetail into the detail controls; traitDetail and evenement
        /// must be set. With no product, the hors-stock box is checked only for a detail that
        /// already has a non-zero Id, so a brand new detail starts in stock mode.
        /// </summary>
        private void initialiseDetailTraitement()
        {
            if (traitDetail.Produit != null)
            {
                // A product missing from the combo is appended to the shared produits list, so it
                // stays there for later rebinds and type-ahead too.
                if (!comboBoxProduit.Items.Contains(traitDetail.Produit))
                {
                    //SINON le préparé n'apparait pas car absent de la liste des produits remontés avec getProduitsBySite() en fonction des filtres du tableau
                    //en effet le premier filtre au chargement est toujours le premier inventaire de la pharmacie :
                    // '2' -> adminService.getInventairesByLocTrait(locTrait));
                    //C'est un reste d'amélioration de Décembre mais qui peut être utile car cela remplace le refresh() 
                    if ((traitDetail.Produit.Nom != null))
                    {
                        produits.Add(traitDetail.Produit);
                        // Clearing DataSource before assigning the same list again makes the combo
                        // rebuild its items from the modified list, so the appended product can
                        // then be selected.
                        comboBoxProduit.DataSource = null;
                        comboBoxProduit.DataSource = produits;
                        comboBoxProduit.DisplayMember = "LibelleCombo";
                    }   
                }

                // A product whose Nom is null is shown as no selection, even though
                // traitDetail.Produit itself is not null.
                if (traitDetail.Produit.Nom == null)
                    comboBoxProduit.SelectedItem = null;
                else
                    comboBoxProduit.SelectedItem = traitDetail.Produit;

                checkBoxHstosk.Checked = false;

            }
            else
            {
                comboBoxProduit.SelectedItem = null;
                if (traitDetail.Id == 0)
                    checkBoxHstosk.Checked = false;
                else
                    checkBoxHstosk.Checked = true;
            }

            // For an existing event the stored operator is added to the combo items when absent,
            // so that selecting it below can succeed.
            if (evenement.Id != 0)
            {
                if (traitDetail.getOperateur() != null && !(comboBoxOperateur.Items.Contains(traitDetail.getOperateur())))
                    comboBoxOperateur.Items.Add(traitDetail.getOperateur());
            }
            if (traitDetail.getOperateur() != null)
            {
                comboBoxOperateur.SelectedItem = traitDetail.getOperateur();
            }

            textBoxNumLotFabric.Text = traitDetail.NumLotFabric;
            textBoxNomProduit.Text = traitDetail.NomProduit;
            textBoxOrigine.Text = traitDetail.Origine;
            textBoxOrdonnance.Text = traitDetail.RefOrdonnance;
            textBoxProtocole.Text = traitDetail.RefProtocole;
            // Concatenating with an empty string formats the quantity as text with the current
            // culture, so 2.5 shows as "2,5" under a comma culture.
            textBoxQuantite.Text = "" + traitDetail.Quantite;

            // QteCalculee "1" means OnMiseAJour already divided a total over the animals, so the
            // stored value is per animal; the label marks this and the per-animal radio is checked
            // to match.
            if ("1".Equals(traitDetail.QteCalculee))
            {
                labelCalculee.Visible = true;
                radioButtonIndiv.Checked = true;
            }
            else
            {
                labelCalculee.Visible = false;
            }

            textBoxViande.Text = "" + traitDetail.DelaisViande;
            textBoxLait.Text = "" + traitDetail.DelaisLait;
            // A null or blank code means the withdrawal is given in days and the day box is
            // editable; otherwise the day box is disabled and the code picks the forbidden or
            // not-concerned radio. A code equal to neither constant leaves the radios as they
            // were.
            if (traitDetail.CodeLait == null || traitDetail.CodeLait.Trim().Equals(""))
            {
                radioButtonJourLait.Checked = true;
                textBoxLait.Enabled = true;
            }
            else
            {
                textBoxLait.Enabled = false;
                if (traitDetail.CodeLait.Equals(sime.sanitaire.business.Produit.INTERDIT)) radioButtonInterditLait.Checked = true;
                if (traitDetail.CodeLait.Equals(sime.sanitaire.business.Produit.NON_CONCERNE)) radioButtonNonConcerneLait.Checked = true;
            }

            // Same rule for meat as for milk above.
            if (traitDetail.CodeViande == null || traitDetail.CodeViande.Trim().Equals(""))
            {
                radioButtonJourViande.Checked = true;
                textBoxViande.Enabled = true;
            }
            else
            {
                textBoxViande.Enabled = false;
                if (traitDetail.CodeViande.Equals(sime.sanitaire.business.Produit.INTERDIT)) radioButtonInterditViande.Checked = true;
                if (traitDetail.CodeViande.Equals(sime.sanitaire.business.Produit.NON_CONCERNE)) radioButtonNonConcerneViande.Checked = true;
            }

            if (traitDetail.getUniteProd() != null)
            {
                comboBoxUnite.SelectedItem = traitDetail.getUniteProd();
            }
            if (traitDetail.getVoieAdm() != null)
            {
                comboBoxVoieAdm.SelectedItem = traitDetail.getVoieAdm();
            }
            if (traitDetail.getLocTrait() != null)
                comboBoxLocTrait.SelectedItem = traitDetail.getLocTrait();

            // Heure is stored as text; when it parses with FORMAT_HEURE the picker shows it, and
            // an empty or differently formatted value clears the picker to the blank-hour marker
            // instead.
            dateTimePickerDateTrait.Value = traitDetail.Date;
            DateTime tempDate;
            if (DateTime.TryParseExact(traitDetail.Heure, Constantes.FORMAT_HEURE, null, DateTimeStyles.None, out tempDate))
            {
                dateTimePickerHeure.Value = tempDate;
                dateTimePickerHeure.CustomFormat = Constantes.FORMAT_HEURE;
            }
            else
                effaceHeure();

            // The moment combo is filled before the stored code is turned into an EventMoment by
            // the DAO and selected; a null Moment leaves the combo as filled.
            alimenteComboMoment();

            if (traitDetail.Moment != null)
                comboBoxMoment.SelectedItem = EventMomentDAO.getEventMomentByCode(traitDetail.Moment);

            checkBoxValideTrait.Checked = (traitDetail.Valide == 1);

            // Keep is the default; only the exact value "JETER" selects discard, so null or any
            // other value shows as keep.
            metroRadioButtonGarder.Checked = true;
            if (traitDetail.DevenirProduit != null && traitDetail.DevenirProduit.Equals("JETER"))
                metroRadioButtonJeter.Checked = true;
        }

        /// <summary>
        /// Resets the detail controls for a new entry: the treatment date defaults to the event's
        /// date and the hour is blanked. The delay radios and the hors-stock box keep their current
        /// state.
        /// </summary>
        private void effaceDetailTraitement()
        {
            comboBoxProduit.SelectedItem = null;
            textBoxNumLotFabric.Text = "";
            textBoxNomProduit.Text = "";
            textBoxOrigine.Text = "";
            textBoxOrdonnance.Text = "";
            textBoxProtocole.Text = "";
            textBoxQuantite.Text = "";
            labelCalculee.Visible = false;
            textBoxViande.Text = "";
            textBoxLait.Text = "";
            comboBoxUnite.SelectedItem = null;
            comboBoxVoieAdm.SelectedItem = null;
            comboBoxLocTrait.SelectedItem = null;
            dateTimePickerDateTrait.Value = evenement.Date;
            effaceHeure();
            comboBoxMoment.SelectedItem = null;
            comboBoxOperateur.SelectedItem = null;
            checkBoxValideTrait.Checked = false;

            metroRadioButtonGarder.Checked = true;
        }

        /// <summary>
        /// produits is loaded from the DAO for siteEnCours once and then reused. The combo is
        /// rebound only when it shows fewer items than the list, as after type-ahead narrowed it,
        /// and the type-ahead buffer is emptied first so filtering restarts from nothing.
        /// </summary>
        private void alimenteComboProduit()
        {
            if (produits == null)
            {
                ProduitDAO pdao = new ProduitDAO();
                produits = pdao.getProduitsBySite(siteEnCours);
            }
            if (produits != null && comboBoxProduit.Items.Count < produits.Count)
            {
                //Nettoyage de la saisie libre s'il y en a eu une
                this.sbNomProduit.Clear();
                comboBoxProduit.DataSource = null;
                comboBoxProduit.DataSource = produits;
                comboBoxProduit.DisplayMember = "LibelleCombo";
            }
        }

        private void alimenteComboUnite()
        {
            // The DAO is queried only when the combo holds zero or one item; clearing first keeps
            // that single item from appearing twice after the reload.
            if (!(comboBoxUnite.Items.Count > 1))
            {
                comboBoxUnite.Items.Clear();
                UniteProdDAO upDAO = new UniteProdDAO();
                List<UniteProd> uniteProds = upDAO.getUnitesProd();
                foreach (UniteProd unite in uniteProds)
                {
                    comboBoxUnite.Items.Add(unite);
                }
            }
        }

        private void alimenteComboVoieAdm()
        {
            // Same lazy load as the unit combo, for administration routes.
            if (!(comboBoxVoieAdm.Items.Count > 1))
            {
                comboBoxVoieAdm.Items.Clear();
                VoieAdmDAO vaDAO = new VoieAdmDAO();
                List<VoieAdm> voieAdms = vaDAO.getVoiesAdm();

                foreach (VoieAdm voieAdm in voieAdms)
                {
                    comboBoxVoieAdm.Items.Add(voieAdm);
                }
            }
        }
        #endregion METHODES PRIVEES

        #region ACTIONS UI
        /// <summary>
        /// Runs only when validationDetail passes, and writes to traitDetail only if the product is
        /// not past its use-by date or the user confirms using it anyway.
        /// </summary>
        private void OnMiseAJour(object sender, EventArgs e)
        {
            changeIconValidation(false);
            errorProviderForm.Clear();

            if (validationDetail())
            {
                Produit produit = (Produit)comboBoxProduit.SelectedItem;

                // A product with no DatePeremption falls back to today as its limit; with no
                // product at all, no date check is made.
                DateTime dateDLUO = DateTime.Today;
                if (produit != null)
                {
                    dateDLUO = (DateTime)(produit.DatePeremption != null ? produit.DatePeremption : DateTime.Today);
                }

                bool validProdPerime = false;
                // Answering No leaves validProdPerime false, so nothing is written and the
                // modified flag keeps its value.
                if(produit != null && dateTimePickerDateTrait.Value.CompareTo(dateDLUO) > 0)
                {
                    DialogResult dialogResult = MessageBox.Show("Le produit " + produit.getNom() + " a sa date limite d'utilisation dépassée." + System.Environment.NewLine + "Etes vous sûr de bien vouloir l'utiliser ?", "Produit périmé", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    if (dialogResult == DialogResult.Yes)
                        validProdPerime = true;
                }
                else
                {
                    validProdPerime = true;
                }
                
                if(validProdPerime)
                {
                    // The controls now match traitDetail, so the modified flag is reset and
                    // miseAJourTrait records that an update happened.
                    miseAJourTrait = true;
                    modifDonneesTrait = false;

                    traitDetail.Produit = produit;
                    traitDetail.NumLotFabric = textBoxNumLotFabric.Text;
                    traitDetail.NomProduit = textBoxNomProduit.Text;
                    traitDetail.Origine = textBoxOrigine.Text;
                    traitDetail.RefProtocole = textBoxProtocole.Text;
                    traitDetail.RefOrdonnance = textBoxOrdonnance.Text;

                    float fquantite = 0;
                    // The typed quantity is brought to the current culture's decimal separator
                    // before parsing, so "2.5" and "2,5" both give 2.5. With a separator that is
                    // neither "," nor ".", neither branch runs and the quantity stays 0.
                    string separatorDecimal = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    if (separatorDecimal.Equals(","))
                        fquantite = float.Parse(textBoxQuantite.Text.Replace(".", ","));
                    if (separatorDecimal.Equals("."))
                        fquantite = float.Parse(textBoxQuantite.Text.Replace(",", "."));

                    // For a new event with the total radio checked, the entered total is shared
                    // evenly over the selected animals and flagged as calculated: 10 entered for 4
                    // animals stores 2.5 with QteCalculee "1". Otherwise the value is stored as
                    // typed with "0".
                    if (evenement.Id == 0 && radioButtonTotale.Checked && animauxConcernes != null && animauxConcernes.Count > 0)
                    {
                        int nbAnimaux = animauxConcernes.Count;
                        fquantite = fquantite / nbAnimaux;
                        traitDetail.QteCalculee = "1";
                    }
                    else
                    {
                        traitDetail.QteCalculee = "0";
                    }

                    traitDetail.Quantite = fquantite;

                    // The days radio stores the parsed delay with an empty code; any code radio
                    // stores a null delay and the matching code. initialiseDetailTraitement reads
                    // this pair back the same way.
                    if (radioButtonJourViande.Checked)
                    {
                        traitDetail.DelaisViande = textBoxViande.Text.ToNullableInt();
                        traitDetail.CodeViande = "";
                    }
                    else
                    {
                        traitDetail.DelaisViande = null;
                        if (radioButtonInterditViande.Checked) traitDetail.CodeViande = sime.sanitaire.business.Produit.INTERDIT;
                        if (radioButtonNonConcerneViande.Checked) traitDetail.CodeViande = sime.sanitaire.business.Produit.NON_CONCERNE;
                    }

                    if (radioButtonJourLait.Checked)
                    {
                        traitDetail.DelaisLait = textBoxLait.Text.ToNullableInt();
                        traitDetail.CodeLait = "";
                    }
                    else
                    {
                        traitDetail.DelaisLait = null;
                        if (radioButtonInterditLait.Checked) traitDetail.CodeLait = sime.sanitaire.business.Produit.INTERDIT;
                        if (radioButtonNonConcerneLait.Checked) traitDetail.CodeLait = sime.sanitaire.business.Produit.NON_CONCERNE;
                    }

                    traitDetail.UniteProd = (UniteProd)comboBoxUnite.SelectedItem;
                    traitDetail.VoieAdm = (VoieAdm)comboBoxVoieAdm.SelectedItem;
                    LocTrait locTrait = (LocTrait)comboBoxLocTrait.SelectedItem;
                    // A location with Id 0 counts as no location and is stored as null.
                    if (locTrait != null && locTrait.Id != 0)
                    {
                        traitDetail.LocTrait = locTrait;
                    }
                    else
                    {
                        traitDetail.LocTrait = null;
                    }
                    traitDetail.Date = dateTimePickerDateTrait.Value;
                    // Year 1753 is the blank-hour marker set by effaceHeure and is saved as an
                    // empty Heure. A real time is saved with the culture's short time pattern,
                    // which initialiseDetailTraitement reads back only if it matches FORMAT_HEURE.
                    if (dateTimePickerHeure.Value.Year != 1753)
                    {
                        traitDetail.Heure = dateTimePickerHeure.Value.ToShortTimeString();
                    }
                    else
                    {
                        traitDetail.Heure = "";
                    }

                    // With no moment selected, the previous Moment code on traitDetail is kept
                    // rather than cleared.
                    EventMoment eventMoment = (EventMoment)comboBoxMoment.SelectedItem;
                    if (eventMoment != null)
                        traitDetail.Moment = eventMoment.Code;

                    traitDetail.Operateur = (Utilisateur)comboBoxOperateur.SelectedItem;

                    if (checkBoxValideTrait.Checked == true)
                        traitDetail.Valide = 1;
                    if (!checkBoxValideTrait.Checked)
                        traitDetail.Valide = 0;


                    if (metroRadioButtonGarder.Checked)
                        traitDetail.DevenirProduit = "STOCK";
                    if (metroRadioButtonJeter.Checked)
                        traitDetail.DevenirProduit = "JETER";

                    // The grid is redrawn so it shows the changed values, then the event label is
                    // rebuilt from traits.
                    dgvTraitements.Refresh();
                    miseAJourLibelle();
                }
            }
        }

        /// <summary>
        /// A combo with two or fewer items is treated as not yet loaded and is filled; the stored
        /// product is then reselected, since rebinding changes the selection.
        /// </summary>
        private void comboBoxProduit_Click(object sender, EventArgs e)
        {
            if (!(comboBoxProduit.Items.Count > 2))
            {
                alimenteComboProduit();
            }
            if (traitDetail.Produit != null)
            {
                comboBoxProduit.SelectedItem = traitDetail.Produit;
            }
        }

        /// <summary>
        /// Same lazy fill and reselection for units.
        /// </summary>
        private void comboBoxUnite_Click(object sender, EventArgs e)
        {
            if (!(comboBoxUnite.Items.Count > 2))
            {
                alimenteComboUnite();
            }
            if (traitDetail.getUniteProd() != null)
            {
                comboBoxUnite.SelectedItem = traitDetail.getUniteProd();
            }
        }

        /// <summary>
        /// Same lazy fill and reselection for administration routes.
        /// </summary>
        private void comboBoxVoieAdm_Click(object sender, EventArgs e)
        {
            if (!(comboBoxVoieAdm.Items.Count > 2))
            {
                alimenteComboVoieAdm();
            }
            if (traitDetail.getVoieAdm() != null)
            {
                comboBoxVoieAdm.SelectedItem = traitDetail.getVoieAdm();
            }
        }

        /// <summary>
        /// Any text change, including those caused by rebinding or type-ahead, marks the data
        /// modified. When a product is selected, its defaults overwrite the detail fields.
        /// </summary>
        private void comboBoxProduit_TextChanged(object sender, EventArgs e)
        {
            Produit produit = (Produit)comboBoxProduit.SelectedItem;
            if (produit != null)
            {
                initInfosProduit(produit);
            }

            modifDonneesTrait = true;
        }

        /// <summary>
        /// Copies a product's defaults into the detail controls and locks the name, lot and origin
        /// boxes. Unchecking hors-stock first also fires checkBoxHstosk_CheckedChanged, which
        /// enables the product combo. The origin box is locked but not filled.
        /// </summary>
        private void initInfosProduit(Produit produit)
        {
            checkBoxHstosk.Checked = false;
            textBoxNomProduit.Text = produit.Nom;
            textBoxNumLotFabric.Text = produit.NumLotFabric;
            textBoxProtocole.Text = produit.RefProtocole;
            textBoxOrdonnance.Text = produit.RefOrdonnance;

            textBoxViande.Text = "" + produit.DelaisViande;
            textBoxLait.Text = "" + produit.DelaisLait;
            if (produit.CodeLait == null || produit.CodeLait.Trim().Equals(""))
            {
                radioButtonJourLait.Checked = true;
                textBoxLait.Enabled = true;
            }
            else
            {
                textBoxLait.Enabled = false;
                if (produit.CodeLait.Equals(sime.sanitaire.business.Produit.INTERDIT)) radioButtonInterditLait.Checked = true;
                if (produit.CodeLait.Equals(sime.sanitaire.business.Produit.NON_CONCERNE)) radioButtonNonConcerneLait.Checked = true;
            }

            if (produit.CodeViande == null || produit.CodeViande.Trim().Equals(""))
            {
                radioButtonJourViande.Checked = true;
                textBoxViande.Enabled = true;
            }
            else
            {
                textBoxViande.Enabled = false;
                if (produit.CodeViande.Equals(sime.sanitaire.business.Produit.INTERDIT)) radioButtonInterditViande.Checked = true;
                if (produit.CodeViande.Equals(sime.sanitaire.business.Produit.NON_CONCERNE)) radioButtonNonConcerneViande.Checked = true;
            }

            // The route and unit combos are filled before the product's values are selected in
            // them, so those values can be found among the items.
            if (!(comboBoxVoieAdm.Items.Count > 2)) alimenteComboVoieAdm();
            comboBoxVoieAdm.SelectedItem = produit.VoieAdm;

            if (!(comboBoxUnite.Items.Count > 2)) alimenteComboUnite();
            comboBoxUnite.SelectedItem = produit.UniteProd;

            textBoxNomProduit.Enabled = false;
            textBoxNumLotFabric.Enabled = false;
            textBoxOrigine.Enabled = false;
        }

        /// <summary>
        /// Hors-stock means a product typed by hand: the product combo is cleared and disabled
        /// while name, lot and origin become editable. Unchecking reverses this.
        /// </summary>
        private void checkBoxHstosk_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxHstosk.Checked)
            {
                comboBoxProduit.SelectedItem = null;
                comboBoxProduit.Enabled = false;

                textBoxNumLotFabric.Enabled = true;
                textBoxNomProduit.Enabled = true;
                textBoxOrigine.Enabled = true;

            }
            else
            {
                comboBoxProduit.Enabled = true;

                textBoxNumLotFabric.Enabled = false;
                textBoxNomProduit.Enabled = false;
                textBoxOrigine.Enabled = false;
            }
        }

        private void btnInitLibelle_Click(object sender, EventArgs e)
        {
            miseAJourLibelle();
        }

        /// <summary>
        /// Builds the label from the selected type text. For a "TRAIT" event with a treatment list,
        /// it appends " -&gt; " and each treatment as name : quantity unit, joined by " + ": two
        /// treatments give "Type -&gt; A : 2 ml + B : 1.5 g". The counter i leaves the separator
        /// off after the last item.
        /// </summary>
        private void miseAJourLibelle()
        {
            StringBuilder sbLibelle = new StringBuilder();
            string libAction = "";
            if(comboBoxType.SelectedItem != null)
                libAction = comboBoxType.SelectedItem.ToString();
            sbLibelle.Append(libAction);
            if (evenement.Type != null && evenement.Type.Equals("TRAIT") && traits != null)
            {
                StringBuilder sbLibelleTraitements = new StringBuilder();
                int i = 0;
                foreach (Traitement trait in traits)
                {
                    i++;
                    sbLibelleTraitements.Append(trait.NomProduit);
                    sbLibelleTraitements.Append(" : ");
                    sbLibelleTraitements.Append(trait.Quantite + " " + trait.UniteProdLibelle);
                    if (i.CompareTo(traits.Count) < 0)
                        sbLibelleTraitements.Append(" + ");
                }
                sbLibelle.Append(" -> " + sbLibelleTraitements.ToString());
            }
            textBoxLibelle.Text = sbLibelle.ToString();
        }

        /// <summary>
        /// This handler and the ones below only flag treatment data as modified.
        /// </summary>
        private void textBoxNumLotFabric_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void textBoxNomProduit_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void textBoxOrigine_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void textBoxProtocole_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void textBoxOrdonnance_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void textBoxQuantite_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void comboBoxUnite_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void comboBoxVoieAdm_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void textBoxLocationTrait_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void comboBoxLocTrait_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void textBoxViande_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void textBoxLait_TextChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void metroRadioButtonJeter_CheckedChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }
       
        /// <summary>
        /// Entering a blank hour picker fills it with the current time and shows the format again,
        /// so the user edits a real time.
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
        /// A single-space format hides the picker text, and year 1753 is the value other methods
        /// test to detect that no hour was entered.
        /// </summary>
        private void effaceHeure()
        {
            dateTimePickerHeure.Value = new DateTime(1753, 1, 1);
            dateTimePickerHeure.CustomFormat = " ";
        }

        private void btnErase_Click(object sender, EventArgs e)
        {
            effaceHeure();
        }

        /// <summary>
        /// Opens the pharmacy window modally and reads the chosen product from
        /// GestionnaireCopie.ObjetACopier once it closes. The product's defaults are loaded with
        /// empty delay boxes, and the product is appended to produits and selected. Any exception
        /// in this step, such as an object in the copy slot that is not a Produit, is ignored.
        /// </summary>
        private void btnRapatrierProduit_Click(object sender, EventArgs e)
        {
            PharmacieTvlv page2 = new PharmacieTvlv();
            page2.Text = "Pharmacie";
            page2.Name = "PHARMACIETVLV_Rappatriement";
            page2.load();
            page2.ShowDialog();
            if (GestionnaireCopie.ObjetACopier != null)
            {
                try
                {
                    Produit produit = (Produit)GestionnaireCopie.ObjetACopier;
                    initInfosProduit(produit);
                    textBoxViande.Text = "";
                    textBoxLait.Text = "";
                    produits.Add(produit);
                    comboBoxProduit.DataSource = null;
                    comboBoxProduit.DataSource = produits;
                    comboBoxProduit.DisplayMember = "LibelleCombo";
                    comboBoxProduit.SelectedItem = produit;
                }
                catch { }
            }
        }
     
        /// <summary>
        /// Same blank-marker handling as the hour picker, with a dd/MM/yyyy format for the end
        /// date.
        /// </summary>
        private void dateFin_Enter(object sender, EventArgs e)
        {
            if (dateFin.Value.Year == 1753)
            {
                dateFin.CustomFormat = "dd/MM/yyyy";
                dateFin.Value = DateTime.Now;
            }
        }

        private void btnEffaceDateFin_Click(object sender, EventArgs e)
        {
            effaceDateFin();
        }

        /// <summary>
        /// Year 1753 with a single-space format marks the end date as blank, as effaceHeure does
        /// for the hour.
        /// </summary>
        private void effaceDateFin()
        {
            dateFin.Value = new DateTime(1753, 1, 1);
            dateFin.CustomFormat = " ";
        }

        /// <summary>
        /// Keeps evenement.Date in step with the picker; effaceDetailTraitement uses it as the
        /// default treatment date.
        /// </summary>
        private void dateEvenement_ValueChanged(object sender, EventArgs e)
        {
            evenement.Date = dateEvenement.Value;
        }
        #endregion ACTIONS UI

        /// <summary>
        /// Filters the product combo as the user types. Each character is appended to sbNomProduit,
        /// and the combo is rebound to products whose LibelleCombo starts with the buffer, ignoring
        /// case, so typing "a" then "m" keeps items starting with "AM". Backspace empties the whole
        /// buffer and restores the full list rather than removing one character, and Enter closes
        /// the dropdown.
        /// </summary>
        private void comboBoxProduit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == (char)Keys.Back) //Backspace
            {
                this.sbNomProduit.Clear();
                comboBoxProduit.DataSource = null;
                comboBoxProduit.DataSource = produits;
                comboBoxProduit.DisplayMember = "LibelleCombo";
            }
            else if(e.KeyChar == (char)Keys.Enter) //Retour chariot
            {
                this.comboBoxProduit.DroppedDown = false;
            }
            else
            {
                IEnumerable<Produit> collec;
                this.sbNomProduit.Append(e.KeyChar);
                collec = produits.ToArray();
                string name = this.sbNomProduit.ToString();
                collec = collec.Where(delegate(Produit p) { return p.LibelleCombo.ToUpperInvariant().StartsWith(name.ToUpperInvariant()); });
                comboBoxProduit.DataSource = null;
                this.comboBoxProduit.DataSource = collec.ToList();
                comboBoxProduit.DisplayMember = "LibelleCombo";
            }
            e.KeyChar = '@';
        }

        /// <summary>
        /// Only the days radio enables the day box; checking a code radio unchecks this one and so
        /// disables it.
        /// </summary>
        private void radioButtonJourViande_CheckedChanged(object sender, EventArgs e)
        {
            textBoxViande.Enabled = radioButtonJourViande.Checked;
        }

        private void radioButtonJourLait_CheckedChanged(object sender, EventArgs e)
        {
            textBoxLait.Enabled = radioButtonJourLait.Checked;
        }

        /// <summary>
        /// The code radios only flag the data as modified; the day box state follows the days radio
        /// handler.
        /// </summary>
        private void radioButtonInterditViande_CheckedChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void radioButtonNonConcerneViande_CheckedChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void radioButtonInterditLait_CheckedChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        private void radioButtonNonConcerneLait_CheckedChanged(object sender, EventArgs e)
        {
            modifDonneesTrait = true;
        }

        /// <summary>
        /// The mastitis tab is shown only for species codes 1, 2 or 3, an event type whose EventRef
        /// reports isMammite, and a single animal or no animal list; in any other case it is
        /// removed. The Contains check keeps the tab from being added twice.
        /// </summary>
        private void comboBoxEvent_SelectedValueChanged(object sender, EventArgs e)
        {
            Espece espece = Espece.getEspece(this.CodeEspece);
            EventRef eventRef = (EventRef)comboBoxEvent.SelectedItem;

            bool isUnAnimal = false;

            if (animauxConcernes == null)
            {
                isUnAnimal = true;
            }
            else
            {
                isUnAnimal = (animauxConcernes.Count == 1);
            }

            if (((espece.Code.Equals("3") || espece.Code.Equals("2") || espece.Code.Equals("1"))) && ((eventRef != null && eventRef.isMammite())) && isUnAnimal)
            {
                if (!tabControl1.TabPages.Contains(tabPageMammite))
                    tabControl1.TabPages.Add(tabPageMammite);
            }
            else
            {
                tabControl1.TabPages.Remove(tabPageMammite);
            }
        }

        /// <summary>
        /// Normal state excludes fallen and slaughtered: checking normal unchecks both, and
        /// checking either of them unchecks normal. Unchecking a box checks nothing else.
        /// </summary>
        private void checkBoxEGNorm_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEGNorm.Checked)
            {
                checkBoxEGAbattu.Checked = false;
                checkBoxEGChute.Checked = false;
            }
        }

        private void checkBoxEGChute_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEGChute.Checked)
                checkBoxEGNorm.Checked = false;
        }

        private void checkBoxEGAbattu_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEGAbattu.Checked)
                checkBoxEGNorm.Checked = false;
        }

        /// <summary>
        /// Normal udder state unchecks swollen, hot and hard; checking any of those three does not
        /// uncheck normal.
        /// </summary>
        private void checkBoxEMNorm_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEMNorm.Checked)
            {
                checkBoxEMEnflee.Checked = false;
                checkBoxEMChaude.Checked = false;
                checkBoxEMDure.Checked = false;
            }
        }
    }
}

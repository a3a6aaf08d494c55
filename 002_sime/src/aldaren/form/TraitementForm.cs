/*
 * Edits one treatment record (Traitement) in a MetroForm. The caller sets Traitement and
 * SiteEnCours, then calls load, which fills the pick lists from the DAOs and copies the record
 * into the controls. Picking a product copies its name, lot, references, withdrawal settings,
 * route and unit into the fields, while ticking "Hors stock" unlocks those free-text fields
 * instead. OnEnregistrer runs validationFenetre, the critical-product check and majTraitement,
 * which writes the controls back into the record. It then saves that one record or, for an event
 * tied to a lot, creates or updates one treatment per present animal and moves the product stock,
 * and rebuilds each touched event's label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using MetroFramework.Forms;
using sime.commun.form;
using sime.sanitaire.business;
using sime.sanitaire.form;
using sime.commun.helper;
using System.Globalization;
using sime.sanitaire.dao;
using draverex;
using sime.commun.business;
using sime.commun.dao;
using SyveVik.draverex;

namespace aldaren.form
{
    public partial class TraitementForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Number of animals a new treatment applies to. It stays 1 unless
        /// calculeNbAnimauxConcernes counts lot-linked events, and majTraitement divides a total
        /// quantity by it.
        /// </summary>
        private int nbAnimauxConcernes = 1;
        /// <summary>
        /// Product list bound to comboBoxProduit. alimenteComboProduit loads it once per form for
        /// siteEnCours, and it is extended in place when a product outside it must be shown: an
        /// existing treatment's product, or one brought back from the pharmacy window.
        /// </summary>
        private List<Produit> produits = null;

        /// <summary>
        /// Only builds the controls. Nothing is loaded until load is called, and the Traitement and
        /// SiteEnCours properties must be set before that, because initialiseComposants reads
        /// traitement.Evenement and the product and operator lists are filtered by siteEnCours.
        /// </summary>
        public TraitementForm()
        {
            InitializeComponent();
        }

        public void load()
        {
            // The only public way to fill the form, so it must be called after the properties are
            // set and before the form is shown.
            initialiseComposants();
        }

        /// <summary>
        /// initialise les composants de la fenetre
        /// </summary>
        private void initialiseComposants()
        {
            // The combos are filled before any selection below, because SelectedItem can only pick
            // an item the list already holds.
            alimenteComboMoment();
            alimenteComboProduit();
            alimenteComboUnite();
            alimenteComboVoieAdm();
            alimenteComboOperateur();
            alimenteComboLocTrait();

            // Dans le cas où la séance en cours est de la saisie de volaille, on utilise les propriétés concernant le lait pour 
            // gérer les oeufs
            Espece espece = traitement.Evenement.getSiteCrea().Espece;
            // For poultry the milk box is only relabelled for eggs; the value is still read from
            // and written to the Lait fields of the record.
            if (espece.isVolaille())
                groupBoxLait.Text = "Délais d'attente oeufs";

            // On applique la valeur par défaut :
            metroRadioButtonGarder.Checked = true;

            // S'il s'agit d'un traitement existant, on initialise avec ses données
            if (traitement.Id != 0)
            {
                // Le Produit peut être null --> pour nous l'objet Produit doit avoir un nom ou un mediname
                if (traitement.Produit != null)
                {
                    // An existing treatment's product may be missing from the site list. It is
                    // appended only if it has a Nom, and DataSource is set to null and back so the
                    // combo re-reads the grown list, after which DisplayMember must be set again.
                    if (!comboBoxProduit.Items.Contains(traitement.Produit)
                        && traitement.Produit.Nom != null)
                    {
                        produits.Add(traitement.Produit);
                        comboBoxProduit.DataSource = null;
                        comboBoxProduit.DataSource = produits;
                        comboBoxProduit.DisplayMember = "LibelleCombo";
                    }
                    // If this selection raises comboBoxProduit_TextChanged, the product's values
                    // written into the fields are overwritten further down by the ones stored in
                    // the record, so an edited treatment keeps its own values.
                    comboBoxProduit.SelectedItem = traitement.Produit;
                    
                    // --> en même temps on se doit d'indiquer que le traitement est "Interne"
                    checkBoxHstosk.Checked = false;
                }
                else
                {
                    // Le traitement est "Hors stock"
                    comboBoxProduit.SelectedItem = null;
                    // Ticking the box fires checkBoxHstosk_CheckedChanged, which clears the
                    // product selection, disables the combo and unlocks name, lot and origin for
                    // free entry.
                    checkBoxHstosk.Checked = true;
                }

                // Indication de l'état de la case radio
                radioButtonIndiv.Checked = true;

                // Only the code "JETER" switches the radio; null or any other value keeps the
                // "Garder" default set just above.
                if (traitement.DevenirProduit != null
                    && traitement.DevenirProduit.Equals("JETER"))
                    metroRadioButtonJeter.Checked = true;
            }
            else
            {
                // New treatment: the title changes, the lot size is counted and the quantity mode
                // is offered.
                this.Text = "Nouveau traitement";
                //contrôle du nb d'animaux concernés par cet évènement : si Evt lié à unlot, nb animaux = nb evenements de ce lot
                calculeNbAnimauxConcernes();
                // With more than one animal the user chooses whether the typed quantity is per
                // animal or a total to share. With one animal both radios stay disabled on per
                // animal, so majTraitement never divides.
                if (nbAnimauxConcernes > 1)
                {
                    radioButtonTotale.Enabled = true;
                    radioButtonIndiv.Enabled = true;
                    radioButtonIndiv.Checked = true;
                    // Example: three present animals give the title "Nouveau traitement (Lot : 3
                    // animaux concernés)".
                    this.Text += " (Lot : " + nbAnimauxConcernes + " animaux concernés)";
                    
                }
                else
                {
                    radioButtonTotale.Enabled = false;
                    radioButtonIndiv.Enabled = false;
                    radioButtonIndiv.Checked = true;
                }

                // si le user connecté est un animalier on le met par défaut, sinon null et il doit saisir
                // un opérateur différent
                if (Gestionnaire.isAnimalier())
                    comboBoxOperateur.SelectedItem = Gestionnaire.UtilisateurConnecte;

                traitement.Date = traitement.Evenement.Date;
            }

            // From here the record is copied into the controls for both new and existing
            // treatments. The "" + concatenation turns a null nullable value into an empty box.
            textBoxNumLotFabric.Text = traitement.NumLotFabric;
            textBoxNomProduit.Text = traitement.NomProduit;
            textBoxOrigine.Text = traitement.Origine;
            textBoxOrdonnance.Text = traitement.RefOrdonnance;
            textBoxProtocole.Text = traitement.RefProtocole;
            // The quantity is formatted with the current culture, so under a French culture 2.5
            // shows as "2,5", a form majTraitement parses back.
            textBoxQuantite.Text = "" + traitement.Quantite;
            // QteCalculee "1" marks a per-animal quantity that majTraitement derived by dividing a
            // total over the lot, shown by the "calculée" label.
            if (traitement.QteCalculee == "1")
            {
                labelCalculee.Visible = true;
            }
            else
            {
                labelCalculee.Visible = false;
            }
            textBoxViande.Text = "" + traitement.DelaisViande;
            textBoxLait.Text = "" + traitement.DelaisLait;

            // An empty or blank code means a day count in the text box. Otherwise the box is
            // locked and the radio matching INTERDIT or NON_CONCERNE is checked; any other code
            // checks no radio here.
            if (traitement.CodeLait == null || traitement.CodeLait.Trim().Equals(""))
            {
                radioButtonJourLait.Checked = true;
                textBoxLait.Enabled = true;
            }
            else
            {
                textBoxLait.Enabled = false;
                if (traitement.CodeLait.Equals(Produit.INTERDIT))
                    radioButtonInterditLait.Checked = true;

                if (traitement.CodeLait.Equals(Produit.NON_CONCERNE))
                    radioButtonNonConcerneLait.Checked = true;
            }

            // Same rule for the meat withdrawal settings.
            if (traitement.CodeViande == null || traitement.CodeViande.Trim().Equals(""))
            {
                radioButtonJourViande.Checked = true;
                textBoxViande.Enabled = true;
            }
            else
            {
                textBoxViande.Enabled = false;
                if (traitement.CodeViande.Equals(Produit.INTERDIT))
                    radioButtonInterditViande.Checked = true;

                if (traitement.CodeViande.Equals(Produit.NON_CONCERNE))
                    radioButtonNonConcerneViande.Checked = true;
            }

            // Unit, route and location are selected only when the record has them; otherwise the
            // combos keep whatever selection they already have.
            if (traitement.getUniteProd() != null)
            {
                comboBoxUnite.SelectedItem = traitement.getUniteProd();
            }

            if (traitement.getVoieAdm() != null)
            {
                comboBoxVoieAdm.SelectedItem = traitement.getVoieAdm();
            }

            if (traitement.getLocTrait() != null)
            {
                comboBoxLocTrait.SelectedItem = traitement.getLocTrait();
            }

            dateTimePickerDateTrait.Value = traitement.Date;
            DateTime date;

            // The stored time must match Constantes.FORMAT_HEURE exactly. An empty, null or
            // differently formatted value fails the parse and effaceHeure shows a blank picker.
            if (DateTime.TryParseExact(traitement.Heure, Constantes.FORMAT_HEURE, null, DateTimeStyles.None, out date))
            {
                dateTimePickerHeure.Value = date;
                // Restores the visible format, since a blank picker shows a single-space custom
                // format.
                dateTimePickerHeure.CustomFormat = Constantes.FORMAT_HEURE;
            }
            else
            {
                effaceHeure();
            }

            // The record keeps only the moment code, so the matching EventMoment object is looked
            // up to select it in the combo.
            if (traitement.Moment != null)
                comboBoxMoment.SelectedItem = EventMomentDAO.getEventMomentByCode(traitement.Moment);

            // An existing treatment's operator may no longer be in the site's operator list; it is
            // added so the selection below can show it. For a new treatment, an operator already
            // on the record replaces the logged-in user chosen above.
            if (traitement.Id != 0)
            {
                if (traitement.getOperateur() != null
                    && !comboBoxOperateur.Items.Contains(traitement.getOperateur()))
                    comboBoxOperateur.Items.Add(traitement.getOperateur());
            }
            if (traitement.getOperateur() != null)
            {
                comboBoxOperateur.SelectedItem = traitement.getOperateur();
            }

            // A new treatment takes the fields of the product its list shows first: Windows raises
            // TextChanged for it once the window is created, after the fields above; Mono raised it
            // while the list was filled, before them.
            if (traitement.Id == 0)
                comboBoxProduit_TextChanged(comboBoxProduit, EventArgs.Empty);

            // Only Valide equal to 1 ticks the box; any other value leaves it unticked.
            checkBoxValideTrait.Checked = (traitement.Valide == 1);

            // A validated treatment is read-only: every control on the tab control and Enregistrer
            // are disabled, while Annuler and Supprimer, outside the tab control, stay usable.
            if (checkBoxValideTrait.Checked)
            {
                foreach (Control c in this.tabControl1.Controls)
                {
                    c.Enabled = false;
                }
                buttonEnregistrer.Enabled = false;
            }
        }

        /// <summary>
        /// recupere les animaux en cours et verifie leur existance
        /// recupere les evenements lies au meme lot 
        /// (pour les traitements saisis sur lot)
        /// </summary>
        private void calculeNbAnimauxConcernes()
        {
            // Counts the lot-linked events whose animal Gestionnaire still finds by database and
            // id. A null list keeps the value 1; a list with no present animal gives 0.
            EvenementDAO dao = new EvenementDAO();
            List<Evenement> ens = dao.getEvenmentsLieParLot(traitement.Evenement);

            if (ens != null)
            {
                nbAnimauxConcernes = 0;
                foreach (Evenement en in ens)
                    //On ne prend en compte que les individus présents (controle sur les id bd)
                    if (Gestionnaire.getAnimalByBdEtId(en.AnimalBD, en.AnimalID) != null)
                        nbAnimauxConcernes++;
            }
        }

        /// <summary>
        /// Copies every control into traitement. It runs only after validation passed, so the
        /// quantity parse below, which uses the same rules as validationFenetre, succeeds.
        /// </summary>
        private void majTraitement()
        {
            // Null when Hors stock is ticked, because that box clears the combo selection.
            traitement.Produit = (Produit)comboBoxProduit.SelectedItem;
            traitement.NumLotFabric = textBoxNumLotFabric.Text;
            traitement.NomProduit = textBoxNomProduit.Text;
            traitement.Origine = textBoxOrigine.Text;
            traitement.RefProtocole = textBoxProtocole.Text;
            traitement.RefOrdonnance = textBoxOrdonnance.Text;
            float quantite = 0;
            // Either "." or "," is accepted: the text is rewritten to the current culture's
            // separator before parsing. Example: "2.5" under a French culture becomes "2,5" and
            // parses to 2.5. With any other separator the quantity stays 0.
            String separateurDecimal = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (separateurDecimal.Equals(","))
                quantite = float.Parse(textBoxQuantite.Text.Replace(".", ","));
            if (separateurDecimal.Equals("."))
                quantite = float.Parse(textBoxQuantite.Text.Replace(",", "."));
            // Only a new treatment is converted; an edited one stores the typed quantity as is and
            // keeps its QteCalculee flag.
            if (traitement.Id == 0)
            {//si Evt lie a un lot, donc on doit les parcourir tous
                traitement.QteCalculee = "0";
                if (radioButtonTotale.Checked)
                {
                    // Example: a total of 10 over 4 animals stores 2.5 per animal with QteCalculee
                    // "1". With one animal the division changes nothing and the flag stays "0".
                    quantite = quantite / nbAnimauxConcernes;
                    if (nbAnimauxConcernes > 1) traitement.QteCalculee = "1";
                }
            }
            traitement.Quantite = quantite;

            // The day radio stores the parsed day count and an empty code; the other radios store
            // null days and the INTERDIT or NON_CONCERNE code.
            if (radioButtonJourViande.Checked)
            {
                traitement.DelaisViande = Utilitaire.ToNullableInt(textBoxViande.Text);
                traitement.CodeViande = "";
            }
            else
            {
                traitement.DelaisViande = null;
                if (radioButtonInterditViande.Checked)
                    traitement.CodeViande = Produit.INTERDIT;
                if (radioButtonNonConcerneViande.Checked)
                    traitement.CodeViande = Produit.NON_CONCERNE;
            }

            if (radioButtonJourLait.Checked)
            {
                traitement.DelaisLait = Utilitaire.ToNullableInt(textBoxLait.Text);
                traitement.CodeLait = "";
            }
            else
            {
                traitement.DelaisLait = null;
                if (radioButtonInterditLait.Checked)
                    traitement.CodeLait = Produit.INTERDIT;
                if (radioButtonNonConcerneLait.Checked)
                    traitement.CodeLait = Produit.NON_CONCERNE;
            }

            traitement.UniteProd = (UniteProd)comboBoxUnite.SelectedItem;
            traitement.VoieAdm = (VoieAdm)comboBoxVoieAdm.SelectedItem;

            // The blank first entry with Id 0 that alimenteComboLocTrait adds is stored as no
            // location.
            LocTrait locTrait = (LocTrait)comboBoxLocTrait.SelectedItem;
            if (locTrait != null && locTrait.Id != 0)
            {
                traitement.LocTrait = locTrait;
            }
            else
            {
                traitement.LocTrait = null;
            }

            traitement.Date = dateTimePickerDateTrait.Value;
            // Year 1753 is the marker effaceHeure puts in the picker for "no time", which is saved
            // as an empty Heure; any other value is saved as a short time string in the current
            // culture.
            if (dateTimePickerHeure.Value.Year != 1753)
            {
                traitement.Heure = dateTimePickerHeure.Value.ToShortTimeString();
            }
            else
            {
                traitement.Heure = "";
            }

            // With no moment selected, the record keeps its previous Moment code instead of being
            // cleared.
            EventMoment moment = (EventMoment)comboBoxMoment.SelectedItem;
            if (moment != null)
                traitement.Moment = moment.Code;
            traitement.Operateur = (Utilisateur)comboBoxOperateur.SelectedItem;

            if (checkBoxValideTrait.Checked)
                traitement.Valide = 1;
            if (!checkBoxValideTrait.Checked)
                traitement.Valide = 0;

            // The two radios share groupBox3 and the form ticks "Garder" by default, so the code
            // ends as "STOCK" or "JETER".
            if (metroRadioButtonGarder.Checked)
                traitement.DevenirProduit = "STOCK";
            if (metroRadioButtonJeter.Checked)
                traitement.DevenirProduit = "JETER";
        }

        private void OnAnnuler(object sender, EventArgs e)
        {
            // Closes without copying the controls into the record, since only OnEnregistrer calls
            // majTraitement.
            Close();
        }


        /// <summary>
        /// enregistre le traitement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEnregistrer(object sender, EventArgs e)
        {
            // Steps run in this order: field validation, critical-product warning, copy into the
            // record, expiry check, then saving in one transaction. A failed validation leaves the
            // error marks on screen and the form open.
            Cursor.Current = Cursors.WaitCursor;
            if (validation(false))
            {
                // A refused critical product stops here, before majTraitement, so the record is
                // left untouched.
                if (!avertissementSubsCritique()) return;
                majTraitement();

                // Without a product, or without an expiry date, the limit falls back to today, and
                // the check below runs only when a product is set. Example: a treatment dated one
                // day after the product's expiry asks for confirmation.
                Produit produit = traitement.Produit ?? new Produit();
                DateTime datePeremption = produit.DatePeremption ?? DateTime.Today;
                bool saveFiche = false;

                if (traitement.Produit != null && traitement.Date.CompareTo(datePeremption) > 0)
                {
                    DialogResult dr = MessageBox.Show("Le produit " + traitement.Produit.getNom() + " a sa date limite d'utilisation dépassée." +
                        Environment.NewLine + "Etes vous sûr de bien vouloir l'utiliser ?", "Produit périmé", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Yes)
                        saveFiche = true;
                }
                else
                    saveFiche = true;

                if (saveFiche)
                {
                    // All saves below share one transaction on the DAO session, committed at the
                    // end only if it is not already committed.
                    TraitementDAO dao = new TraitementDAO();
                    NHibernate.ITransaction tran = dao.GetSession().BeginTransaction();

                    //cas du traitement liee a un lot                    
                    if (traitement.Evenement.getEventRefLot() != null)
                    {
                        // "Yes" applies the treatment to the whole lot; "No" saves only this
                        // treatment, like one with no lot.
                        DialogResult dr = MessageBox.Show("Ce traitement est lié à un lot d'évènement." +
                            Environment.NewLine + "Souhaitez-vous appliquer la modification à l'ensemble des traitements liés ?",
                            "Traitement lié à un lot", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            Cursor.Current = Cursors.WaitCursor;


                            //Création d'un traitement pour chacun des Evts liés au même lot d'Evts                    
                            if (traitement.Id == 0)
                            {
                                // New lot treatment: a new Traitement is made for each lot event
                                // whose animal is still present, each taking this form's fields
                                // through copieInfo.
                                EvenementDAO edao = new EvenementDAO();
                                List<Evenement> ens = edao.getEvenmentsLieParLot(traitement.Evenement);
                                // identifiant du premier traitement créé, servant d'identifiant de lot
                                int premierId = 0;
                                int nbTraites = 0;

                                //déclarations utile pour mise a jour des stocks : 
                                NHibernateHelper<Traitement> n = new NHibernateHelper<Traitement>();
                                //existe deja ? (garde ancien valide)
                                Traitement trt = n.getObjet(traitement.Id, "casamedao");
                                // The previous Valide value decides the stock movement; it stays 0
                                // when no stored treatment is found.
                                int ancienValide = 0;
                                if (trt != null)
                                    ancienValide = trt.Valide;

                                //mouvement de stock s'il y a eu changement de valide et si l'unité correspond à celle du produit
                                string plus_moins = "";
                                Produit traitTraite = traitement.Produit;
                                // Stock moves only when the validation status changed and the
                                // treatment's unit equals the product's unit: validating removes
                                // stock ("-"), unvalidating returns it ("+"). Example: previous 0
                                // and now 1 gives "-".
                                if (traitement.Valide != ancienValide)
                                    if (traitTraite != null && traitement.getUniteProd().Equals(traitTraite.UniteProd))
                                    {
                                        if (traitement.Valide == 1)
                                            plus_moins = "-";
                                        else
                                            plus_moins = "+";
                                    }

                                foreach (Evenement evt in ens)
                                    //On ne prend en compte que les individus présents (controle sur les id bd)
                                    if (Gestionnaire.getAnimalByBdEtId(evt.AnimalBD, evt.AnimalID) != null)
                                    {
                                        Traitement t = new Traitement();
                                        t.Evenement = evt;
                                        t.copieInfo(this.traitement);
                                        // Every treatment after the first gets the first one's Id
                                        // as its lot identifier.
                                        if (premierId != 0)
                                            t.LotTraitId = premierId;

                                        // Set to the event of the treatment being saved, as before
                                        // every save of a new treatment in this method.
                                        DraverexController.ObjetPere = evt;
                                        dao.saveSansMajStock(t, false);
                                        nbTraites++;

                                        // The first treatment only gets an Id once saved, so it is
                                        // given its own Id as LotTraitId and saved again. Then
                                        // every treatment of a lot of several events carries the
                                        // same LotTraitId; with a single event none is set.
                                        if (ens.Count > 1 && premierId == 0)
                                        {
                                            premierId = t.Id;
                                            t.LotTraitId = premierId;
                                            dao.saveSansMajStock(t, true);
                                        }
                                        //maj du libelle de l'Evt
                                        miseAJourLibelle(t.Evenement);
                                    }
                                //maj du stock du produit                    
                                float diffQuantite = traitement.Quantite * nbTraites;
                                // The stock change is the per-animal quantity times the number of
                                // treatments saved. Example: 2.5 for 4 animals removes 10.
                                ProduitDAO pDao = new ProduitDAO();
                                if (plus_moins.Equals("-"))
                                {
                                    // The stock never goes below 0: at 0 or less the product is
                                    // marked "VIDE" with the treatment date as exit date.
                                    // Otherwise a "JETER" choice marks it "JETE" with that date. A
                                    // product with no opening date is opened today.
                                    traitTraite.Quantite = traitTraite.Quantite - diffQuantite;
                                    if (traitTraite.Quantite <= 0)
                                    {
                                        traitTraite.Quantite = 0;
                                        traitTraite.CodeSortie = "VIDE";
                                        traitTraite.DateSortie = traitement.Date;
                                    }
                                    else
                                    {
                                        if (traitement.DevenirProduit != null && traitement.DevenirProduit.Equals("JETER"))
                                        {
                                            traitTraite.CodeSortie = "JETE";
                                            traitTraite.DateSortie = traitement.Date;
                                        }
                                    }
                                    if (!traitTraite.DateOuverture.HasValue)
                                        traitTraite.DateOuverture = DateTime.Today;

                                    pDao.save(traitTraite);
                                }
                                if (plus_moins.Equals("+"))
                                {
                                    // Returning stock only adds the quantity back and leaves the
                                    // exit code and dates as they were.
                                    traitTraite.Quantite = traitTraite.Quantite + diffQuantite;
                                    pDao.save(traitTraite);
                                }
                            }
                            //Modification des traitements liés au lot qu'on m'envoi (Identique à la modif d'un tarit mais avec
                            //une recherche de traitement par lot et pas par evt (1 evt/lot --> 1 trait/evt))
                            else
                            {
                                // Existing lot treatment: the same stock rule applies, but the
                                // targets are the treatments getTraitementsLieParLot finds for
                                // this treatment, each taking this form's fields.
                                NHibernateHelper<Traitement> n = new NHibernateHelper<Traitement>();
                                //existe deja ? (garde ancien valide)
                                Traitement trt = n.getObjet(traitement.Id, "casamedao");
                                int ancienValide = 0;
                                if (trt != null)
                                    ancienValide = trt.Valide;

                                //mouvement de stock s'il y a eu changement de valide et si l'unité correspond à celle du produit
                                string plus_moins = "";
                                Produit traitTraite = traitement.Produit;
                                // Same rule as for a new lot: a changed Valide and a matching unit
                                // give "-" when validating and "+" when unvalidating.
                                if (traitement.Valide != ancienValide)
                                    if (traitTraite != null && traitement.getUniteProd().Equals(traitTraite.UniteProd))
                                    {
                                        if (traitement.Valide == 1)
                                            plus_moins = "-";
                                        else
                                            plus_moins = "+";
                                    }

                                List<Traitement> lesTrait = dao.getTraitementsLieParLot(traitement);
                                int nbTraites = 0;


                                foreach (Traitement t in lesTrait)
                                {
                                    //On récupère les liste des animaux existant si elle n'est pas encore créée
                                    if (Gestionnaire.animauxEnCours.Count == 0)
                                    {
                                        AnimalDAO dao_animal = new AnimalDAO();
                                        List<Animal> la = dao_animal.getAnimauxBySiteAndDate(t.Evenement.getSiteCrea(), t.Date);
                                    }
                                    //On ne prend en compte que les individus présents (controle sur les id bd)
                                    if (Gestionnaire.getAnimalByBdEtId(t.Evenement.AnimalBD, t.Evenement.AnimalID) != null)
                                    {
                                        // Only treatments of present animals are updated and
                                        // counted, and nbTraites drives the stock change below.
                                        t.copieInfo(this.traitement);
                                        dao.saveSansMajStock(t, true);
                                        nbTraites++;

                                        //maj du libelle de l'Evt
                                        miseAJourLibelle(t.Evenement);
                                    }
                                }
                                //maj du stock du produit                    
                                float diffQuantite = traitement.Quantite * nbTraites;
                                // Example: 3 updated treatments of 2 units each move 6 units of
                                // stock.
                                ProduitDAO pDao = new ProduitDAO();
                                if (plus_moins.Equals("-"))
                                {
                                    traitTraite.Quantite = traitTraite.Quantite - diffQuantite;
                                    if (traitTraite.Quantite <= 0)
                                    {
                                        traitTraite.Quantite = 0;
                                        traitTraite.CodeSortie = "VIDE";
                                        traitTraite.DateSortie = traitement.Date;
                                    }
                                    else
                                    {
                                        if (traitement.DevenirProduit != null && traitement.DevenirProduit.Equals("JETER"))
                                        {
                                            traitTraite.CodeSortie = "JETE";
                                            traitTraite.DateSortie = traitement.Date;
                                        }
                                    }
                                    if (!traitTraite.DateOuverture.HasValue)
                                        traitTraite.DateOuverture = DateTime.Today;

                                    pDao.save(traitTraite);
                                }
                                if (plus_moins.Equals("+"))
                                {
                                    traitTraite.Quantite = traitTraite.Quantite + diffQuantite;
                                    pDao.save(traitTraite);
                                }
                            }
                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            // The lot link was refused: only this treatment is saved, and a new
                            // one gets its event set first.
                            if (traitement.Id == 0)
                                DraverexController.ObjetPere = traitement.Evenement;
                            dao.save(traitement);
                            miseAJourLibelle(traitement.Evenement);
                        }
                    }
                    else
                    {
                        // An event with no lot: the single treatment is saved and its event's
                        // label rebuilt.
                        if (traitement.Id == 0)
                            DraverexController.ObjetPere = traitement.Evenement;
                        dao.save(traitement);
                        miseAJourLibelle(traitement.Evenement);
                    }
                    // Flushes the pending saves, then commits if no call above already did, and
                    // closes. If the expired product is refused, the form stays open with the
                    // values already copied into the record.
                    dao.flushAndClear();
                    if (!tran.WasCommitted)
                    { tran.Commit(); }
                    Close();
                }
            }
            // Reached on every path except the early return after a refused critical product.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Cette méthode gère le libelle de l'Evenement qui est composé du type Evenement suivi du libelle du médicament
        /// il y a mise a jour de l'Evenement associe au Traitement
        /// </summary>
        private void miseAJourLibelle(Evenement evenement)
        {
            // The label is the event Type and, for "TRAIT" events, " -> " followed by each
            // treatment stored for that event as "name : quantity unit", joined by " + ". Example:
            // two treatments give "TRAIT -> A : 2 ml + B : 1 cp". The treatments are read back
            // from the DAO, so it must run after the treatment is saved.
            StringBuilder libelle = new StringBuilder();
            if (evenement.Type != null)
                libelle.Append(evenement.Type);
            if (evenement.Type != null && evenement.Type.Equals("TRAIT"))
            {
                //on ajoute le libelle des traitements mis dans l'Evenement ( libelle + qté + unité du produit)
                TraitementDAO tdao = new TraitementDAO();
                List<Traitement> traitements = tdao.getTraitementByEvenement(evenement);
                if (traitements != null)
                {
                    StringBuilder nomsProduits = new StringBuilder();
                    int cpt = 0;
                    foreach (Traitement t in traitements)
                    {
                        cpt++;
                        nomsProduits.Append(t.NomProduit);
                        nomsProduits.Append(" : ");
                        nomsProduits.Append(t.Quantite + " " + t.UniteProdLibelle);
                        // cpt counts from 1, so the separator follows every treatment but the
                        // last.
                        if (cpt.CompareTo(traitements.Count) < 0)
                            nomsProduits.Append(" + ");
                    }
                    libelle.Append(" -> " + nomsProduits);
                }
            }
            evenement.Libelle = libelle.ToString();
            EvenementDAO edao = new EvenementDAO();
            edao.saveSansRefresh(evenement);
        }

        /// <summary>
        /// Permet de vérifier si le produit est critique.
        /// </summary>
        /// <returns>True si le produit n'est pas critique ou si l'opérateur a choisit de continuer malgré la présence de produits critiques</returns>
        private Boolean avertissementSubsCritique()
        {
            // Asks only when Validé is ticked and the selected product has Critique "O". Returns
            // false when the dialog's reponse is false, after an error message; in all other cases
            // it returns true without asking.
            Boolean retour = true;
            if (checkBoxValideTrait.Checked)
            {
                Produit prod = (Produit)comboBoxProduit.SelectedItem;
                if (prod != null && prod.Critique != null && prod.Critique.Equals("O"))
                {
                    MessageCritiqueForm msgCritiqueForm = new MessageCritiqueForm();
                    msgCritiqueForm.StartPosition = FormStartPosition.CenterParent;

                    msgCritiqueForm.ShowDialog(this);

                    if (msgCritiqueForm.reponse == false)
                    {
                        retour = false;
                        MessageBox.Show("Le traitement sanitaire ne peut donc pas être validé", "Utilisation d'antibiotique critique", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// affiche des messages d'erreurs si les champs obligatoires n'ont pas ete remplis
        /// </summary>
        /// <returns>etat de la validation</returns>
        protected bool validation(bool init)
        {
            // init true picks the second image and false the first ("erreur.jpg") as the error
            // icon; OnEnregistrer passes false.
            Bitmap bitM;
            if (init)  //si c'est le chargement
            {
                bitM = new Bitmap(imageListForm.Images[1]);
            }
            else
            {
                bitM = new Bitmap(imageListForm.Images[0]); //erreur.jpg
            }
            errorProviderForm.Icon = Icon.FromHandle(bitM.GetHicon());

            bool result = true;
            // on efface toutes les erreurs servant pour effacer les erreurs 
            //pour le validation individuelle des champs
            errorProviderForm.Clear();
            errorProviderForm.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;

            result = validationFenetre();
            // A failed check also puts a summary mark on Enregistrer; errors from the previous try
            // were cleared just above.
            if (!result)

                errorProviderForm.SetError(buttonEnregistrer, "Au moins une erreur empêche l'enregistrement");
            return result;
        }

        /// <summary>
        /// verifie que les champs obligatoires sont bien saisis
        /// </summary>
        /// <returns>status d'erreur</returns>
        protected virtual bool validationFenetre()
        {
            // Checks every rule instead of stopping at the first, so all faulty fields are marked
            // in one pass. Rules: product name, route, unit, non-zero quantity, lot and origin
            // when Hors stock or else a selected product, operator, no future date when validated,
            // whole-number day counts.
            bool result = true;

            if (textBoxNomProduit.Text == null || textBoxNomProduit.Text.Trim() == "")
            {
                errorProviderForm.SetError(textBoxNomProduit, "Le nom du produit est obligatoire");
                result = false;
            }
            
            VoieAdm voieAdm = (VoieAdm)comboBoxVoieAdm.SelectedItem;
            if (voieAdm == null)
            {
                errorProviderForm.SetError(comboBoxVoieAdm, "La voie d'administration est obligatoire");
                result = false;
            }

            UniteProd unite = (UniteProd)comboBoxUnite.SelectedItem;
            if (unite == null)
            {
                errorProviderForm.SetError(comboBoxUnite, "Saisir obligatoirement une unité pour la quantité de produit");
                result = false;
            }

            // Same parsing as majTraitement, so a quantity that passes here parses there. "abc"
            // throws and is marked as wrong; "0" or "0,0" is marked as zero; a negative value
            // passes.
            float quantite = 0;
            try
            {
                quantite = 0;
                String separateurDecimal = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (separateurDecimal.Equals(","))
                    quantite = float.Parse(textBoxQuantite.Text.Replace(".", ","));
                if (separateurDecimal.Equals("."))
                    quantite = float.Parse(textBoxQuantite.Text.Replace(",", "."));
                if (quantite.Equals(0))
                {
                    errorProviderForm.SetError(textBoxQuantite, "La quantité ne peut pas être égale à zéro.");
                    result = false;
                }
            }
            catch
            {
                errorProviderForm.SetError(textBoxQuantite, "La saisie de la quantité n'est pas correcte");
                result = false;
            }

            if (checkBoxHstosk.Checked)
            {
                if (textBoxNumLotFabric.Text == null || textBoxNumLotFabric.Text.Trim() == "")
                {
                    errorProviderForm.SetError(textBoxNumLotFabric, "Produit Hors stock : Le numéro de lot de fabrication est obligatoire");
                    result = false;
                }
                if (textBoxOrigine.Text == null || textBoxOrigine.Text.Trim() == "")
                {
                    errorProviderForm.SetError(textBoxOrigine, "Produit Hors stock : L'origine est obligatoire");
                    result = false;
                }
            }
            else
            {
                Produit produit = (Produit)comboBoxProduit.SelectedItem;
                if (produit == null)
                {
                    errorProviderForm.SetError(comboBoxProduit, "La sélection d'un produit est obligatoire");
                    result = false;
                }
            }
                // The operator must be selected and must not display as blank.
                Utilisateur ope = (Utilisateur)comboBoxOperateur.SelectedItem;
            if (ope == null || ope.ToString().Trim().Equals(""))
            {
                errorProviderForm.SetError(comboBoxOperateur, "La saisie de l'opérateur est obligatoire");
                result = false;
            }

            DateTime date;
            // A validated treatment cannot be dated after now; a date of tomorrow with Validé
            // ticked is rejected.
            if (checkBoxValideTrait.Checked)
            {
                date = dateTimePickerDateTrait.Value;
                // comparaison de la date de saisie avec la date du jour
                if (date > DateTime.Now)
                {
                    errorProviderForm.SetError(checkBoxValideTrait, "Impossible de valider le traitement : sa date n'est pas dépassée.");
                    result = false;
                }
            }

            // Day counts are checked only when the day radio is chosen. An empty box fails
            // int.Parse, so a day count is then required.
            if (radioButtonJourViande.Checked)
            {
                try
                {
                    int jour = int.Parse(textBoxViande.Text);
                }
                catch
                {
                    errorProviderForm.SetError(textBoxViande, "La saisie du délais viande n'est pas correcte");
                    result = false;
                }
            }
            if (radioButtonJourLait.Checked)
            {
                try
                {
                    int jour = int.Parse(textBoxLait.Text);
                }
                catch
                {
                    errorProviderForm.SetError(textBoxLait, "La saisie du délais n'est pas correcte");
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Reloads when the list holds at most 2 items, although alimenteComboProduit rebinds only
        /// at 1 or fewer. Then the record's stored product is selected again when it has one.
        /// </summary>
        private void comboBoxProduit_Click(object sender, EventArgs e)
        {
            if (comboBoxProduit.Items.Count <= 2)
            {
                alimenteComboProduit();
            }

            if (traitement.Produit != null)
            {
                comboBoxProduit.SelectedItem = traitement.Produit;
            }
        }

        private void comboBoxProduit_TextChanged(object sender, EventArgs e)
        {
            // Runs on typing and on selection changes made in code. Only a selected product fills
            // the fields; text matching no product leaves them alone.
            Produit produit = (Produit)comboBoxProduit.SelectedItem;
            if (produit != null)
            {
                initInfosProduit(produit);
            }
        }

        private void initInfosProduit(Produit produit)
        {
            // Unticking Hors stock fires its handler, which re-enables the product combo; the
            // name, lot and origin boxes are then locked again at the end.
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
                if (produit.CodeLait.Equals(Produit.INTERDIT))
                    radioButtonInterditLait.Checked = true;
                if (produit.CodeLait.Equals(Produit.NON_CONCERNE))
                    radioButtonNonConcerneLait.Checked = true;
            }

            if (produit.CodeViande == null || produit.CodeViande.Trim().Equals(""))
            {
                radioButtonJourViande.Checked = true;
                textBoxViande.Enabled = true;
            }
            else
            {
                textBoxViande.Enabled = false;
                if (produit.CodeViande.Equals(Produit.INTERDIT))
                    radioButtonInterditViande.Checked = true;
                if (produit.CodeViande.Equals(Produit.NON_CONCERNE))
                    radioButtonNonConcerneViande.Checked = true;
            }

            // The origin box is not filled from the product, so it keeps its previous text.
            comboBoxVoieAdm.SelectedItem = produit.VoieAdm;
            comboBoxUnite.SelectedItem = produit.UniteProd;

            textBoxNomProduit.Enabled = false;
            textBoxNumLotFabric.Enabled = false;
            textBoxOrigine.Enabled = false;
        }

        private void alimenteComboProduit()
        {
            // Binds only when the combo holds at most one item. The product list is fetched once
            // per form for siteEnCours and reused, and DataSource is cleared first so the
            // rebinding takes effect.
            if (comboBoxProduit.Items.Count <= 1)
            {
                comboBoxProduit.DataSource = null;

                if (produits == null)
                {
                    ProduitDAO dao = new ProduitDAO();
                    produits = dao.getProduitsBySite(siteEnCours);
                }
                comboBoxProduit.DataSource = produits;
                comboBoxProduit.DisplayMember = "LibelleCombo";
            }
        }

        private void alimenteComboUnite()
        {
            // Filled only when the combo holds at most one item, and cleared first so a second
            // call does not duplicate units.
            if (comboBoxUnite.Items.Count <= 1)
            {
                comboBoxUnite.Items.Clear();
                UniteProdDAO dao = new UniteProdDAO();
                List<UniteProd> unites = dao.getUnitesProd();
                foreach (UniteProd c in unites)
                {
                    comboBoxUnite.Items.Add(c);
                }
            }
        }
        
        private void alimenteComboVoieAdm()
        {
            if (comboBoxVoieAdm.Items.Count <= 1)
            {
                comboBoxVoieAdm.Items.Clear();
                VoieAdmDAO dao = new VoieAdmDAO();
                List<VoieAdm> voiesAdm = dao.getVoiesAdm();
                foreach (VoieAdm v in voiesAdm)
                {
                    comboBoxVoieAdm.Items.Add(v);
                }
            }
        }

        private void alimenteComboMoment()
        {

            // Appends without clearing, so it must run only once per form.
            List<EventMoment> moments = EventMomentDAO.getListe();
            foreach (EventMoment m in moments)
                comboBoxMoment.Items.Add(m);

        }

        private void alimenteComboLocTrait()
        {

            if (comboBoxLocTrait.Items.Count <= 1)
            {
                comboBoxLocTrait.Items.Clear();

                // The blank first entry with Id 0 lets the user choose no location; majTraitement
                // turns it into null.
                LocTrait loc = new LocTrait();
                loc.Id = 0;
                loc.Libelle = "";
                comboBoxLocTrait.Items.Add(loc);

                LocTraitDAO dao = new LocTraitDAO();
                List<LocTrait> liste = dao.getLocTraits();
                foreach (LocTrait l in liste)
                    comboBoxLocTrait.Items.Add(l);
            }
        }

        private void alimenteComboOperateur()
        {
            if (comboBoxOperateur.Items.Count <= 1)
            {
                comboBoxOperateur.Items.Clear();
                UtilisateurDAO dao = new UtilisateurDAO();
                // Only the operators of siteEnCours are listed.
                List<Utilisateur> lstOperateur = dao.getOperateursBySite(siteEnCours);
                foreach (Utilisateur c in lstOperateur)
                    comboBoxOperateur.Items.Add(c);
            }
        }

        private void btnRapatrierProduit_Click(object sender, EventArgs e)
        {
            // Opens the pharmacy window modally. After it closes, a Produit left in
            // GestionnaireCopie.ObjetACopier fills the fields, is appended to produits, and is
            // selected after rebinding the combo.
            PharmacieTvlv f = new PharmacieTvlv();
            f.Text = "Pharmacie"; // Envoi du nom de la page
            f.Name = "PHARMACIETVLV_Rappatriement";
            f.load();
            f.ShowDialog();

            if (GestionnaireCopie.ObjetACopier != null)
            {
                try
                {
                    // If the object is not a Produit the cast throws before anything changes, and
                    // the empty catch leaves the form as it was.
                    Produit prod = (Produit)GestionnaireCopie.ObjetACopier;

                    initInfosProduit(prod);
                    // The day counts copied by initInfosProduit are blanked again, so they must be
                    // typed when the day radio is chosen.
                    textBoxViande.Text = "";
                    textBoxLait.Text = "";

                    produits.Add(prod);
                    comboBoxProduit.DataSource = null;
                    comboBoxProduit.DataSource = produits;
                    comboBoxProduit.DisplayMember = "LibelleCombo";
                    comboBoxProduit.SelectedItem = prod;

                }
                catch { }
            }
        }

        private void checkBoxHstosk_CheckedChanged(object sender, EventArgs e)
        {
            // Ticked: the product selection is cleared and its combo disabled, while name, lot and
            // origin open for free entry. Unticked: the reverse.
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

        private void comboBoxUnite_Click(object sender, EventArgs e)
        {
            // Same reload pattern as the product combo; then the record's unit is selected again
            // when it has one.
            if (comboBoxUnite.Items.Count <= 2)
            {
                alimenteComboUnite();
            }

            if (traitement.getUniteProd() != null)
            {
                comboBoxUnite.SelectedItem = traitement.getUniteProd();
            }
        }

        private void comboBoxVoieAdm_Click(object sender, EventArgs e)
        {
            // Same reload pattern; then the record's route is selected again when it has one.
            if (comboBoxVoieAdm.Items.Count <= 2)
            {
                alimenteComboVoieAdm();
            }

            if (traitement.getVoieAdm() != null)
            {
                comboBoxVoieAdm.SelectedItem = traitement.getVoieAdm();
            }
        }

        private void dateTimePickerHeure_Enter(object sender, EventArgs e)
        {
            // Entering a blank picker (year 1753 marker) sets it to now and restores the visible
            // format, so the user edits a real time.
            if (dateTimePickerHeure.Value.Year == 1753)
            {
                dateTimePickerHeure.Value = DateTime.Now;
                dateTimePickerHeure.CustomFormat = Constantes.FORMAT_HEURE;
            }
        }

        private void effaceHeure()
        {
            // A single-space custom format shows an empty box; the year 1753 is the marker tested
            // by majTraitement and the Enter handler.
            dateTimePickerHeure.Value = new DateTime(1753, 1, 1);
            dateTimePickerHeure.CustomFormat = " ";
        }

        private void btnErase_Click(object sender, EventArgs e)
        {
            effaceHeure();
        }

        private void comboBoxProduit_KeyPress(object sender, KeyPressEventArgs e)
        {
            IEnumerable<sime.sanitaire.business.Produit> produitList = new List<Produit>();

            // Each key press filters the full product list again by that one key: products whose
            // Nom starts with the letter, case-insensitive. Example: pressing "a" keeps every name
            // starting with A or a.
            produitList = produits.ToArray().Where(p => p.Nom.ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant()));
            comboBoxProduit.DataSource = null;
            comboBoxProduit.DataSource = produitList.ToList();
            comboBoxProduit.DisplayMember = "LibelleCombo";
        }

        private void radioButtonJourViande_CheckedChanged(object sender, EventArgs e)
        {
            // The meat day count can be typed only while its day radio is checked.
            textBoxViande.Enabled = radioButtonJourViande.Checked;
        }

        private void radioButtonJourLait_CheckedChanged(object sender, EventArgs e)
        {
            // The milk (or egg) day count can be typed only while its day radio is checked.
            textBoxLait.Enabled = radioButtonJourLait.Checked;
        }

        private void metroTextButtonSupprimer_Click(object sender, EventArgs e)
        {
            // Deletes this one treatment through supprTraitements, then closes, with no validation
            // or confirmation. The button starts hidden and is public, so the caller decides when
            // to show it.
            TraitementDAO dao = new TraitementDAO();
            Cursor.Current = Cursors.WaitCursor;
            List<Traitement> ts = new List<Traitement>();
            ts.Add(traitement);
            dao.supprTraitements(ts);
            Cursor.Current = Cursors.Default;

            this.Close();

        }
    }
}

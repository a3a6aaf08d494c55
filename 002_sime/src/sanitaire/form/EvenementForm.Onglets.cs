/*
 * Builds the event form's treatment and history grids, fills its lookup lists from the data-access
 * classes, and shows or hides the treatment tab to match the chosen event type. It also checks the
 * event, treatment and mammitis input, and manages the list of treatments bound to the treatment
 * grid. These methods share the form's state: the edited event, the `traits` list, the treatment
 * loaded in the detail panel (`traitDetail`), and the flags `modifDonneesTrait` and
 * `miseAJourTrait`. `load` calls `validation(true)` once the form is filled, and the save button
 * calls `validation(false)` before anything is written.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Forms;
using MetroFramework.Controls;

using Spring.Context;
using Spring.Context.Support;

using sime.commun.business;
using sime.commun.helper;
using sime.commun.form;
using sime.commun.dao;
using sime.sanitaire.business;
using NHibernate;
using NHibernate.Cfg;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    public partial class EvenementForm : MetroForm
    {
        private void initialiseTableauTraitements()
        {
            // Only the columns added below appear; each one binds by DataPropertyName to a
            // Traitement property. The grid is read-only, so edits go through the detail panel and
            // the line under it.
            dgvTraitements.AutoGenerateColumns = false;

            CalendarColumn colDate = new CalendarColumn();
            colDate.Name = "Date";
            colDate.DataPropertyName = "Date";
            colDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colDate.ReadOnly = true;

            DataGridViewTextBoxColumn colProduit = new DataGridViewTextBoxColumn();
            colProduit.Name = "Produit";
            colProduit.DataPropertyName = "NomProduit";
            colProduit.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colProduit.ReadOnly = true;

            DataGridViewTextBoxColumn colQuantite = new DataGridViewTextBoxColumn();
            colQuantite.Name = "Quantité";
            colQuantite.DataPropertyName = "Quantite";
            colQuantite.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colQuantite.ReadOnly = true;

            DataGridViewTextBoxColumn colUnite = new DataGridViewTextBoxColumn();
            colUnite.Name = "Unité";
            colUnite.DataPropertyName = "UniteProdLibelle";
            colUnite.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colUnite.ReadOnly = true;

            DataGridViewTextBoxColumn colVoie = new DataGridViewTextBoxColumn();
            colVoie.Name = "Voie d'administration";
            colVoie.DataPropertyName = "VoieAdmLibelle";
            colVoie.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colVoie.ReadOnly = true;

            DataGridViewTextBoxColumn colLoc = new DataGridViewTextBoxColumn();
            colLoc.Name = "Localisation";
            colLoc.DataPropertyName = "LocTraitLibelle";
            colLoc.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colLoc.ReadOnly = true;

            DataGridViewTextBoxColumn colOperateur = new DataGridViewTextBoxColumn();
            colOperateur.Name = "Opérateur";
            colOperateur.DataPropertyName = "OperateurLibelle";
            colOperateur.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colOperateur.ReadOnly = true;

            DataGridViewCheckBoxColumn colValide = new DataGridViewCheckBoxColumn();
            // The check column binds to an integer: 1 shows checked and 0 unchecked, and it is
            // drawn with the CelluleCoche cell template.
            colValide.CellTemplate = new CelluleCoche();
            colValide.Name = "Validé";
            colValide.DataPropertyName = "Valide";
            colValide.TrueValue = 1;
            colValide.FalseValue = 0;
            colValide.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colValide.ReadOnly = true;

            // The order of these Add calls sets the left-to-right column order in the grid.
            dgvTraitements.Columns.Add(colDate);
            dgvTraitements.Columns.Add(colProduit);
            dgvTraitements.Columns.Add(colQuantite);
            dgvTraitements.Columns.Add(colUnite);
            dgvTraitements.Columns.Add(colVoie);
            dgvTraitements.Columns.Add(colLoc);
            dgvTraitements.Columns.Add(colOperateur);
            dgvTraitements.Columns.Add(colValide);
        }

        /// <summary>
        /// The form calls this only when the event already has at least one history entry; it binds
        /// the list before adding the columns.
        /// </summary>
        private void initialiseOngletHistorique(List<HistoEvent> histos)
        {
            dgvHistoEvent.AutoGenerateColumns = false;
            dgvHistoEvent.DataSource = histos;

            CalendarColumn colDate = new CalendarColumn();
            colDate.Name = "Date";
            colDate.DataPropertyName = "Date";
            colDate.Width = 70;
            colDate.ReadOnly = true;

            DataGridViewTextBoxColumn colUser = new DataGridViewTextBoxColumn();
            colUser.Name = "Utilisateur";
            colUser.DataPropertyName = "UtilisateurString";
            colUser.MinimumWidth = 160;
            colUser.ReadOnly = true;

            DataGridViewTextBoxColumn colStatut = new DataGridViewTextBoxColumn();
            colStatut.Name = "Staut";
            colStatut.DataPropertyName = "Statut";
            colStatut.Width = 90;
            colStatut.ReadOnly = true;

            DataGridViewTextBoxColumn colRaison = new DataGridViewTextBoxColumn();
            colRaison.Name = "Raison";
            colRaison.DataPropertyName = "Raison";
            colRaison.Width = 450;
            colRaison.ReadOnly = true;
            // The reason column is wide and wraps, so long reasons show in full on several lines.
            colRaison.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            dgvHistoEvent.Columns.Add(colDate);
            dgvHistoEvent.Columns.Add(colUser);
            dgvHistoEvent.Columns.Add(colStatut);
            dgvHistoEvent.Columns.Add(colRaison);
            
        }

        #region Onglet Evenement
        /// <summary>
        /// This does not clear the combo first; the click handler clears it before calling, and
        /// load calls it once on an empty combo.
        /// </summary>
        private void alimenteComboFamille()
        {
            FamilleEventDAO famdao = new FamilleEventDAO();
            List<FamilleEvent> lists = famdao.getFamilleEventByCodeEspece(codeEspece);
            foreach (FamilleEvent fam in lists)
                comboBoxFamilleEvent.Items.Add(fam);
        }
        /// <summary>
        /// It appends to the event combo without clearing it; callers clear it first. A null result
        /// from the DAO leaves the combo unchanged.
        /// </summary>
        private void alimenteComboEventRef(FamilleEvent famille)
        {
            EventRefDAO refdao = new EventRefDAO();
            List<EventRef> refs = refdao.getEventRefByFamilleEvent(famille);
            if (refs != null)
            {
                foreach (EventRef eventref in refs)
                    comboBoxEvent.Items.Add(eventref);
            }
        }
        private void alimenteComboType()
        {
            List<EventType> types = EventTypeDAO.getListe();
            foreach (EventType type in types)
                comboBoxType.Items.Add(type);
        }

        private void alimenteComboMoment()
        {
            // The list is filled only when empty, so repeated calls never add duplicate moments.
            if (comboBoxMoment.Items.Count < 1)
            {
                List<EventMoment> moment = EventMomentDAO.getListe();
                foreach (EventMoment type in moment)
                    comboBoxMoment.Items.Add(type);
            }
        }

        private void alimenteComboLocTrait()
        {
            // With at most one item (only the blank entry), the combo is rebuilt; otherwise the
            // loaded list is kept.
            if (comboBoxLocTrait.Items.Count <= 1) {
                comboBoxLocTrait.Items.Clear();
                // The first entry is a blank LocTrait with Id 0, so the user can leave the
                // localisation empty.
                LocTrait locTrait = new LocTrait();
                locTrait.Id=0;
                locTrait.Libelle="";
                comboBoxLocTrait.Items.Add(locTrait);
                LocTraitDAO daoLocTrait = new LocTraitDAO();
                List<LocTrait> locTraits = daoLocTrait.getLocTraits();
                foreach (LocTrait lt in locTraits)
                    comboBoxLocTrait.Items.Add(lt);
            }
        }

        //permet de mettre à jour la liste des Types d'évènements
        //lorsqu'un nouvel événement est ajouté à partir du formulaire de saisie
        private void OnClickComboType(object sender, EventArgs e)
        {
            // A combo with more than two items counts as already loaded; it is reloaded only below
            // that count. The stored type is then reselected so the reload does not lose the
            // selection.
            if (comboBoxType.Items.Count <= 2)
            {
                comboBoxType.Items.Clear();
                alimenteComboType();
            }
            if (evenement.Type != null)
                comboBoxType.SelectedItem = EventTypeDAO.getEventTypeByCode(evenement.Type);
        }

        private void OnClickComboMoment(object sender, EventArgs e) {
            // This follows the same reload threshold as the type combo, and then reselects the
            // moment held by the treatment in the detail panel.
            if (comboBoxMoment.Items.Count <= 2)
            {
                comboBoxMoment.Items.Clear();
                alimenteComboMoment();
            }
            if (traitDetail.Moment != null)
                comboBoxMoment.SelectedItem = EventMomentDAO.getEventMomentByCode(traitDetail.Moment);

        }

        private Boolean validationOngletEvenement()
        {
            Boolean result = true;
            // The error provider is cleared only here, and validation calls this method first.
            // Errors set later by the treatment and mammitis checks therefore build on a clean
            // state.
            errorProviderForm.Clear();
            FamilleEvent family=(FamilleEvent) comboBoxFamilleEvent.SelectedItem;
            if (family == null)
            {
                errorProviderForm.SetError(comboBoxFamilleEvent, "La famille d'évènement est obligatoire");
                result = false;
            }
            EventRef refe = (EventRef) comboBoxEvent.SelectedItem;
            if (refe == null) {
                errorProviderForm.SetError(comboBoxEvent, "L'évènement est obligatoire");
                result = false;
            }

            EventType type=(EventType)comboBoxType.SelectedItem;
            if (type == null){
                errorProviderForm.SetError(comboBoxType, "Le type d'évènement est obligatoire");
                result = false;
            }

            // A validated event must have a start date-time that is not in the future. An event
            // dated later than now cannot be checked as valid.
            if (checkBoxValide.Checked)
            {
                DateTime dateDebutEvent = dateEvenement.Value;
                if (dateDebutEvent > DateTime.Now)
                {
                    errorProviderForm.SetError(checkBoxValide, "Impossible de valider l'évènement : la date de début n'est pas dépassée");
                    result = false;
                }
            }

            //date de l'évenement
            DateTime dateDebut = dateEvenement.Value;
            DateTime dateFinEvent = dateFin.Value;

            // A CustomFormat of a single space marks a blank end date, which is how the form loads
            // an event with no end date. In that case the end date is not compared with the start
            // date.
            if (dateFin.CustomFormat != " ") {
                if (dateFinEvent.CompareTo(dateDebut) < 0) {
                    errorProviderForm.SetError(dateFin, "La date de fin ne peut pas être inférieure à la date de début");
                    result = false;
                }
            }

            if (metroTextBoxTemperature.Text.Trim() != "") {
                try {
                    float temp = 0;
                    // Both '.' and ',' are accepted. The input is rewritten to the current
                    // culture's decimal separator before parsing, so "38.5" and "38,5" both give
                    // 38.5.
                    string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    if (sep.Equals(","))
                        temp = float.Parse(metroTextBoxTemperature.Text.Replace(".", ","));
                    if (sep.Equals("."))
                        temp = float.Parse(metroTextBoxTemperature.Text.Replace(",", "."));
                    // The temperature must be strictly between 0 and 50. For example, 38.5 passes,
                    // while 0, 50 and a culture with any other separator (which leaves temp at 0)
                    // are flagged.
                    if (temp.CompareTo(0) <= 0 || temp.CompareTo(50) >= 0) {
                        errorProviderForm.SetError(metroTextBoxTemperature, "La saisie de la température n'est pas correcte");
                        result = false;
                    }
                }
                catch
                {
                    errorProviderForm.SetError(metroTextBoxTemperature, "La saisie de la température n'est pas correcte");
                    result = false;
                }
            }

            return result;
        }

        #endregion

        #region Onglet traitement

        private Boolean validationOngletTraitement()
        {
            Boolean result = true;

            // The flag is set when the detail panel holds edits that were not yet pushed into the
            // grid with btnMaj. Saving is blocked until they are.
            if (modifDonneesTrait)
            {
                errorProviderForm.SetError(btnMaj, "Les modifications n'ont pas été reportées dans le tableau");
                result = false;
            }
            // Both checks run even after an earlier failure, so every faulty field gets its error
            // mark in the same pass.
            Boolean resultDetail = validationDetail();
            Boolean resultTableau = validationTableau();

            if (!result || resultDetail==false || !resultTableau)
                return false;

            return true;
        }

        private Boolean validationDetail()
        {
            Boolean result = true;

            
            // The product name is mandatory even for a product taken from a pharmacy, because
            // validationTableau also rejects grid lines with a blank name.
            if (textBoxNomProduit.Text == null || textBoxNomProduit.Text.Trim()=="")
            {
                errorProviderForm.SetError(textBoxNomProduit, "Le nom du produit est obligatoire");
                result = false;
            }

            VoieAdm voie = (VoieAdm)comboBoxVoieAdm.SelectedItem;
            if (voie == null){
                errorProviderForm.SetError(comboBoxVoieAdm, "La voie d'administration est obligatoire");
                result = false;
            }

            UniteProd unite = (UniteProd)comboBoxUnite.SelectedItem;
            if (unite == null){
                errorProviderForm.SetError(comboBoxUnite, "Saisir obligatoirement une unité pour la quantité de produit");
                result = false;
            }

            try
            {
                float qte = 0;
                // The quantity is parsed like the temperature, accepting either separator. Unlike
                // the temperature, a negative value is not flagged; only exactly zero is.
                string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (sep.Equals(","))
                    qte = float.Parse(textBoxQuantite.Text.Replace(".", ","));
                if (sep.Equals("."))
                    qte = float.Parse(textBoxQuantite.Text.Replace(",", "."));

                if (qte.Equals(0f))
                {
                    errorProviderForm.SetError(textBoxQuantite, "La quantité ne peut pas être égale à zéro.");
                    result = false;
                }
                //récupére le produit
                Produit produitPharma = (Produit)comboBoxProduit.SelectedItem;
                if (produitPharma!=null)
                {
                    // The stock check only warns, through a second provider, and does not change
                    // the result. It is cleared here so a previous warning disappears once the
                    // quantity fits.
                    avertissementProvider.Clear();
                    float qtePharma = (produitPharma.Quantite != null) ? (float)produitPharma.Quantite : 0;
                    float qteDemandee = 0;
                    if (radioButtonTotale.Checked) { qteDemandee = qte; }
                    else
                    {
                        // In per-animal mode the dose is multiplied by the number of animals
                        // concerned. For example, 2 units for 5 animals requests 10; with 8 in
                        // stock, the warning shows. With no animal list, one animal is assumed.
                        int nbreAnimaux = 1;
                        if (animauxConcernes != null) { nbreAnimaux = animauxConcernes.Count; }

                        qteDemandee = qte * nbreAnimaux;
                    }

                    if (qteDemandee > qtePharma)
                    {
                        avertissementProvider.SetError(textBoxQuantite, "La quantité restante en pharmacie (" + qtePharma + " " + produitPharma.UniteProdLibelle + ") est inférieure à la quantité demandée.");
                    }
                }


            }
            catch
            {
                errorProviderForm.SetError(textBoxQuantite, "La saisie de la quantité n'est pas correcte");
                result = false;
            }

            // An out-of-stock product needs a manufacturing batch number and an origin instead of
            // a pharmacy product. Otherwise a product must be picked in the combo.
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

            Utilisateur operateur = (Utilisateur)comboBoxOperateur.SelectedItem;
            // An operator whose text is blank counts as missing. This includes the empty
            // Utilisateur placeholder that nouvelleLigneTrait puts on a new line.
            if(operateur==null || operateur.ToString().Trim().Equals(""))
            {
                errorProviderForm.SetError(comboBoxOperateur, "La saisie de l'opérateur est obligatoire");
                result = false;
            }

            if (radioButtonJourViande.Checked)
            {
                try
                {
                    // The parsed value is discarded; the parse only checks that the withdrawal
                    // period in days is a whole number. The same applies to the milk period below.
                    int delaisViande = int.Parse(textBoxViande.Text);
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
                    int delaisLait = int.Parse(textBoxLait.Text);
                }
                catch
                {
                    errorProviderForm.SetError(textBoxLait, "La saisie du délais n'est pas correcte");
                    result = false;
                }
            }
            // A treatment event with an empty treatment grid cannot be saved; the error is shown
            // on the add button.
            if (dgvTraitements.RowCount == 0)
            {
                errorProviderForm.SetError(btnAjouter, "Le tableau est vide");
                result = false;
            }

            DateTime dateTraitemnt = dateTimePickerDateTrait.Value;
            // A treatment cannot be dated before the animal's birth date. This is checked only
            // when the event carries an animal.
            if (evenement.Animal != null)
            {
                DateTime dateNaissance = evenement.Animal.DateNaissance;
                if (dateTraitemnt < dateNaissance)
                {
                    errorProviderForm.SetError(dateTimePickerDateTrait, "La date de traitement ne peut pas être inférieure à la date de naissance de l'animal");
                    result = false;
                }
            }
            return result;
        }

        private Boolean validationTableau()
        {
            Boolean result = true;
            Boolean vide = false;
            if (traits != null)
            {
                // The loop scans every line, and a single line with a blank product name is enough
                // to raise the error.
                foreach (Traitement t in traits)
                {
                    if (t.NomProduit == null || t.NomProduit.Trim()=="")
                        vide = true;
                }
                if (vide)
                {
                    errorProviderForm.SetError(btnAjouter, "Une ligne est vide");
                    result = false;
                }
            }
            return result;
        }
        #endregion

        private Boolean validation(Boolean init){
            // The init value also chooses the error icon: true at load, false when saving.
            changeIconValidation(init);

            Boolean result1 = validationOngletEvenement();
             
            Boolean result2 = true;
            // As a side effect, this writes the selected type code into the event. The treatment
            // tab is validated for type TRAIT, and also when no type is selected.
            EventType type=(EventType)comboBoxType.SelectedItem;
            if (type != null)
            {
                evenement.Type = type.Code;

                if (evenement.Type.Equals("TRAIT"))
                    result2 = validationOngletTraitement();
            }
            else
                result2 = validationOngletTraitement();

            Boolean result3 = true;
            // At load the mammitis fields are always checked. On save they are checked only when
            // the selected reference event is a mammitis.
            if (init)
                result3 = validationMammite();
            else
            {
                EventRef refe = (EventRef)comboBoxEvent.SelectedItem;
                if (refe != null && refe.isMammite())
                    result3 = validationMammite();
            }

            Boolean result = (result1 && result2 && result3);
            // Any failure also puts a summary error on the save button, so the user sees why the
            // save is refused.
            if(!result)
                errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");
                
            return result;
        }
        private void changeIconValidation(Boolean init)
        {
            Bitmap bitmap;
            if (init)
            {
                // Image 1 of the form's image list is used for the load-time check and image 0 for
                // the save-time check. The provider icon is made from that bitmap's icon handle.
                bitmap = new Bitmap(imageListForm.Images[1]);
            }
            else {
                bitmap = new Bitmap(imageListForm.Images[0]);
            }
            errorProviderForm.Icon = Icon.FromHandle(bitmap.GetHicon());
            errorProviderForm.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
        }

        private void comboBoxType_TextChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // Focused tells a user edit apart from a selection made in code, such as the one
            // initialiseComposants makes. Only a user edit opens a new treatment line when the
            // type becomes TRAIT.
            if(comboBox!=null)
                modifOnglets(comboBox.Focused);

            miseAJourLibelle();
        }

        //permet d'ajouter un onglet traitement si le type est traitement
        private void modifOnglets(Boolean focused)
        {
            // With no selected type, the tabs are left as they are.
            EventType type = (EventType)comboBoxType.SelectedItem;
            if (type == null)
                return;
            // The selected code is stored on the event here, even when the rest of the form is not
            // saved.
            evenement.Type = type.Code;
            if (evenement.Type.Equals("TRAIT"))
            {
                // Choosing TRAIT shows the treatment tab and loads its combos. Each of the other
                // listed codes hides the tab, and an unlisted code leaves the tabs as they are.
                tabControl1.TabPages.Add(tabPageTrait);
                initialiseOngletTraitement();
                if (focused) nouvelleLigneTrait();
            }

            if (evenement.Type.Equals("PRELEV"))
                tabControl1.TabPages.Remove(tabPageTrait);

            if (evenement.Type.Equals("OBS"))
                tabControl1.TabPages.Remove(tabPageTrait);

            if (evenement.Type.Equals("AUTOPS"))
                tabControl1.TabPages.Remove(tabPageTrait);

            if (evenement.Type.Equals("VISITE"))
                tabControl1.TabPages.Remove(tabPageTrait);
            
            if (evenement.Type.Equals("TR_SP"))
                tabControl1.TabPages.Remove(tabPageTrait);
        }

        //permet de reporter la température de l'évènement dans le traitement
        private void tabControler_Slecting(object sender, TabControlCancelEventArgs e) {
            // Tab index 1 is the second tab in the control. The temperature is copied only for a
            // new event (Id 0), so an edited event keeps its stored treatment temperature.
            if (e.TabPageIndex == 1 && evenement.Id==0) {
                textBoxTemperature.Text=metroTextBoxTemperature.Text;
            }
        }

        /// <summary>
        /// Only the fields shared across a lot are copied here; callers set date, end date, hour,
        /// moment and per-animal data themselves. The Histo reference is assigned, not rebuilt.
        /// </summary>
        private void copieInfo(Evenement evenementCopie, Evenement evenementRef) {
            evenementCopie.EventRef = evenementRef.getEventRef();
            evenementCopie.Valide = evenementRef.Valide;
            evenementCopie.Type = evenementRef.Type;
            evenementCopie.Temperature = evenementRef.Temperature;
            evenementCopie.Libelle = evenementRef.Libelle;
            evenementCopie.Commentaire = evenementRef.Commentaire;
            evenementCopie.SiteCrea = evenementRef.getSiteCrea();
            evenementCopie.DelaisViande = evenementRef.DelaisViande;
            evenementCopie.DelaisLait = evenementRef.DelaisLait;
            evenementCopie.Histo = evenementRef.Histo;
        }

        private void UeOuvreDetail(object sender, EventArgs e) {
            // The form values are pushed into the event first, so the repetition form works on
            // current data. This step can also ask whether to validate a past-dated event.
            miseAJourEvenment();

            if (evenement.getEventRefRepet() != null) {
                EvenementDAO daoEvent = new EvenementDAO();
                eventRepetForm.EventsLie = daoEvent.getEvevementLieParRepet(evenement);
            }
            // With no linked events, the repetition form gets a one-item list holding the current
            // event.
            if (eventRepetForm.EventsLie == null) {
                eventRepetForm.EventsLie = new List<Evenement>();
                eventRepetForm.EventsLie.Add(evenement);
            }
            eventRepetForm.load();
            eventRepetForm.ShowDialog();
        }

        private void OnClickComboOperateur(object sender, EventArgs e) { 
            // alimenteComboOperateur clears the combo itself. With more than two operators loaded,
            // the list and its selection are kept.
            if(comboBoxOperateur.Items.Count<=2){
                alimenteComboOperateur();
            }
            if(evenement.getUtilisateur()!=null)
                comboBoxOperateur.SelectedItem=evenement.getUtilisateur();
        }

        private void alimenteComboOperateur(){
            comboBoxOperateur.Items.Clear();
            UtilisateurDAO dao= new UtilisateurDAO();
            // Operators are limited to users of the event's creation site.
            List<Utilisateur> operateurs =dao.getOperateursBySite(evenement.getSiteCrea());
            foreach(Utilisateur op in operateurs)
                comboBoxOperateur.Items.Add(op);
        }

        # region Traitements

        private void OnAjouterProduit(object sender, EventArgs e)
        {
            nouvelleLigneTrait();
        }

        private void nouvelleLigneTrait()
        {
            // The list is created on the first line added, which is the case for a new event,
            // since load fills it only for an existing treatment event.
            if (traits == null)
                traits = new BindingList<Traitement>();
            Traitement newTrait = new Traitement();
            newTrait.Evenement = evenement;
            // The empty Produit and Utilisateur act as placeholders until the detail panel is
            // filled. For an animal-care user, the connected user becomes the operator by default.
            newTrait.Produit = new Produit();
            newTrait.Operateur = new Utilisateur();
            if(Gestionnaire.isAnimalier())
                newTrait.Operateur=Gestionnaire.UtilisateurConnecte;
            // A new line takes the event date, one repetition and frequency "MANUE".
            newTrait.Date = evenement.Date;
            newTrait.Repetition = 1;
            newTrait.Frequence = "MANUE";

            traits.Add(newTrait);
            dgvTraitements.AutoGenerateColumns = false;
            // The list is rebound and the grid refreshed so the added item shows as a row.
            dgvTraitements.DataSource = traits;
            dgvTraitements.Refresh();

            //selectionne la dernière ligne du tableau
            dgvTraitements.Rows.OfType<DataGridViewRow>().Last().Selected = true;
            dgvTraitements.CurrentCell = dgvTraitements.Rows.OfType<DataGridViewRow>().Last().Cells.OfType<DataGridViewCell>().First();

            // The new line becomes the one shown and edited in the detail panel, so the product
            // combo and detail fields are reloaded for it.
            traitDetail = newTrait;

            alimenteComboProduit();
            initialiseDetailTraitement();
            
        }

        private void OnSupprimerTraits(object sender, EventArgs e)
        {
                // Lines already stored (Id not 0) are removed from the bound list. New lines are
                // removed through the grid row, which removes them from the bound list too.
                foreach (DataGridViewRow row in dgvTraitements.SelectedRows) {
                    Traitement traitASuppr = (Traitement)row.DataBoundItem;
                    //si le traitement existe déjà en base
                    if (traitASuppr.Id != 0)
                    {
                        traits.Remove(traitASuppr);
                        dgvTraitements.DataSource = traits;
                        dgvTraitements.Refresh();
                    }
                    else
                    {
                        dgvTraitements.Rows.Remove(row);
                    }
                }



                // After the deletion, the first remaining line is loaded into the detail panel. If
                // no line is left, the panel is cleared.
                if (dgvTraitements.RowCount > 0)
                {
                    traitDetail = (Traitement)dgvTraitements.Rows[0].DataBoundItem;
                    if (traitDetail != null)
                        initialiseDetailTraitement();
                }
                else
                {
                    effaceDetailTraitement();
                }

            // This makes the save delete and rewrite the stored treatments of the event. Any
            // detail edits not yet pushed are dropped, so they no longer block validation.
            miseAJourTrait = true;
            modifDonneesTrait = false;
        }

        private void dgvTraitements_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //si on ne clique pas sur le header
            if (e.RowIndex >= 0)
            {   
                // The detail panel always shows the clicked line's own bound Traitement, not a
                // copy.
                traitDetail = (Traitement)dgvTraitements.Rows[e.RowIndex].DataBoundItem;
                    
                if (traitDetail != null)
                    initialiseDetailTraitement();
            }
        }
        #endregion
    }
}

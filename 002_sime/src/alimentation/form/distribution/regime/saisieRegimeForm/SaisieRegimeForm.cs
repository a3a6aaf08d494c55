/*
 * Lets the user enter, for one lot and the regime period in force on the offer date, the quantity
 * offered to and refused by each animal, along with preparation details for mixed rations. A view
 * object holds the dates, the regime period, the map from each regime food to its ration and the
 * forecast offers. The form reads that view to fill the food list on the first tab and to build a
 * grid on the second tab whose columns are created at run time and located through the index sets
 * and maps held in fields. Changing the offer day either rebuilds the grid or adds and removes
 * animal rows, then redraws the forecast offers. Editing a grid cell splits the global refusal
 * across the foods that take part in refusal. On save, sessions are built from the session objects
 * stored in the grid columns, checked, and passed back to the view to be stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MetroFramework.Controls;
using MetroFramework.Forms;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.regime;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.form.distribution.offertRefus;
using sime.alimentation.form.distribution.offertRefus.colonnes;
using sime.alimentation.vues.distribution.regime;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.distribution.regime.saisieRegimeForm {

	/** <summary>Formulaire de saisie d'offerts et de refus par régime</summary> **/
	public class SaisieRegimeForm : MetroForm {

		/** <summary>Vue associée au formulaire de saisie d'offerts et de refus par régime</summary> **/
		private SaisieRegimeVue vue;

		/** <summary>Couleur du nom du régime</summary> **/
		private Color couleurLabelRegime;

		/** <summary>Indices des colonnes d'offert</summary> **/
		private ISet<int> indicesColonnesOffert;

		/** <summary>Indices des colonnes d'offert participant au refus</summary> **/
		private ISet<int> indicesColonnesOffertParticipantAuRefus;

		/** <summary>Indice de la colonne du refus global</summary> **/
		private int indiceColonneRefusGlobal;

		/** <summary>Indices des colonnes de refus</summary> **/
		private ISet<int> indicesColonnesRefus;

		/** <summary>Indice de la colonne d'offert de chaque aliment</summary> **/
		private IDictionary<AlimentPeriodeRegime, int> mapAlimentIndiceColonneOffert;

		/** <summary>Indice de la colonne de refus associée à chaque colonne d'offert</summary> **/
		private IDictionary<int, int> mapIndicesOffertRefus;

		/** <summary>Quantités des offerts prévisionnels affichés, par ligne et par colonne</summary> **/
		private IDictionary<int, IDictionary<int, decimal>> mapLigneColonneQuantiteOffertsPrevisionnels;

		#region Tab 1

		/** <summary>Couleur des offerts</summary> **/
		private Color COULEUR_OFFERT = Couleurs.COLOR_OFFICE_VERT_OLIVE_1;

		/** <summary>Couleur des offerts prévisionnels</summary> **/
		private Color COULEUR_OFFERT_PREVISIONNEL = Couleurs.COLOR_OFFICE_BLEU_2;

		/** <summary>Couleur des refus globaux</summary> **/
		private Color COULEUR_REFUS_GLOBAL = Couleurs.COLOR_OFFICE_ORANGE_3;

		/** <summary>Couleur des refus</summary> **/
		private Color COULEUR_REFUS = Couleurs.COLOR_OFFICE_ORANGE_1;

		#endregion

		/** <summary>Constructeur</summary>
		 * <param name="lot">Lot de la session d'offert</param>
		 * <param name="animauxSelectionnes">Liste des animaux sélectionnés</param>
		 */
		public SaisieRegimeForm(AbstractLotAnimaux lot, IList<Animal> animauxSelectionnes = null) {
			// Creates every control first, because all later steps write into them.
			this.InitializeComponent();
			// The view is built from the lot and the optional animal selection, and every later
			// read of dates, period or animals goes through it.
			this.vue = new SaisieRegimeVue(lot, animauxSelectionnes);
			this.communLabelNomLot.Text = lot.ToString();
			// The designer colour is saved before InitDonneesPeriodeRegime can turn the label red,
			// so it can be restored when a valid period is found again.
			this.couleurLabelRegime = this.communLabelNomRegime.ForeColor;
			// Column setup for both lists must run before InitDonneesPeriodeRegime fills them with
			// objects.
			this.InitAliments();
			this.InitIngredients();
			this.InitDonneesPeriodeRegime();
			this.InitLabelsOffertsRefus();
			// Must run after InitDonneesPeriodeRegime, because it looks up offer columns in
			// mapAlimentIndiceColonneOffert, which that call builds.
			this.AffichageOffertsPrevisionnels();
			// Passing true forces the mixed-ration panel to refresh even when the view reports
			// that no selection change happened.
			this.SelectionAlimentPeriodeRegime(true);
			// The pickers are filled before their ValueChanged handlers are attached below, so
			// this first load triggers no period reload.
			this.communDateTimePickerOffertDate.Value = this.vue.DateOffert;
			this.communDateTimePickerOffertHeure.Value = this.vue.DateOffert;
			this.communDateTimePickerRefusDate.Value = this.vue.DateRefus;
			this.communDateTimePickerRefusHeure.Value = this.vue.DateRefus;
			// Attached only now so that the setup above cannot trigger a cascade of changes
			// through the view.
			this.communDateTimePickerOffertDate.ValueChanged += this.dateTimePickerOffertDate_ValueChanged;
			this.communDateTimePickerOffertHeure.ValueChanged += this.dateTimePickerOffertHeure_ValueChanged;
			this.communDateTimePickerRefusDate.ValueChanged += this.dateTimePickerRefusDate_ValueChanged;
			this.communDateTimePickerRefusHeure.ValueChanged += this.dateTimePickerRefusHeure_ValueChanged;
		}

		/// <summary>
		/// Only the day picker for the offer can change the regime period or the set of animals, so
		/// it goes through the full ChangementDateOffert path.
		/// </summary>
		private void dateTimePickerOffertDate_ValueChanged(object sender, EventArgs e) {
			this.ChangementDateOffert();
		}

		/// <summary>
		/// Changing the offer time only updates the stored date and time, because the regime period
		/// is chosen by day.
		/// </summary>
		private void dateTimePickerOffertHeure_ValueChanged(object sender, EventArgs e) {
			this.ChangementDateHeureOffert();
		}

		/// <summary>
		/// Both refusal pickers just rebuild the combined refusal date and time in the view.
		/// </summary>
		private void dateTimePickerRefusDate_ValueChanged(object sender, EventArgs e) {
			this.ChangementDateHeureRefus();
		}

		private void dateTimePickerRefusHeure_ValueChanged(object sender, EventArgs e) {
			this.ChangementDateHeureRefus();
		}

		/// <summary>
		/// Selecting or deselecting a food row can show or hide the mixed-ration panel.
		/// </summary>
		private void olvAliments_SelectionChanged(object sender, EventArgs e) {
			this.SelectionAlimentPeriodeRegime();
		}

		/// <summary>
		/// Both radio buttons share this handler. Only the button that has just become checked
		/// acts, so a switch from one to the other runs the logic once.
		/// </summary>
		private void radioButtonRationNouvelleOuExistante_CheckedChanged(object sender, EventArgs e) {
			if(((MetroRadioButton) sender).Checked) {
				this.SelectionRationNouvelleOuExistante();
			}
		}

		/// <summary>
		/// The quantity is checked when focus leaves the box rather than on each keystroke, so
		/// partial input such as a lone separator is not rejected.
		/// </summary>
		private void textBoxQuantiteRation_Leave(object sender, EventArgs e) {
			this.ModificationQuantiteRation();
		}

		private void textBoxCommentaire_Leave(object sender, EventArgs e) {
			this.ModificationCommentaireRation();
		}

		/// <summary>
		/// Fires on any text change, including the reset to index -1 made in
		/// SelectionRationNouvelleOuExistante.
		/// </summary>
		private void comboBoxRation_TextChanged(object sender, EventArgs e) {
			this.SelectionRation();
		}

		/// <summary>
		/// Keeps typed decimals to the separator enforced by FormHelper.
		/// </summary>
		private void textBoxDecimal_KeyPress(object sender, KeyPressEventArgs e) {
			FormHelper.ForcerSeparateurDecimal(e);
		}

		private void boutonModifierIngredients_Click(object sender, EventArgs e) {
			this.ModifierIngredients();
		}

		/// <summary>
		/// Fires once a cell edit is committed, with the row and column of the grid that were just
		/// changed.
		/// </summary>
		private void tab2DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
			this.ModificationCelluleOffertsRefus(e.RowIndex, e.ColumnIndex);
		}

		/// <summary>
		/// The Save button carries DialogResult.OK, so Enregistrer resets that value when the
		/// dialog must stay open.
		/// </summary>
		private void boutonEnregistrer_Click(object sender, EventArgs e) {
			this.Enregistrer();
		}

		/// <summary>
		/// Cancel is also the form's CancelButton, so the Escape key reaches this handler too.
		/// </summary>
		private void boutonAnnuler_Click(object sender, EventArgs e) {
			this.Annuler();
		}

		/** <summary>Initialiser les données liées à la période de régime du lot à la date d'offert</summary> **/
		private void InitDonneesPeriodeRegime() {
			// Columns are cleared as well as rows, because the column layout depends on the foods
			// of the period and must be rebuilt for a new one.
			this.tab2DataGridView.Rows.Clear();
			this.tab2DataGridView.Columns.Clear();
			bool aDesErreurs = !string.IsNullOrWhiteSpace(this.vue.MessageErreur);
			// An error message from the view takes priority over a missing period. In both cases
			// the grid stays empty and the food list is cleared.
			if(aDesErreurs || this.vue.PeriodeRegime == null) {
				// Pas de régime exploitable à cette date :
				this.communLabelNomRegime.Text = aDesErreurs ? this.vue.MessageErreur : "Pas de régime à cette date d'offert.";
				this.communLabelNomRegime.ForeColor = Color.Red;
				this.tab1LabelInfosMelangeAliments.Visible = false;
				this.tab1OlvAliments.ClearObjects();
			} else {
				// The label's colour is restored here because an earlier date may have turned it
				// red.
				this.communLabelNomRegime.Text = this.vue.PeriodeRegime.LienRegimeLot.Regime.ToString();
				this.communLabelNomRegime.ForeColor = this.couleurLabelRegime;
				this.tab1LabelInfosMelangeAliments.Visible = this.vue.IsMelangesAliments;
				this.tab1OlvAliments.SetObjects(this.vue.PeriodeRegime.AlimentsPeriodeRegime);
				// The grid and every index field are rebuilt only when a usable period exists, so
				// those fields still describe the previous layout otherwise.
				this.InitAffichageOffertsRefus();
			}
		}

		/** <summary>Changer la date d'offert</summary> **/
		private void ChangementDateOffert() {
			// Only the day is kept, so the reload test below ignores changes of time.
			DateTime ancienneDateOffert = this.vue.DateOffert.Date;
			this.ChangementDateHeureOffert();
			// La date de refus est placée au lendemain de l'offert :
			this.communDateTimePickerRefusDate.Value = this.communDateTimePickerOffertDate.Value.AddDays(1);
			// A change of time alone, or picking the same day again, skips the reload and the
			// forecast refresh.
			if(ancienneDateOffert != this.vue.DateOffert.Date) {
				// A new period needs a full grid rebuild. Otherwise, if the period is kept and
				// only the animals present that day differ, the rows are adjusted in place so that
				// entered values survive.
				if(this.vue.ChangementPeriodeRegime()) {
					this.InitDonneesPeriodeRegime();
				} else if(this.vue.PeriodeRegime != null && this.vue.ChangementAnimaux()) {
					this.GererLignesAnimaux();
				}
				// Forecasts depend on the day even when neither the period nor the animals change.
				this.AffichageOffertsPrevisionnels();
			}
		}

		/** <summary>Changer la date et l'heure d'offert</summary> **/
		private void ChangementDateHeureOffert() {
			DateTime date = this.communDateTimePickerOffertDate.Value;
			DateTime heure = this.communDateTimePickerOffertHeure.Value;
			// The day comes from the first picker and the hour, minute and second from the time
			// picker; milliseconds are dropped. For example, a day picked at 14:05 combined with a
			// time of 08:30:00 gives that day at 08:30:00.
			this.vue.DateOffert = new DateTime(date.Year, date.Month, date.Day, heure.Hour, heure.Minute, heure.Second);
		}

		/** <summary>Changer la date et l'heure de refus</summary> **/
		private void ChangementDateHeureRefus() {
			DateTime date = this.communDateTimePickerRefusDate.Value;
			DateTime heure = this.communDateTimePickerRefusHeure.Value;
			this.vue.DateRefus = new DateTime(date.Year, date.Month, date.Day, heure.Hour, heure.Minute, heure.Second);
		}

		/** <summary>Initialiser les aliments associés à la période de régime du lot à la date sélectionnée</summary> **/
		private void InitAliments() {
			// On crée les colonnes :
			OLVColumn colCode = new OLVColumn {
				AspectName = AlimentPeriodeRegime.CHAMP_ALIMENT_REGIME + "." + AlimentRegime.CHAMP_ALIMENT + "." + Aliment.CHAMP_CODE,
				IsEditable = false,
				Text = "Code"
			};
			OLVColumn colNom = new OLVColumn {
				AspectName = AlimentPeriodeRegime.CHAMP_ALIMENT_REGIME + "." + AlimentRegime.CHAMP_ALIMENT + "." + Aliment.CHAMP_NOM,
				IsEditable = false,
				Text = "Nom"
			};
			// Shows whether each food takes part in refusal as a read-only check box. The same
			// flag decides which refusal columns the grid gets.
			OLVColumn colParticipeAuRefus = new OLVColumn {
				AspectName = AlimentPeriodeRegime.CHAMP_PARTICIPE_AU_REFUS,
				CheckBoxes = true,
				IsEditable = false,
				Text = "Participe au refus",
				TextAlign = HorizontalAlignment.Center
			};
			// On initialise le composant :
			FormHelper.InitObjectListView(this.tab1OlvAliments, colCode, colNom, colParticipeAuRefus);
			// ObjectListView draws check boxes in columns other than the first only when this is
			// set, and the refusal flag sits in the third column.
			this.tab1OlvAliments.UseSubItemCheckBoxes = true;
		}

		/** <summary>Sélectionner un aliment associé à la période de régime du lot</summary>
		 * <param name="init">Indique si l'initialisation est en cours</param>
		 */
		private void SelectionAlimentPeriodeRegime(bool init = false) {
			// The view reports whether the selected mixed food changed. Plain foods are handled
			// inside the view, which leaves MelangeAlimentsSelectionne null for them.
			if(this.vue.ChangementMelangeAliments((AlimentPeriodeRegime) tab1OlvAliments.SelectedObject) || init) {
				// With no mixed food selected, every ration control is reset and hidden so that no
				// data from the previous food remains on screen.
				if(this.vue.MelangeAlimentsSelectionne == null) {
					// On n'a pas sélectionné un mélange d'aliments (par ex. car on a désélectionné la ligne sélectionnée :
					this.tab1LabelMelangeAliments.Visible = false;
					this.tab1GroupBoxPreparationDate.Visible = false;
					// Unchecking both radios triggers no logic, because their handler only acts on
					// a check.
					this.tab1RadioButtonNouvelleRation.Checked = false;
					this.tab1RadioButtonRationExistante.Checked = false;
					// The combo is emptied so an old ration list cannot be selected for another
					// food.
					FormHelper.EmptyComboBox(this.tab1ComboBoxRation);
					this.tab1GroupBoxPreparationInformations.Visible = false;
					this.tab1TextBoxQuantiteRation.Clear();
					this.tab1LabelUniteMesureRation.ResetText();
					this.tab1TextBoxRationCommentaire.Clear();

				} else {
					// The ration is read from the view before the radio button is checked below,
					// and its quantity and comment fill the text boxes.
					Aliment aliment = this.vue.MelangeAlimentsSelectionne.AlimentRegime.Aliment;
					RationMelangee ration = this.vue.RationMelangeeSelectionnee;
					this.tab1LabelMelangeAliments.Visible = true;
					this.tab1LabelMelangeAliments.Text = "Mélange d'aliments : " + aliment;
					this.tab1GroupBoxPreparationDate.Visible = true;
					// Checking this radio can raise CheckedChanged and so run
					// SelectionRationNouvelleOuExistante, which tells the view a new ration is
					// being entered.
					this.tab1RadioButtonNouvelleRation.Checked = true;
					// Lists the rations already prepared for this food, with none preselected.
					this.InitComboBoxRation(this.vue.GetRationsMelangees(aliment), null);
					this.tab1GroupBoxPreparationInformations.Visible = true;
					this.tab1TextBoxQuantiteRation.Text = ration.Quantite.ToString();
					this.tab1LabelUniteMesureRation.Text = aliment.UniteMesure.ToString();
					this.tab1TextBoxRationCommentaire.Text = ration.Commentaire;
				}
				// Runs in both branches, so the ingredient list is cleared when no ration remains
				// selected.
				this.AfficherIngredientsRation();
			}
		}

		/** <summary>Sélectionner la nouvelle ration ou une ration existante</summary> **/
		private void SelectionRationNouvelleOuExistante() {
			// In new-ration mode, the fabrication date, the details box and the ingredient editing
			// are usable. In existing-ration mode, only the combo is usable.
			this.tab1DateTimePickerDateFabrication.Enabled = this.tab1RadioButtonNouvelleRation.Checked;
			this.tab1DateTimePickerHeureFabrication.Enabled = this.tab1RadioButtonNouvelleRation.Checked;
			this.tab1ComboBoxRation.Enabled = !this.tab1RadioButtonNouvelleRation.Checked;
			this.tab1GroupBoxPreparationInformations.Enabled = this.tab1RadioButtonNouvelleRation.Checked;
			if(this.tab1RadioButtonNouvelleRation.Checked) {
				this.vue.SelectionChoixNouvelleRation();
				this.AfficherIngredientsRation();
				// The combo is reset so that switching back to an existing ration starts from no
				// choice.
				this.tab1ComboBoxRation.SelectedIndex = -1;
				this.tab1DateTimePickerDateFabrication.Select();
			} else {
				// Loads whatever ration the combo currently holds into the view and the text
				// boxes.
				this.SelectionRation();
				this.tab1ComboBoxRation.Select();
			}
		}

		/** <summary>Initialiser la liste des rations déjà saisies pour un aliment</summary>
		 * <param name="rations">Rations pour lesquelles on doit initialiser la combobox</param>
		 * <param name="rationSelectionnee">Ration à sélectionner (optionnel)</param>
		 */
		private void InitComboBoxRation(IList<RationMelangee> rations, RationMelangee rationSelectionnee) {
			// The rations are shown by their DateFabrication field.
			FormHelper.InitComboBox(this.tab1ComboBoxRation, rations.ToArray(), true, rationSelectionnee, "DateFabrication", false);
			// Choosing an existing ration is only allowed when at least one ration exists for the
			// food.
			bool active = rations != null && rations.Count > 0;
			this.tab1RadioButtonRationExistante.Enabled = active;
			this.tab1ComboBoxRation.Enabled = active;
		}

		/** <summary>Sélectionner une ration</summary> **/
		private void SelectionRation() {
			// SelectedItem is null when the index is -1, and that null is passed on to the view as
			// "no existing ration".
			this.vue.SelectionRationMelangee((RationMelangee) tab1ComboBoxRation.SelectedItem);
			if(tab1ComboBoxRation.SelectedIndex == -1) {
				// On aurait sélectionné "Choix ration existante" :
				this.tab1TextBoxQuantiteRation.Clear();
				this.tab1TextBoxRationCommentaire.Clear();

			} else {
				RationMelangee ration = this.vue.RationMelangeeSelectionnee;
				this.tab1TextBoxQuantiteRation.Text = ration.Quantite.ToString();
				this.tab1TextBoxRationCommentaire.Text = ration.Commentaire;
			}
			this.AfficherIngredientsRation();
		}

		/** <summary>Modifier la quantité de la ration</summary> **/
		private void ModificationQuantiteRation() {
			// The view parses and stores the text and returns false when it is not a valid
			// quantity.
			bool quantiteValide = this.vue.ModificationQuantiteRation(this.tab1TextBoxQuantiteRation.Text);
			// On failure the box is refilled with the quantity the view still holds, so screen and
			// data match again.
			if(!quantiteValide) {
				// Message d'erreur
				AfficheurMessage.Instance.AfficherMessageErreur("Valeur incorrecte.", this);
				// On rétablit la quantité précédente dans le champ texte :
				this.tab1TextBoxQuantiteRation.Text = this.vue.RationMelangeeSelectionnee.Quantite.ToString();
			}
		}

		/** <summary>Modifier le commentaire de la ration</summary> **/
		private void ModificationCommentaireRation() {
			// Comments are stored without checks when focus leaves the box.
			this.vue.ModificationCommentaireRation(this.tab1TextBoxRationCommentaire.Text);
		}

		/** <summary>Initialiser les ingrédients dans le tableau des ingrédients</summary> **/
		private void InitIngredients() {
			// On crée les colonnes :
			OLVColumn colonneNom = new OLVColumn {
				AspectName = Ingredient<RationMelangee>.CHAMP_ALIMENT_INGREDIENT + "." + Aliment.CHAMP_NOM,
				Text = "Ingrédient"
			};
			// The percentage column uses a dedicated column type for percentage display.
			SICPAOLVColumnPourcentage colonnePourcentage = new SICPAOLVColumnPourcentage { AspectName = Ingredient<RationMelangee>.CHAMP_POURCENTAGE, Text = "Pourcentage" };
			// On initialise le composant :
			FormHelper.InitObjectListView(this.tab1OlvIngredients, colonneNom, colonnePourcentage);
		}

		/** <summary>Afficher les ingrédients composant la ration</summary> **/
		private void AfficherIngredientsRation() {
			// On active les contrôles de modification uniquement en nouvelle ration
			this.tab1BoutonModifierIngredients.Enabled = this.tab1RadioButtonNouvelleRation.Checked;
			// A null ration, such as an existing-ration choice with nothing picked, empties the
			// list.
			RationMelangee ration = this.vue.RationMelangeeSelectionnee;
			if(ration == null) {
				this.tab1OlvIngredients.ClearObjects();
			} else {
				this.tab1OlvIngredients.SetObjects(ration.Ingredients);
			}
		}

		/** <summary>Modifier les ingrédients d'une ration</summary> **/
		private void ModifierIngredients() {
			// Opens an ingredient editor on the selected ration's ingredient list. It is only
			// reachable in new-ration mode, where the Modify button is enabled.
			ListeIngredientsRation liste = new ListeIngredientsRation(this.vue.RationMelangeeSelectionnee.Ingredients);
			ListeIngredientsRationForm form = (ListeIngredientsRationForm) liste.Form;
			// The editor is modal over this form.
			DialogResult resultat = form.Afficher(this);
			if(resultat == DialogResult.OK) {
				// Only an OK result merges the edited list into the ration, so cancelling leaves
				// the ingredients as they were.
				this.vue.RationMelangeeSelectionnee.Merge(form.ListeIngredientsRation);
				this.AfficherIngredientsRation();
			}
		}

		#region Tab 2

		/** <summary>Initialiser les labels liés aux offerts et aux refus</summary> **/
		private void InitLabelsOffertsRefus() {
			// Couleurs des labels liés aux offerts et aux refus
			this.tab2LabelOfferts.BackColor = this.COULEUR_OFFERT;
			// These labels form the legend for the cell colours used in the grid.
			this.tab2LabelOffertsPrevisionnels.BackColor = this.COULEUR_OFFERT_PREVISIONNEL;
			this.tab2LabelRefusGlobal.BackColor = this.COULEUR_REFUS_GLOBAL;
			this.tab2LabelRefus.BackColor = this.COULEUR_REFUS;
		}

		/** <summary>Initialiser l'affichage des offerts et refus de tous les animaux du lot</summary> **/
		private void InitAffichageOffertsRefus() {
			// On initialise les colonnes :
			this.indicesColonnesOffert = new HashSet<int>();
			// All index fields are rebuilt from scratch, so column numbers from a previous period
			// cannot leak into this layout.
			this.indicesColonnesOffertParticipantAuRefus = new HashSet<int>();
			// -1 means there is no global refusal column. That stays true whenever no food takes
			// part in refusal.
			this.indiceColonneRefusGlobal = -1;
			this.indicesColonnesRefus = new HashSet<int>();
			this.mapAlimentIndiceColonneOffert = new Dictionary<AlimentPeriodeRegime, int>();
			this.mapIndicesOffertRefus = new Dictionary<int, int>();
			// Running column counter. Column 0 is the animal, then offer columns, then the
			// optional refusal columns.
			int indiceColonne = 0;
			// Frozen so the animal name stays visible while scrolling horizontally through many
			// food columns.
			DataGridViewTextBoxColumn colAnimal = new DataGridViewTextBoxColumn {
				Frozen = true,
				HeaderText = "Animal",
				ReadOnly = true,
				Width = 120
			};
			// The counter moves past the animal column, so the first offer column gets index 1.
			this.tab2DataGridView.Columns.Add(colAnimal); indiceColonne++;
			// One offer column per food, in the map's enumeration order. Example: foods A (takes
			// part in refusal), B (does not), C (takes part) give offer columns 1, 2 and 3.
			foreach (KeyValuePair<AlimentPeriodeRegime, AbstractRation> kvp in this.vue.MapAlimentRation) {
				AlimentPeriodeRegime alimentPeriode = kvp.Key;
				AbstractRation ration = kvp.Value;
				// Each offer column owns its own SessionOfferts, which CreerSessions later fills
				// and reuses.
				ColonneSaisieOffert colonneOffert = new ColonneSaisieOffert(new SessionOfferts(this.vue.PeriodeRegime.LienRegimeLot.Regime.Site, ration, this.vue.Lot), true);
				colonneOffert.DefaultCellStyle = new DataGridViewCellStyle { BackColor = this.COULEUR_OFFERT };
				this.tab2DataGridView.Columns.Add(colonneOffert);
				// This records the food to offer-column link that
				// GererAffichageOffertsPrevisionnels and CreerSessions use to find the column.
				this.mapAlimentIndiceColonneOffert.Add(alimentPeriode, indiceColonne);
				this.indicesColonnesOffert.Add(indiceColonne);
				// Editing one of these columns makes the global refusal be split again.
				if(alimentPeriode.ParticipeAuRefus) {
					this.indicesColonnesOffertParticipantAuRefus.Add(indiceColonne);
				}
				indiceColonne++;
			}
			// The refusal columns exist only if at least one food takes part in refusal.
			if(this.indicesColonnesOffertParticipantAuRefus.Count > 0) {
				DataGridViewTextBoxColumn colRefusGlobal = new DataGridViewTextBoxColumn {
					HeaderText = "Refus global",
					DefaultCellStyle = { BackColor = this.COULEUR_REFUS_GLOBAL }
				};
				this.tab2DataGridView.Columns.Add(colRefusGlobal);
				// In the A, B, C example, the global refusal column gets index 4 and the counter
				// moves to 5.
				this.indiceColonneRefusGlobal = indiceColonne++;
				// A second pass over the same map keeps the refusal columns in the same order as
				// the offer columns.
				foreach (KeyValuePair<AlimentPeriodeRegime, AbstractRation> kvp in this.vue.MapAlimentRation) {
					AlimentPeriodeRegime alimentPeriode = kvp.Key;
					AbstractRation ration = kvp.Value;
					if(alimentPeriode.ParticipeAuRefus) {
						// Refusal columns are read-only because RepartitionRefusGlobal computes
						// their values.
						ColonneSaisieRefus colonneRefus = new ColonneSaisieRefus(new SessionRefus(this.vue.PeriodeRegime.LienRegimeLot.Regime.Site, ration), true, null) {
							ReadOnly = true,
							DefaultCellStyle = new DataGridViewCellStyle { BackColor = this.COULEUR_REFUS }
						};
						this.tab2DataGridView.Columns.Add(colonneRefus);
						this.indicesColonnesRefus.Add(indiceColonne);
						// In the example this stores 1→5 for A and 3→6 for C. B has no entry, so
						// its offers never carry a refusal.
						this.mapIndicesOffertRefus.Add(this.mapAlimentIndiceColonneOffert[alimentPeriode], indiceColonne);
						indiceColonne++;
					}
				}
			}
			// On initialise les lignes :
			foreach (Animal animal in this.vue.Animaux.OrderBy(a => a.ToString())) {
				// Rows are sorted by the animal's display text, and each row keeps its Animal in
				// Tag, which later code casts back.
				FormHelper.AddRow(this.tab2DataGridView, animal, this.GetValeursColonnesLigneAnimal(animal));
			}
		}

		/** <summary>Obtenir les valeurs des colonnes pour une ligne</summary>
		 * <param name="animal">Animal associé à la ligne</param>
		 */
		private object[] GetValeursColonnesLigneAnimal(Animal animal) {
			// The values must match the column layout exactly: the animal text, then blank cells.
			IList<object> valeurs = new List<object>();
			valeurs.Add(animal.ToString());
			// Colonnes des offerts :
			for (int i = 0; i < this.indicesColonnesOffert.Count; i++) {
				// One blank cell per offer column.
				valeurs.Add(string.Empty);
			}
			// On complète éventuellement avec la colonne du refus global et les colonnes de refus :
			if(this.indicesColonnesOffertParticipantAuRefus.Count > 0) {
				// The blank global refusal cell, followed by one blank cell per refusal column.
				// The A, B, C example gives seven values in all.
				valeurs.Add(string.Empty);
				for (int i = 0; i < this.indicesColonnesRefus.Count; i++) {
					valeurs.Add(string.Empty);
				}
			}
			// Returned as an array for FormHelper.AddRow.
			return valeurs.ToArray();
		}

		/** <summary>Compléter / réduire les lignes animaux affichées en fonction de l'animal à la date sélectionnée</summary> **/
		private void GererLignesAnimaux() {
			// Animaux déjà dans la grille
			ISet<Animal> animauxDansLaGrille = new HashSet<Animal>();
			// Animaux qui doivent être dans la grille :
			IEnumerable<Animal> animauxDansLaGrilleQuiDoivent = this.vue.Animaux;
			// Lignes à supprimer :
			IList<DataGridViewRow> lignesASupprimer = new List<DataGridViewRow>();
			// Pour chaque ligne :
			foreach (DataGridViewRow ligne in this.tab2DataGridView.Rows) {
				// Relies on every row holding its Animal in Tag, as set by FormHelper.AddRow.
				Animal animal = (Animal) ligne.Tag;
				// Si l'animal doit être affiché :
				if(animauxDansLaGrilleQuiDoivent.Contains(animal)) {
					// Animals that are kept retain their row and any values already entered.
					animauxDansLaGrille.Add(animal);
				} else {
					// Sinon, on supprime la ligne :
					lignesASupprimer.Add(ligne);
				}
			}
			// Suppression des lignes : impossible de le faire pendant le foreach précédent sur la même collection
			// => on le fait dans une boucle à part !!
			foreach (DataGridViewRow ligne in lignesASupprimer) {
				// Removing rows shifts the indices of the rows below, and
				// mapLigneColonneQuantiteOffertsPrevisionnels is keyed by row index.
				this.tab2DataGridView.Rows.Remove(ligne);
			}
			// On ajoute les animaux qui n'étaient pas déjà dans la grille :
			foreach (Animal animal in animauxDansLaGrilleQuiDoivent.Except(animauxDansLaGrille).OrderBy(a => a.ToString())) {
				// These rows are added with their animal as Tag, like the initial rows.
				FormHelper.AddRow(this.tab2DataGridView, animal, this.GetValeursColonnesLigneAnimal(animal));
			}
		}

		/** <summary>Afficher les offerts calculés à partir du lienRegimeLot et de la date du tableau</summary> **/
		private void AffichageOffertsPrevisionnels() {
			// The old forecasts are erased using the view's current data, before that data is
			// replaced.
			this.GererAffichageOffertsPrevisionnels(false);
			// The view recalculates its forecasts for the current date.
			this.vue.RechercherOffertsPrevisionnels();
			// The new forecasts are written into the grid and recorded again by row and column.
			this.GererAffichageOffertsPrevisionnels(true);
		}

		/** <summary>Gérer l'affichage des offerts calculés à partir du lienRegimeLot et de la date du tableau</summary>
		 * <param name="afficher">Indique s'il faut afficher les offerts prévisionnels</param>
		 */
		private void GererAffichageOffertsPrevisionnels(bool afficher) {
			// Nothing is done when there are no foods, so the grid and the record stay as they
			// are.
			if(this.vue.MapAlimentRation != null && this.vue.MapAlimentRation.Count > 0) {
				if(afficher) {
					// The record is rebuilt only in display mode, so the erase pass still reads
					// the record from the previous display.
					this.mapLigneColonneQuantiteOffertsPrevisionnels = new Dictionary<int, IDictionary<int, decimal>>();
				}
				foreach (AlimentPeriodeRegime alimentPeriodeRegime in this.vue.MapAlimentRation.Keys) {
					// Every food in the map has an offer column, because both come from the same
					// MapAlimentRation.
					int indiceColonneOffert = this.mapAlimentIndiceColonneOffert[alimentPeriodeRegime];
					IList<OffertPrevisionnel> offertsPrevisionnels;
					// TryGetValue leaves the list null when the food has no forecast entry.
					this.vue.MapAlimentOffertsPrevisionnels.TryGetValue(alimentPeriodeRegime, out offertsPrevisionnels);
					// Rows are visited only if there is a list of forecasts or a positive default
					// quantity in the regime.
					if(offertsPrevisionnels != null || alimentPeriodeRegime.QuantiteOffertPrevisionnel > 0) {
						for (int indiceLigne = 0; indiceLigne < this.tab2DataGridView.RowCount; indiceLigne++) {
							decimal quantite = 0;
							if(offertsPrevisionnels != null) {
								// Looks up this row's animal in the forecast list. A missing
								// animal leaves the quantity at 0.
								OffertPrevisionnel offertPrevisionnel = (OffertPrevisionnel) AbstractElementDistribution.GetElementDistribution(offertsPrevisionnels, (Animal) this.tab2DataGridView.Rows[indiceLigne].Tag);
								if(offertPrevisionnel != null) {
									quantite = offertPrevisionnel.Quantite;
								}
							}
							// Si jamais l'offert prévisionnel n'existait pas, on prend le prévu du régime :
							if(quantite == 0) {
								// For example, an animal with no forecast and a regime default of
								// 2.5 is shown 2.5. A forecast of 0 also falls back to the
								// default.
								quantite = alimentPeriodeRegime.QuantiteOffertPrevisionnel;
							}
							// A quantity of 0 or less is neither displayed nor erased.
							if(quantite > 0) {
								// Display mode writes the value, paints the cell in the forecast
								// colour and records the quantity for that row and column.
								if(afficher) {
									this.tab2DataGridView[indiceColonneOffert, indiceLigne].Value = quantite;
									this.tab2DataGridView[indiceColonneOffert, indiceLigne].Style = new DataGridViewCellStyle { BackColor = this.COULEUR_OFFERT_PREVISIONNEL };
									if(!this.mapLigneColonneQuantiteOffertsPrevisionnels.ContainsKey(indiceLigne)) {
										this.mapLigneColonneQuantiteOffertsPrevisionnels.Add(indiceLigne, new Dictionary<int, decimal>());
									}
									// Each food has its own column and the record is fresh in each
									// display pass, so a row and column pair is added only once.
									this.mapLigneColonneQuantiteOffertsPrevisionnels[indiceLigne].Add(indiceColonneOffert, quantite);
								} else if(this.mapLigneColonneQuantiteOffertsPrevisionnels != null
										&& this.mapLigneColonneQuantiteOffertsPrevisionnels.ContainsKey(indiceLigne)
										&& this.mapLigneColonneQuantiteOffertsPrevisionnels[indiceLigne].ContainsKey(indiceColonneOffert)
										&& this.mapLigneColonneQuantiteOffertsPrevisionnels[indiceLigne][indiceColonneOffert].Equals(FormHelper.GetValue(this.tab2DataGridView, indiceLigne, indiceColonneOffert))) {
									// The erase mode clears only a cell whose recorded forecast
									// still equals the value FormHelper reads from it, so a value
									// the user typed over it is kept.
									this.tab2DataGridView[indiceColonneOffert, indiceLigne].Value = string.Empty;
									this.tab2DataGridView[indiceColonneOffert, indiceLigne].Style = new DataGridViewCellStyle { BackColor = this.COULEUR_OFFERT };
								}
							}
						}
					}
				}
			}
		}

		/** <summary>Modifier une cellule d'offert ou de refus</summary>
		 * <param name="numLigne">Numéro de la ligne de la cellule (base 0)</param>
		 * <param name="numColonne">Numéro de la colonne de la cellule (base 0)</param>
		 */
		private void ModificationCelluleOffertsRefus(int numLigne, int numColonne) {
			// Reports whether the edited cell held a forecast. If so, its recorded quantity is
			// passed on so the helper can compare against it and pick the forecast or the plain
			// offer colour.
			bool isOffertPrevisionnel = this.mapLigneColonneQuantiteOffertsPrevisionnels.ContainsKey(numLigne) && this.mapLigneColonneQuantiteOffertsPrevisionnels[numLigne].ContainsKey(numColonne);
			// FormHelper checks the edited decimal and sets the cell style, using the recorded
			// forecast quantity and the forecast or offer colour chosen just above.
			FormHelper.ModificationCelluleDecimale(this.tab2DataGridView, numLigne, numColonne, this, isOffertPrevisionnel, isOffertPrevisionnel ? this.mapLigneColonneQuantiteOffertsPrevisionnels[numLigne][numColonne] : 0, true, isOffertPrevisionnel ? this.COULEUR_OFFERT_PREVISIONNEL : this.COULEUR_OFFERT, this.COULEUR_OFFERT, false, "a");
			// Only the global refusal column and offers that take part in refusal affect the
			// split. Other columns, including offers that do not take part, skip it.
			if(numColonne == this.indiceColonneRefusGlobal || this.indicesColonnesOffertParticipantAuRefus.Contains(numColonne)) {
				this.RepartitionRefusGlobal(numLigne);
			}
		}

		/** <summary>Répartir le refus global entre les offerts</summary>
		 * <param name="numLigne">Numéro de la ligne de la cellule (base 0)</param>
		 */
		private void RepartitionRefusGlobal(int numLigne) {
			// On vide les colonnes de refus
			foreach (int indiceColonneRefus in this.indicesColonnesRefus) {
				// Every computed refusal in the row is blanked first, so a blank or invalid global
				// refusal leaves no old split behind.
				this.tab2DataGridView[indiceColonneRefus, numLigne].Value = string.Empty;
			}
			// Reached only when the global refusal column exists, because both callers' conditions
			// require it.
			decimal refusGlobal;
			// Si le refus global est renseigné :
			if(FormHelper.TryGetDecimal(this.tab2DataGridView, numLigne, this.indiceColonneRefusGlobal, out refusGlobal, false)) {
				// On les offerts participant au refus :
				IDictionary<int, decimal> offertsParticipantAuRefus = new Dictionary<int, decimal>();
				// On regarde s'il y a des offerts participant au refus :
				bool offertsSaisis = false;
				decimal totalOfferts = 0;
				// Blank or non-numeric offers are left out of both the total and the split.
				foreach (int indiceColonne in this.indicesColonnesOffertParticipantAuRefus) {
					decimal offert;
					// Only offers that parse as decimals count toward the total and the split.
					if(FormHelper.TryGetDecimal(this.tab2DataGridView, numLigne, indiceColonne, out offert, false)) {
						offertsSaisis = true;
						totalOfferts += offert;
						offertsParticipantAuRefus.Add(indiceColonne, offert);
					}
				}
				// With a global refusal but no offer entered, the refusal columns stay blank and
				// no error is shown.
				if(offertsSaisis) {
					// A refusal above the total offered would give a refused share larger than the
					// offer, so it is rejected and its cell is cleared.
					if(refusGlobal > totalOfferts) {
						AfficheurMessage.Instance.AfficherMessageErreur("Le refus global ne doit pas être supérieur à la somme des offerts participant au refus.", this);
						// Clearing the global cell leaves the row with no refusal at all, because
						// the refusal columns were blanked above.
						this.tab2DataGridView[this.indiceColonneRefusGlobal, numLigne].Value = string.Empty;
					} else {
						// On répartit le refus entre les offerts :
						foreach (KeyValuePair<int, decimal> kvp in offertsParticipantAuRefus) {
							int indiceColonneOffert = kvp.Key;
							decimal offert = kvp.Value;
							// The split is proportional to each offer. Offers of 4 and 6 with a
							// global refusal of 2.5 give 1 and 1.5. The zero check covers every
							// offer being 0 with a refusal of 0.
							decimal refus = totalOfferts == 0 ? 0 : refusGlobal * offert / totalOfferts;
							// Pour avoir la même décimale que pour l'offert :
							refus = Math.Round(refus, 3);
							// Math.Round to 3 places uses round-half-to-even by default. Offers of
							// 1 and 2 with a refusal of 1 give 0.333 and 0.667.
							this.tab2DataGridView[this.mapIndicesOffertRefus[indiceColonneOffert], numLigne].Value = refus;
						}
					}
				}
			}
		}

		#endregion

		/** <summary>Créer les sessions d'offert</summary> **/
		private void CreerSessions() {
			// Starts a new set on each save attempt, while the session objects in the columns are
			// reused.
			this.vue.SessionsOffertsAEnregistrer = new HashSet<SessionOfferts>();
			foreach (KeyValuePair<AlimentPeriodeRegime, AbstractRation> kvp in this.vue.MapAlimentRation) {
				AlimentPeriodeRegime alimentPeriodeRegime = kvp.Key;
				AbstractRation ration = kvp.Value;
				int indiceColonneOffert = this.mapAlimentIndiceColonneOffert[alimentPeriodeRegime];
				// Reuses the session stored in the column when the grid was built.
				ColonneSaisieOffert colonne = (ColonneSaisieOffert) this.tab2DataGridView.Columns[indiceColonneOffert];
				SessionOfferts session = colonne.SessionOfferts;
				// The date and ration are set from the view at save time, so changes made after
				// the grid was built are picked up.
				session.Date = this.vue.DateOffert;
				session.Ration = ration;
				bool aDesOffertsDansSession = false;
				foreach (DataGridViewRow ligne in this.tab2DataGridView.Rows) {
					Animal animal = (Animal) ligne.Tag;
					decimal quantite;
					// Blank or non-numeric cells create no offer for that animal.
					if(FormHelper.TryGetDecimal(ligne, indiceColonneOffert, out quantite, false)) {
						aDesOffertsDansSession = true;
						Offert offert = session.SetOffert(animal, quantite);
						// Only offer columns of foods that take part in refusal have a matching
						// refusal column.
						if(this.mapIndicesOffertRefus.ContainsKey(indiceColonneOffert)) {
							int indiceColonneRefus = this.mapIndicesOffertRefus[indiceColonneOffert];
							decimal refus;
							if(FormHelper.TryGetDecimal(ligne, indiceColonneRefus, out refus, false)) {
								SessionRefus sessionRefus;
								// Each offer session gets at most one refusal session. It is taken
								// from the refusal column on first use and receives the refusal
								// date then.
								if(session.SessionsRefus.Count == 0) {
									sessionRefus = ((ColonneSaisieRefus) this.tab2DataGridView.Columns[indiceColonneRefus]).SessionRefus;
									sessionRefus.Date = this.vue.DateRefus;
									session.AjouterSessionRefus(sessionRefus);
								} else {
									sessionRefus = session.SessionsRefus.First();
								}
								// Links the refusal quantity to the offer just set for this
								// animal.
								sessionRefus.SetRefus(offert, refus);
							}
						}
					}
				}
				// Foods with no offer entered are left out, so an empty grid gives an empty set,
				// which FormulaireValide rejects.
				if(aDesOffertsDansSession) {
					this.vue.SessionsOffertsAEnregistrer.Add(session);
				}
			}
		}
		
		/** <summary>Contrôler la validité du formulaire</summary>
		 * <returns>True si le formulaire est valide, False sinon</returns>
		 */
		private bool FormulaireValide() {
			// Old error icons are cleared so only the problems found in this check are shown.
			this.errorProvider.Clear();
			// Each control keeps one message. A later check on the same control replaces the
			// earlier message.
			IDictionary<Control, string> messagesErreurs = new Dictionary<Control, string>();
			bool formulaireValide = true;
			// Date offert :
			bool aDesErreurs = !string.IsNullOrWhiteSpace(this.vue.MessageErreur);
			// Uses the same test as InitDonneesPeriodeRegime, and the message is attached to the
			// offer time picker.
			if(aDesErreurs || this.vue.PeriodeRegime == null) {
				formulaireValide = false;
				messagesErreurs[this.communDateTimePickerOffertHeure] = (aDesErreurs ? this.vue.MessageErreur : "Pas de régime à cette date d'offert.");
			}
			// Date refus :
			if(this.vue.DateRefus <= this.vue.DateOffert) {
				// Refusal must be strictly later than the offer, so equal date and time is also an
				// error.
				formulaireValide = false;
				messagesErreurs[this.communDateTimePickerRefusHeure] = "La date de refus doit être supérieure à la date d'offert.";
			}
			// Offerts :
			if(this.vue.SessionsOffertsAEnregistrer == null || this.vue.SessionsOffertsAEnregistrer.Count == 0) {
				// Relies on CreerSessions having run first, because that call fills
				// SessionsOffertsAEnregistrer.
				formulaireValide = false;
				messagesErreurs[this.tab2DataGridView] = "Veuillez saisir au moins un offert.";
			} else {
				// Rations :
				foreach (SessionOfferts sessionOfferts in this.vue.SessionsOffertsAEnregistrer) {
					// An offer session without a ration means a mixed food has no ration chosen.
					// The message points at the food list on the first tab.
					if(sessionOfferts.Ration == null) {
						formulaireValide = false;
						messagesErreurs[this.tab1OlvAliments] = "Veuillez sélectionner une ration pour tous les mélanges d'aliments.";
					}
				}
			}
			// Lignes animaux :
			if (this.indicesColonnesRefus.Count > 0) {
				// Checked only when refusal columns exist. Rows are scanned for a global refusal
				// entered with every offer cell blank.
				foreach (DataGridViewRow ligneAnimal in this.tab2DataGridView.Rows) {
					bool offertsAnimal = false;
					// Any non-blank offer cell, even one that does not take part in refusal,
					// counts as an offer for this test.
					foreach (int indiceColonneOffert in this.indicesColonnesOffert) {
						if(!string.IsNullOrWhiteSpace(FormHelper.GetValue(ligneAnimal, indiceColonneOffert))) {
							offertsAnimal = true;
							break;
						}
					}
					if(!offertsAnimal) {
						// Stops at the first such row, because one message for the grid is enough.
						if(!string.IsNullOrWhiteSpace(FormHelper.GetValue(ligneAnimal, this.indiceColonneRefusGlobal))) {
							formulaireValide = false;
							messagesErreurs[this.tab2DataGridView] = "Des refus ont été saisis sans offert correspondant.";
							break;
						}
					}
				}
			}
			if(!formulaireValide) {
				// Shows every message collected above on its control through the error provider.
				if(messagesErreurs.Count > 0) {
					FormHelper.AfficherErreurs(this, this.errorProvider, messagesErreurs);
				}
			}
			return formulaireValide;
		}

		/** <summary>Enregistrer les offerts et les refus, puis fermer le formulaire</summary> **/
		private void Enregistrer() {
			// Any exception from building, checking or saving is caught below, and the dialog
			// stays open.
			try {
				// Sessions are built before the check, because the check reads them.
				this.CreerSessions();
				// Saving and closing happen only if every check passes. Otherwise DialogResult is
				// reset so that the OK result of the Save button does not close the dialog.
				if(this.FormulaireValide()) {
					// On enregistre
					this.vue.EnregistrerSessions();
					this.Close();
				} else {
					// Pour que la fenêtre de dialogue ne se ferme pas
					this.DialogResult = DialogResult.None;
				}
			} catch (Exception ex) {
				// Keeps the dialog open after a failure and shows the exception's message.
				this.DialogResult = DialogResult.None;
				AfficheurMessage.Instance.AfficherMessageErreur(ex.Message, this);
			}
		}

		/** <summary>Quitter le formulaire</summary> **/
		private void Annuler() {
			// Nothing is stored. Close discards the entries.
			this.Close();
		}

		#region Composants

		/// <summary>
		/// Holds the components that need disposal, among them the error provider.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Standard dispose pattern: owned components are released only on an explicit dispose.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the main table has rows for lot, regime, offer date, refusal date,
		/// the two tabs and the buttons. It also wires every control event except the four date
		/// pickers, which the constructor attaches after setting their values.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.communPanelPrincipal = new System.Windows.Forms.TableLayoutPanel();
			this.communLabelLot = new MetroFramework.Controls.MetroLabel();
			this.communLabelOffertDate = new MetroFramework.Controls.MetroLabel();
			this.tab1LabelRefusDate = new MetroFramework.Controls.MetroLabel();
			this.communPanelBoutons = new System.Windows.Forms.FlowLayoutPanel();
			this.communBoutonAnnuler = new MetroFramework.Controls.MetroButton();
			this.communBoutonEnregistrer = new MetroFramework.Controls.MetroButton();
			this.communLabelNomLot = new MetroFramework.Controls.MetroLabel();
			this.communDateTimePickerOffertDate = new System.Windows.Forms.DateTimePicker();
			this.communDateTimePickerOffertHeure = new System.Windows.Forms.DateTimePicker();
			this.communDateTimePickerRefusDate = new System.Windows.Forms.DateTimePicker();
			this.communDateTimePickerRefusHeure = new System.Windows.Forms.DateTimePicker();
			this.tabControl = new MetroFramework.Controls.MetroTabControl();
			this.tab1 = new MetroFramework.Controls.MetroTabPage();
			this.tab1Panel = new System.Windows.Forms.TableLayoutPanel();
			this.tab1OlvAliments = new sime.commun_alimentation.draverex.DRAVEREXObjectListView();
			this.tab1GroupBoxPreparationDate = new System.Windows.Forms.GroupBox();
			this.tab1PanelDatePreparation = new System.Windows.Forms.TableLayoutPanel();
			this.tab1RadioButtonNouvelleRation = new MetroFramework.Controls.MetroRadioButton();
			this.tab1RadioButtonRationExistante = new MetroFramework.Controls.MetroRadioButton();
			this.tab1DateTimePickerDateFabrication = new System.Windows.Forms.DateTimePicker();
			this.tab1DateTimePickerHeureFabrication = new System.Windows.Forms.DateTimePicker();
			this.tab1ComboBoxRation = new System.Windows.Forms.ComboBox();
			this.tab1GroupBoxPreparationInformations = new System.Windows.Forms.GroupBox();
			this.tab1PanelInformationsPreparation = new System.Windows.Forms.TableLayoutPanel();
			this.tab1LabelRationQuantite = new MetroFramework.Controls.MetroLabel();
			this.tab1LabelRationIngredients = new MetroFramework.Controls.MetroLabel();
			this.tab1LabelRationCommentaire = new MetroFramework.Controls.MetroLabel();
			this.tab1TextBoxQuantiteRation = new MetroFramework.Controls.MetroTextBox();
			this.tab1OlvIngredients = new sime.commun_alimentation.draverex.DRAVEREXObjectListView();
			this.tab1TextBoxRationCommentaire = new MetroFramework.Controls.MetroTextBox();
			this.tab1BoutonModifierIngredients = new MetroFramework.Controls.MetroButton();
			this.tab1LabelUniteMesureRation = new MetroFramework.Controls.MetroLabel();
			this.tab1LabelInfosMelangeAliments = new MetroFramework.Controls.MetroLabel();
			this.tab1LabelMelangeAliments = new MetroFramework.Controls.MetroLabel();
			this.tab2 = new MetroFramework.Controls.MetroTabPage();
			this.tab2Panel = new System.Windows.Forms.TableLayoutPanel();
			this.tab2DataGridView = new System.Windows.Forms.DataGridView();
			this.tab2LabelOffertsPrevisionnels = new MetroFramework.Controls.MetroLabel();
			this.tab2LabelRefusGlobal = new MetroFramework.Controls.MetroLabel();
			this.tab2LabelRefus = new MetroFramework.Controls.MetroLabel();
			this.tab2LabelOfferts = new MetroFramework.Controls.MetroLabel();
			this.tab2LabelLegende = new MetroFramework.Controls.MetroLabel();
			this.communLabelRegime = new MetroFramework.Controls.MetroLabel();
			this.communLabelNomRegime = new MetroFramework.Controls.MetroLabel();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.communPanelPrincipal.SuspendLayout();
			this.communPanelBoutons.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tab1.SuspendLayout();
			this.tab1Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.tab1OlvAliments)).BeginInit();
			this.tab1GroupBoxPreparationDate.SuspendLayout();
			this.tab1PanelDatePreparation.SuspendLayout();
			this.tab1GroupBoxPreparationInformations.SuspendLayout();
			this.tab1PanelInformationsPreparation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.tab1OlvIngredients)).BeginInit();
			this.tab2.SuspendLayout();
			this.tab2Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.tab2DataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// communPanelPrincipal
			// 
			this.communPanelPrincipal.ColumnCount = 3;
			this.communPanelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.communPanelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.communPanelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.communPanelPrincipal.Controls.Add(this.communLabelLot, 0, 0);
			this.communPanelPrincipal.Controls.Add(this.communLabelOffertDate, 0, 2);
			this.communPanelPrincipal.Controls.Add(this.tab1LabelRefusDate, 0, 3);
			this.communPanelPrincipal.Controls.Add(this.communPanelBoutons, 0, 5);
			this.communPanelPrincipal.Controls.Add(this.communLabelNomLot, 1, 0);
			this.communPanelPrincipal.Controls.Add(this.communDateTimePickerOffertDate, 1, 2);
			this.communPanelPrincipal.Controls.Add(this.communDateTimePickerOffertHeure, 2, 2);
			this.communPanelPrincipal.Controls.Add(this.communDateTimePickerRefusDate, 1, 3);
			this.communPanelPrincipal.Controls.Add(this.communDateTimePickerRefusHeure, 2, 3);
			this.communPanelPrincipal.Controls.Add(this.tabControl, 0, 4);
			this.communPanelPrincipal.Controls.Add(this.communLabelRegime, 0, 1);
			this.communPanelPrincipal.Controls.Add(this.communLabelNomRegime, 1, 1);
			this.communPanelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.communPanelPrincipal.Location = new System.Drawing.Point(20, 60);
			this.communPanelPrincipal.Name = "communPanelPrincipal";
			this.communPanelPrincipal.RowCount = 6;
			this.communPanelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.communPanelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.communPanelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.communPanelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.communPanelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.communPanelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.communPanelPrincipal.Size = new System.Drawing.Size(1160, 630);
			this.communPanelPrincipal.TabIndex = 0;
			// 
			// communLabelLot
			// 
			this.communLabelLot.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.communLabelLot.AutoSize = true;
			this.communLabelLot.Location = new System.Drawing.Point(3, 5);
			this.communLabelLot.Name = "communLabelLot";
			this.communLabelLot.Size = new System.Drawing.Size(34, 19);
			this.communLabelLot.TabIndex = 0;
			this.communLabelLot.Text = "Lot :";
			// 
			// communLabelOffertDate
			// 
			this.communLabelOffertDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.communLabelOffertDate.AutoSize = true;
			this.communLabelOffertDate.Location = new System.Drawing.Point(3, 65);
			this.communLabelOffertDate.Name = "communLabelOffertDate";
			this.communLabelOffertDate.Size = new System.Drawing.Size(80, 19);
			this.communLabelOffertDate.TabIndex = 0;
			this.communLabelOffertDate.Text = "Date offert :";
			// 
			// tab1LabelRefusDate
			// 
			this.tab1LabelRefusDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab1LabelRefusDate.AutoSize = true;
			this.tab1LabelRefusDate.Location = new System.Drawing.Point(3, 95);
			this.tab1LabelRefusDate.Name = "tab1LabelRefusDate";
			this.tab1LabelRefusDate.Size = new System.Drawing.Size(75, 19);
			this.tab1LabelRefusDate.TabIndex = 0;
			this.tab1LabelRefusDate.Text = "Date refus :";
			// 
			// communPanelBoutons
			// 
			this.communPanelBoutons.AutoSize = true;
			this.communPanelBoutons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.communPanelPrincipal.SetColumnSpan(this.communPanelBoutons, 3);
			this.communPanelBoutons.Controls.Add(this.communBoutonAnnuler);
			this.communPanelBoutons.Controls.Add(this.communBoutonEnregistrer);
			this.communPanelBoutons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.communPanelBoutons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.communPanelBoutons.Location = new System.Drawing.Point(0, 596);
			this.communPanelBoutons.Margin = new System.Windows.Forms.Padding(0);
			this.communPanelBoutons.Name = "communPanelBoutons";
			this.communPanelBoutons.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.communPanelBoutons.Size = new System.Drawing.Size(1160, 34);
			this.communPanelBoutons.TabIndex = 0;
			// 
			// communBoutonAnnuler
			// 
			this.communBoutonAnnuler.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.communBoutonAnnuler.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
			this.communBoutonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.communBoutonAnnuler.ForeColor = System.Drawing.Color.White;
			this.communBoutonAnnuler.Location = new System.Drawing.Point(1082, 8);
			this.communBoutonAnnuler.Name = "communBoutonAnnuler";
			this.communBoutonAnnuler.Size = new System.Drawing.Size(75, 23);
			this.communBoutonAnnuler.TabIndex = 7;
			this.communBoutonAnnuler.Text = "Annuler";
			this.communBoutonAnnuler.UseCustomBackColor = true;
			this.communBoutonAnnuler.UseCustomForeColor = true;
			this.communBoutonAnnuler.UseSelectable = true;
			this.communBoutonAnnuler.Click += new System.EventHandler(this.boutonAnnuler_Click);
			// 
			// communBoutonEnregistrer
			// 
			this.communBoutonEnregistrer.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.communBoutonEnregistrer.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
			this.communBoutonEnregistrer.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.communBoutonEnregistrer.ForeColor = System.Drawing.Color.White;
			this.communBoutonEnregistrer.Location = new System.Drawing.Point(1001, 8);
			this.communBoutonEnregistrer.Name = "communBoutonEnregistrer";
			this.communBoutonEnregistrer.Size = new System.Drawing.Size(75, 23);
			this.communBoutonEnregistrer.TabIndex = 6;
			this.communBoutonEnregistrer.Text = "Enregistrer";
			this.communBoutonEnregistrer.UseCustomBackColor = true;
			this.communBoutonEnregistrer.UseCustomForeColor = true;
			this.communBoutonEnregistrer.UseSelectable = true;
			this.communBoutonEnregistrer.Click += new System.EventHandler(this.boutonEnregistrer_Click);
			// 
			// communLabelNomLot
			// 
			this.communLabelNomLot.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.communLabelNomLot.AutoSize = true;
			this.communPanelPrincipal.SetColumnSpan(this.communLabelNomLot, 2);
			this.communLabelNomLot.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.communLabelNomLot.Location = new System.Drawing.Point(89, 5);
			this.communLabelNomLot.Name = "communLabelNomLot";
			this.communLabelNomLot.Size = new System.Drawing.Size(96, 19);
			this.communLabelNomLot.TabIndex = 1;
			this.communLabelNomLot.Text = "labelNomLot";
			// 
			// communDateTimePickerOffertDate
			// 
			this.communDateTimePickerOffertDate.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.communDateTimePickerOffertDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.communDateTimePickerOffertDate.Location = new System.Drawing.Point(89, 65);
			this.communDateTimePickerOffertDate.Name = "communDateTimePickerOffertDate";
			this.communDateTimePickerOffertDate.Size = new System.Drawing.Size(95, 20);
			this.communDateTimePickerOffertDate.TabIndex = 2;
			// 
			// communDateTimePickerOffertHeure
			// 
			this.communDateTimePickerOffertHeure.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.communDateTimePickerOffertHeure.CustomFormat = "HH:mm";
			this.communDateTimePickerOffertHeure.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.communDateTimePickerOffertHeure.Location = new System.Drawing.Point(190, 65);
			this.communDateTimePickerOffertHeure.Name = "communDateTimePickerOffertHeure";
			this.communDateTimePickerOffertHeure.ShowUpDown = true;
			this.communDateTimePickerOffertHeure.Size = new System.Drawing.Size(60, 20);
			this.communDateTimePickerOffertHeure.TabIndex = 3;
			// 
			// communDateTimePickerRefusDate
			// 
			this.communDateTimePickerRefusDate.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.communDateTimePickerRefusDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.communDateTimePickerRefusDate.Location = new System.Drawing.Point(89, 95);
			this.communDateTimePickerRefusDate.Name = "communDateTimePickerRefusDate";
			this.communDateTimePickerRefusDate.Size = new System.Drawing.Size(95, 20);
			this.communDateTimePickerRefusDate.TabIndex = 4;
			// 
			// communDateTimePickerRefusHeure
			// 
			this.communDateTimePickerRefusHeure.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.communDateTimePickerRefusHeure.CustomFormat = "HH:mm";
			this.communDateTimePickerRefusHeure.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.communDateTimePickerRefusHeure.Location = new System.Drawing.Point(190, 95);
			this.communDateTimePickerRefusHeure.Name = "communDateTimePickerRefusHeure";
			this.communDateTimePickerRefusHeure.ShowUpDown = true;
			this.communDateTimePickerRefusHeure.Size = new System.Drawing.Size(60, 20);
			this.communDateTimePickerRefusHeure.TabIndex = 5;
			// 
			// tabControl
			// 
			this.communPanelPrincipal.SetColumnSpan(this.tabControl, 3);
			this.tabControl.Controls.Add(this.tab1);
			this.tabControl.Controls.Add(this.tab2);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(3, 123);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(1154, 470);
			this.tabControl.TabIndex = 6;
			this.tabControl.UseSelectable = true;
			// 
			// tab1
			// 
			this.tab1.Controls.Add(this.tab1Panel);
			this.tab1.HorizontalScrollbarBarColor = true;
			this.tab1.HorizontalScrollbarHighlightOnWheel = false;
			this.tab1.HorizontalScrollbarSize = 10;
			this.tab1.Location = new System.Drawing.Point(4, 38);
			this.tab1.Name = "tab1";
			this.tab1.Size = new System.Drawing.Size(1146, 428);
			this.tab1.TabIndex = 0;
			this.tab1.Text = "Aliments";
			this.tab1.VerticalScrollbarBarColor = true;
			this.tab1.VerticalScrollbarHighlightOnWheel = false;
			this.tab1.VerticalScrollbarSize = 10;
			// 
			// tab1Panel
			// 
			this.tab1Panel.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tab1Panel.BackColor = System.Drawing.SystemColors.Window;
			this.tab1Panel.ColumnCount = 2;
			this.tab1Panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tab1Panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tab1Panel.Controls.Add(this.tab1OlvAliments, 0, 1);
			this.tab1Panel.Controls.Add(this.tab1GroupBoxPreparationDate, 1, 1);
			this.tab1Panel.Controls.Add(this.tab1GroupBoxPreparationInformations, 1, 2);
			this.tab1Panel.Controls.Add(this.tab1LabelInfosMelangeAliments, 0, 0);
			this.tab1Panel.Controls.Add(this.tab1LabelMelangeAliments, 1, 0);
			this.tab1Panel.Location = new System.Drawing.Point(3, 3);
			this.tab1Panel.Name = "tab1Panel";
			this.tab1Panel.RowCount = 3;
			this.tab1Panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tab1Panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tab1Panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tab1Panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tab1Panel.Size = new System.Drawing.Size(1140, 422);
			this.tab1Panel.TabIndex = 2;
			// 
			// tab1OlvAliments
			// 
			this.tab1OlvAliments.AllowColumnReorder = true;
			this.tab1OlvAliments.AllowDrop = true;
			this.tab1OlvAliments.CellEditUseWholeCell = false;
			this.tab1OlvAliments.CreateurListe = null;
			this.tab1OlvAliments.Cursor = System.Windows.Forms.Cursors.Default;
			this.tab1OlvAliments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab1OlvAliments.EmptyListMsg = "";
			this.tab1OlvAliments.FullRowSelect = true;
			this.tab1OlvAliments.HeaderWordWrap = true;
			this.tab1OlvAliments.HideSelection = false;
			this.tab1OlvAliments.Location = new System.Drawing.Point(3, 33);
			this.tab1OlvAliments.MenuLabelGroupBy = "Grouper par \'{0}\'";
			this.tab1OlvAliments.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
			this.tab1OlvAliments.MenuLabelSortAscending = "Tri ascendant";
			this.tab1OlvAliments.MenuLabelSortDescending = "Tri descendant";
			this.tab1OlvAliments.MenuLabelTurnOffGroups = "Dégrouper";
			this.tab1OlvAliments.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
			this.tab1OlvAliments.MenuLabelUnsort = "Annuler tri";
			this.tab1OlvAliments.Name = "tab1OlvAliments";
			this.tab1Panel.SetRowSpan(this.tab1OlvAliments, 2);
			this.tab1OlvAliments.ShowCommandMenuOnRightClick = true;
			this.tab1OlvAliments.ShowGroups = false;
			this.tab1OlvAliments.ShowItemToolTips = true;
			this.tab1OlvAliments.Size = new System.Drawing.Size(564, 386);
			this.tab1OlvAliments.SortGroupItemsByPrimaryColumn = false;
			this.tab1OlvAliments.TabIndex = 0;
			this.tab1OlvAliments.TintSortColumn = true;
			this.tab1OlvAliments.UnfocusedSelectedBackColor = System.Drawing.SystemColors.Highlight;
			this.tab1OlvAliments.UnfocusedSelectedForeColor = System.Drawing.SystemColors.HighlightText;
			this.tab1OlvAliments.UseAlternatingBackColors = true;
			this.tab1OlvAliments.UseCompatibleStateImageBehavior = false;
			this.tab1OlvAliments.UseFilterIndicator = true;
			this.tab1OlvAliments.UseFiltering = true;
			this.tab1OlvAliments.UseHotItem = true;
			this.tab1OlvAliments.View = System.Windows.Forms.View.Details;
			this.tab1OlvAliments.SelectionChanged += new System.EventHandler(this.olvAliments_SelectionChanged);
			// 
			// tab1GroupBoxPreparationDate
			// 
			this.tab1GroupBoxPreparationDate.AutoSize = true;
			this.tab1GroupBoxPreparationDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tab1GroupBoxPreparationDate.Controls.Add(this.tab1PanelDatePreparation);
			this.tab1GroupBoxPreparationDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab1GroupBoxPreparationDate.Location = new System.Drawing.Point(573, 33);
			this.tab1GroupBoxPreparationDate.Name = "tab1GroupBoxPreparationDate";
			this.tab1GroupBoxPreparationDate.Size = new System.Drawing.Size(564, 79);
			this.tab1GroupBoxPreparationDate.TabIndex = 2;
			this.tab1GroupBoxPreparationDate.TabStop = false;
			this.tab1GroupBoxPreparationDate.Text = "Date de préparation";
			// 
			// tab1PanelDatePreparation
			// 
			this.tab1PanelDatePreparation.AutoSize = true;
			this.tab1PanelDatePreparation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tab1PanelDatePreparation.ColumnCount = 3;
			this.tab1PanelDatePreparation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
			this.tab1PanelDatePreparation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tab1PanelDatePreparation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tab1PanelDatePreparation.Controls.Add(this.tab1RadioButtonNouvelleRation, 0, 0);
			this.tab1PanelDatePreparation.Controls.Add(this.tab1RadioButtonRationExistante, 0, 1);
			this.tab1PanelDatePreparation.Controls.Add(this.tab1DateTimePickerDateFabrication, 1, 0);
			this.tab1PanelDatePreparation.Controls.Add(this.tab1DateTimePickerHeureFabrication, 2, 0);
			this.tab1PanelDatePreparation.Controls.Add(this.tab1ComboBoxRation, 1, 1);
			this.tab1PanelDatePreparation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab1PanelDatePreparation.Location = new System.Drawing.Point(3, 16);
			this.tab1PanelDatePreparation.Name = "tab1PanelDatePreparation";
			this.tab1PanelDatePreparation.RowCount = 2;
			this.tab1PanelDatePreparation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab1PanelDatePreparation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab1PanelDatePreparation.Size = new System.Drawing.Size(558, 60);
			this.tab1PanelDatePreparation.TabIndex = 0;
			// 
			// tab1RadioButtonNouvelleRation
			// 
			this.tab1RadioButtonNouvelleRation.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab1RadioButtonNouvelleRation.AutoSize = true;
			this.tab1RadioButtonNouvelleRation.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.tab1RadioButtonNouvelleRation.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
			this.tab1RadioButtonNouvelleRation.Location = new System.Drawing.Point(3, 5);
			this.tab1RadioButtonNouvelleRation.Name = "tab1RadioButtonNouvelleRation";
			this.tab1RadioButtonNouvelleRation.Size = new System.Drawing.Size(121, 19);
			this.tab1RadioButtonNouvelleRation.TabIndex = 0;
			this.tab1RadioButtonNouvelleRation.Text = "Nouvelle ration :";
			this.tab1RadioButtonNouvelleRation.UseSelectable = true;
			this.tab1RadioButtonNouvelleRation.CheckedChanged += new System.EventHandler(this.radioButtonRationNouvelleOuExistante_CheckedChanged);
			// 
			// tab1RadioButtonRationExistante
			// 
			this.tab1RadioButtonRationExistante.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab1RadioButtonRationExistante.AutoSize = true;
			this.tab1RadioButtonRationExistante.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.tab1RadioButtonRationExistante.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
			this.tab1RadioButtonRationExistante.Location = new System.Drawing.Point(3, 35);
			this.tab1RadioButtonRationExistante.Name = "tab1RadioButtonRationExistante";
			this.tab1RadioButtonRationExistante.Size = new System.Drawing.Size(123, 19);
			this.tab1RadioButtonRationExistante.TabIndex = 1;
			this.tab1RadioButtonRationExistante.Text = "Ration existante :";
			this.tab1RadioButtonRationExistante.UseSelectable = true;
			this.tab1RadioButtonRationExistante.CheckedChanged += new System.EventHandler(this.radioButtonRationNouvelleOuExistante_CheckedChanged);
			// 
			// tab1DateTimePickerDateFabrication
			// 
			this.tab1DateTimePickerDateFabrication.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tab1DateTimePickerDateFabrication.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.tab1DateTimePickerDateFabrication.Location = new System.Drawing.Point(132, 5);
			this.tab1DateTimePickerDateFabrication.Name = "tab1DateTimePickerDateFabrication";
			this.tab1DateTimePickerDateFabrication.Size = new System.Drawing.Size(95, 20);
			this.tab1DateTimePickerDateFabrication.TabIndex = 2;
			// 
			// tab1DateTimePickerHeureFabrication
			// 
			this.tab1DateTimePickerHeureFabrication.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab1DateTimePickerHeureFabrication.CustomFormat = "HH:mm";
			this.tab1DateTimePickerHeureFabrication.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.tab1DateTimePickerHeureFabrication.Location = new System.Drawing.Point(233, 5);
			this.tab1DateTimePickerHeureFabrication.Name = "tab1DateTimePickerHeureFabrication";
			this.tab1DateTimePickerHeureFabrication.ShowUpDown = true;
			this.tab1DateTimePickerHeureFabrication.Size = new System.Drawing.Size(60, 20);
			this.tab1DateTimePickerHeureFabrication.TabIndex = 3;
			// 
			// tab1ComboBoxRation
			// 
			this.tab1ComboBoxRation.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab1PanelDatePreparation.SetColumnSpan(this.tab1ComboBoxRation, 2);
			this.tab1ComboBoxRation.FormattingEnabled = true;
			this.tab1ComboBoxRation.Location = new System.Drawing.Point(132, 34);
			this.tab1ComboBoxRation.Name = "tab1ComboBoxRation";
			this.tab1ComboBoxRation.Size = new System.Drawing.Size(200, 21);
			this.tab1ComboBoxRation.TabIndex = 4;
			this.tab1ComboBoxRation.TextChanged += new System.EventHandler(this.comboBoxRation_TextChanged);
			// 
			// tab1GroupBoxPreparationInformations
			// 
			this.tab1GroupBoxPreparationInformations.AutoSize = true;
			this.tab1GroupBoxPreparationInformations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tab1GroupBoxPreparationInformations.Controls.Add(this.tab1PanelInformationsPreparation);
			this.tab1GroupBoxPreparationInformations.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab1GroupBoxPreparationInformations.Location = new System.Drawing.Point(573, 118);
			this.tab1GroupBoxPreparationInformations.Name = "tab1GroupBoxPreparationInformations";
			this.tab1GroupBoxPreparationInformations.Size = new System.Drawing.Size(564, 301);
			this.tab1GroupBoxPreparationInformations.TabIndex = 3;
			this.tab1GroupBoxPreparationInformations.TabStop = false;
			this.tab1GroupBoxPreparationInformations.Text = "Préparation de la ration (informations optionnelles)";
			// 
			// tab1PanelInformationsPreparation
			// 
			this.tab1PanelInformationsPreparation.ColumnCount = 4;
			this.tab1PanelInformationsPreparation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
			this.tab1PanelInformationsPreparation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tab1PanelInformationsPreparation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tab1PanelInformationsPreparation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tab1PanelInformationsPreparation.Controls.Add(this.tab1LabelRationQuantite, 0, 0);
			this.tab1PanelInformationsPreparation.Controls.Add(this.tab1LabelRationIngredients, 0, 1);
			this.tab1PanelInformationsPreparation.Controls.Add(this.tab1LabelRationCommentaire, 0, 2);
			this.tab1PanelInformationsPreparation.Controls.Add(this.tab1TextBoxQuantiteRation, 1, 0);
			this.tab1PanelInformationsPreparation.Controls.Add(this.tab1OlvIngredients, 1, 1);
			this.tab1PanelInformationsPreparation.Controls.Add(this.tab1TextBoxRationCommentaire, 1, 2);
			this.tab1PanelInformationsPreparation.Controls.Add(this.tab1BoutonModifierIngredients, 3, 1);
			this.tab1PanelInformationsPreparation.Controls.Add(this.tab1LabelUniteMesureRation, 2, 0);
			this.tab1PanelInformationsPreparation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab1PanelInformationsPreparation.Location = new System.Drawing.Point(3, 16);
			this.tab1PanelInformationsPreparation.Name = "tab1PanelInformationsPreparation";
			this.tab1PanelInformationsPreparation.RowCount = 3;
			this.tab1PanelInformationsPreparation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab1PanelInformationsPreparation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tab1PanelInformationsPreparation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tab1PanelInformationsPreparation.Size = new System.Drawing.Size(558, 282);
			this.tab1PanelInformationsPreparation.TabIndex = 0;
			// 
			// tab1LabelRationQuantite
			// 
			this.tab1LabelRationQuantite.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab1LabelRationQuantite.AutoSize = true;
			this.tab1LabelRationQuantite.Location = new System.Drawing.Point(3, 5);
			this.tab1LabelRationQuantite.Name = "tab1LabelRationQuantite";
			this.tab1LabelRationQuantite.Size = new System.Drawing.Size(66, 19);
			this.tab1LabelRationQuantite.TabIndex = 0;
			this.tab1LabelRationQuantite.Text = "Quantité :";
			// 
			// tab1LabelRationIngredients
			// 
			this.tab1LabelRationIngredients.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab1LabelRationIngredients.AutoSize = true;
			this.tab1LabelRationIngredients.Location = new System.Drawing.Point(3, 83);
			this.tab1LabelRationIngredients.Name = "tab1LabelRationIngredients";
			this.tab1LabelRationIngredients.Size = new System.Drawing.Size(80, 19);
			this.tab1LabelRationIngredients.TabIndex = 1;
			this.tab1LabelRationIngredients.Text = "Ingrédients :";
			// 
			// tab1LabelRationCommentaire
			// 
			this.tab1LabelRationCommentaire.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab1LabelRationCommentaire.AutoSize = true;
			this.tab1LabelRationCommentaire.Location = new System.Drawing.Point(3, 209);
			this.tab1LabelRationCommentaire.Name = "tab1LabelRationCommentaire";
			this.tab1LabelRationCommentaire.Size = new System.Drawing.Size(97, 19);
			this.tab1LabelRationCommentaire.TabIndex = 2;
			this.tab1LabelRationCommentaire.Text = "Commentaire :";
			// 
			// tab1TextBoxQuantiteRation
			// 
			this.tab1TextBoxQuantiteRation.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tab1TextBoxQuantiteRation.CustomButton.Image = null;
			this.tab1TextBoxQuantiteRation.CustomButton.Location = new System.Drawing.Point(58, 1);
			this.tab1TextBoxQuantiteRation.CustomButton.Name = "";
			this.tab1TextBoxQuantiteRation.CustomButton.Size = new System.Drawing.Size(21, 21);
			this.tab1TextBoxQuantiteRation.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.tab1TextBoxQuantiteRation.CustomButton.TabIndex = 1;
			this.tab1TextBoxQuantiteRation.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.tab1TextBoxQuantiteRation.CustomButton.UseSelectable = true;
			this.tab1TextBoxQuantiteRation.CustomButton.Visible = false;
			this.tab1TextBoxQuantiteRation.Lines = new string[0];
			this.tab1TextBoxQuantiteRation.Location = new System.Drawing.Point(132, 3);
			this.tab1TextBoxQuantiteRation.MaxLength = 32767;
			this.tab1TextBoxQuantiteRation.Name = "tab1TextBoxQuantiteRation";
			this.tab1TextBoxQuantiteRation.PasswordChar = '\0';
			this.tab1TextBoxQuantiteRation.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tab1TextBoxQuantiteRation.SelectedText = "";
			this.tab1TextBoxQuantiteRation.SelectionLength = 0;
			this.tab1TextBoxQuantiteRation.SelectionStart = 0;
			this.tab1TextBoxQuantiteRation.ShortcutsEnabled = true;
			this.tab1TextBoxQuantiteRation.Size = new System.Drawing.Size(80, 23);
			this.tab1TextBoxQuantiteRation.TabIndex = 3;
			this.tab1TextBoxQuantiteRation.UseSelectable = true;
			this.tab1TextBoxQuantiteRation.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
			this.tab1TextBoxQuantiteRation.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.tab1TextBoxQuantiteRation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxDecimal_KeyPress);
			this.tab1TextBoxQuantiteRation.Leave += new System.EventHandler(this.textBoxQuantiteRation_Leave);
			// 
			// tab1OlvIngredients
			// 
			this.tab1OlvIngredients.AllowColumnReorder = true;
			this.tab1OlvIngredients.AllowDrop = true;
			this.tab1OlvIngredients.CellEditUseWholeCell = false;
			this.tab1PanelInformationsPreparation.SetColumnSpan(this.tab1OlvIngredients, 2);
			this.tab1OlvIngredients.CreateurListe = null;
			this.tab1OlvIngredients.Cursor = System.Windows.Forms.Cursors.Default;
			this.tab1OlvIngredients.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab1OlvIngredients.EmptyListMsg = "";
			this.tab1OlvIngredients.FullRowSelect = true;
			this.tab1OlvIngredients.HeaderWordWrap = true;
			this.tab1OlvIngredients.HideSelection = false;
			this.tab1OlvIngredients.Location = new System.Drawing.Point(132, 33);
			this.tab1OlvIngredients.MenuLabelGroupBy = "Grouper par \'{0}\'";
			this.tab1OlvIngredients.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
			this.tab1OlvIngredients.MenuLabelSortAscending = "Tri ascendant";
			this.tab1OlvIngredients.MenuLabelSortDescending = "Tri descendant";
			this.tab1OlvIngredients.MenuLabelTurnOffGroups = "Dégrouper";
			this.tab1OlvIngredients.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
			this.tab1OlvIngredients.MenuLabelUnsort = "Annuler tri";
			this.tab1OlvIngredients.Name = "tab1OlvIngredients";
			this.tab1OlvIngredients.ShowCommandMenuOnRightClick = true;
			this.tab1OlvIngredients.ShowGroups = false;
			this.tab1OlvIngredients.ShowItemToolTips = true;
			this.tab1OlvIngredients.Size = new System.Drawing.Size(342, 120);
			this.tab1OlvIngredients.SortGroupItemsByPrimaryColumn = false;
			this.tab1OlvIngredients.TabIndex = 4;
			this.tab1OlvIngredients.TintSortColumn = true;
			this.tab1OlvIngredients.UnfocusedSelectedBackColor = System.Drawing.SystemColors.Highlight;
			this.tab1OlvIngredients.UnfocusedSelectedForeColor = System.Drawing.SystemColors.HighlightText;
			this.tab1OlvIngredients.UseAlternatingBackColors = true;
			this.tab1OlvIngredients.UseCompatibleStateImageBehavior = false;
			this.tab1OlvIngredients.UseFilterIndicator = true;
			this.tab1OlvIngredients.UseFiltering = true;
			this.tab1OlvIngredients.UseHotItem = true;
			this.tab1OlvIngredients.View = System.Windows.Forms.View.Details;
			// 
			// tab1TextBoxRationCommentaire
			// 
			this.tab1PanelInformationsPreparation.SetColumnSpan(this.tab1TextBoxRationCommentaire, 2);
			this.tab1TextBoxRationCommentaire.CustomButton.Image = null;
			this.tab1TextBoxRationCommentaire.CustomButton.Location = new System.Drawing.Point(224, 2);
			this.tab1TextBoxRationCommentaire.CustomButton.Name = "";
			this.tab1TextBoxRationCommentaire.CustomButton.Size = new System.Drawing.Size(115, 115);
			this.tab1TextBoxRationCommentaire.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.tab1TextBoxRationCommentaire.CustomButton.TabIndex = 1;
			this.tab1TextBoxRationCommentaire.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.tab1TextBoxRationCommentaire.CustomButton.UseSelectable = true;
			this.tab1TextBoxRationCommentaire.CustomButton.Visible = false;
			this.tab1TextBoxRationCommentaire.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab1TextBoxRationCommentaire.Lines = new string[0];
			this.tab1TextBoxRationCommentaire.Location = new System.Drawing.Point(132, 159);
			this.tab1TextBoxRationCommentaire.MaxLength = 32767;
			this.tab1TextBoxRationCommentaire.Multiline = true;
			this.tab1TextBoxRationCommentaire.Name = "tab1TextBoxRationCommentaire";
			this.tab1TextBoxRationCommentaire.PasswordChar = '\0';
			this.tab1TextBoxRationCommentaire.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tab1TextBoxRationCommentaire.SelectedText = "";
			this.tab1TextBoxRationCommentaire.SelectionLength = 0;
			this.tab1TextBoxRationCommentaire.SelectionStart = 0;
			this.tab1TextBoxRationCommentaire.ShortcutsEnabled = true;
			this.tab1TextBoxRationCommentaire.Size = new System.Drawing.Size(342, 120);
			this.tab1TextBoxRationCommentaire.TabIndex = 5;
			this.tab1TextBoxRationCommentaire.UseSelectable = true;
			this.tab1TextBoxRationCommentaire.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
			this.tab1TextBoxRationCommentaire.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.tab1TextBoxRationCommentaire.Leave += new System.EventHandler(this.textBoxCommentaire_Leave);
			// 
			// tab1BoutonModifierIngredients
			// 
			this.tab1BoutonModifierIngredients.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tab1BoutonModifierIngredients.Location = new System.Drawing.Point(480, 81);
			this.tab1BoutonModifierIngredients.Name = "tab1BoutonModifierIngredients";
			this.tab1BoutonModifierIngredients.Size = new System.Drawing.Size(75, 23);
			this.tab1BoutonModifierIngredients.TabIndex = 6;
			this.tab1BoutonModifierIngredients.Text = "Modifier";
			this.tab1BoutonModifierIngredients.UseSelectable = true;
			this.tab1BoutonModifierIngredients.Click += new System.EventHandler(this.boutonModifierIngredients_Click);
			// 
			// tab1LabelUniteMesureRation
			// 
			this.tab1LabelUniteMesureRation.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab1LabelUniteMesureRation.AutoSize = true;
			this.tab1LabelUniteMesureRation.Location = new System.Drawing.Point(218, 15);
			this.tab1LabelUniteMesureRation.Name = "tab1LabelUniteMesureRation";
			this.tab1LabelUniteMesureRation.Size = new System.Drawing.Size(0, 0);
			this.tab1LabelUniteMesureRation.TabIndex = 7;
			// 
			// tab1LabelInfosMelangeAliments
			// 
			this.tab1LabelInfosMelangeAliments.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab1LabelInfosMelangeAliments.AutoSize = true;
			this.tab1LabelInfosMelangeAliments.Location = new System.Drawing.Point(3, 5);
			this.tab1LabelInfosMelangeAliments.Margin = new System.Windows.Forms.Padding(3, 5, 3, 6);
			this.tab1LabelInfosMelangeAliments.Name = "tab1LabelInfosMelangeAliments";
			this.tab1LabelInfosMelangeAliments.Size = new System.Drawing.Size(488, 19);
			this.tab1LabelInfosMelangeAliments.TabIndex = 1;
			this.tab1LabelInfosMelangeAliments.Text = "Cliquez sur un mélange d\'aliments pour modifier ses informations de préparation.";
			// 
			// tab1LabelMelangeAliments
			// 
			this.tab1LabelMelangeAliments.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab1LabelMelangeAliments.AutoSize = true;
			this.tab1LabelMelangeAliments.Location = new System.Drawing.Point(573, 5);
			this.tab1LabelMelangeAliments.Name = "tab1LabelMelangeAliments";
			this.tab1LabelMelangeAliments.Size = new System.Drawing.Size(138, 19);
			this.tab1LabelMelangeAliments.TabIndex = 4;
			this.tab1LabelMelangeAliments.Text = "labelMelangeAliments";
			// 
			// tab2
			// 
			this.tab2.Controls.Add(this.tab2Panel);
			this.tab2.HorizontalScrollbarBarColor = true;
			this.tab2.HorizontalScrollbarHighlightOnWheel = false;
			this.tab2.HorizontalScrollbarSize = 10;
			this.tab2.Location = new System.Drawing.Point(4, 38);
			this.tab2.Name = "tab2";
			this.tab2.Size = new System.Drawing.Size(1146, 428);
			this.tab2.TabIndex = 1;
			this.tab2.Text = "Offerts et Refus";
			this.tab2.VerticalScrollbarBarColor = true;
			this.tab2.VerticalScrollbarHighlightOnWheel = false;
			this.tab2.VerticalScrollbarSize = 10;
			// 
			// tab2Panel
			// 
			this.tab2Panel.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tab2Panel.BackColor = System.Drawing.SystemColors.Window;
			this.tab2Panel.ColumnCount = 5;
			this.tab2Panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.tab2Panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
			this.tab2Panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
			this.tab2Panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
			this.tab2Panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
			this.tab2Panel.Controls.Add(this.tab2DataGridView, 0, 1);
			this.tab2Panel.Controls.Add(this.tab2LabelOffertsPrevisionnels, 2, 0);
			this.tab2Panel.Controls.Add(this.tab2LabelRefusGlobal, 3, 0);
			this.tab2Panel.Controls.Add(this.tab2LabelRefus, 4, 0);
			this.tab2Panel.Controls.Add(this.tab2LabelOfferts, 1, 0);
			this.tab2Panel.Controls.Add(this.tab2LabelLegende, 0, 0);
			this.tab2Panel.Location = new System.Drawing.Point(3, 3);
			this.tab2Panel.Name = "tab2Panel";
			this.tab2Panel.RowCount = 2;
			this.tab2Panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab2Panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tab2Panel.Size = new System.Drawing.Size(1140, 422);
			this.tab2Panel.TabIndex = 2;
			// 
			// tab2DataGridView
			// 
			this.tab2DataGridView.AllowUserToAddRows = false;
			this.tab2DataGridView.AllowUserToDeleteRows = false;
			this.tab2DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tab2Panel.SetColumnSpan(this.tab2DataGridView, 5);
			this.tab2DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab2DataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.tab2DataGridView.Location = new System.Drawing.Point(3, 33);
			this.tab2DataGridView.Name = "tab2DataGridView";
			this.tab2DataGridView.RowHeadersVisible = false;
			this.tab2DataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.tab2DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.tab2DataGridView.Size = new System.Drawing.Size(1134, 386);
			this.tab2DataGridView.TabIndex = 0;
			this.tab2DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.tab2DataGridView_CellEndEdit);
			// 
			// tab2LabelOffertsPrevisionnels
			// 
			this.tab2LabelOffertsPrevisionnels.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tab2LabelOffertsPrevisionnels.AutoSize = true;
			this.tab2LabelOffertsPrevisionnels.Location = new System.Drawing.Point(379, 5);
			this.tab2LabelOffertsPrevisionnels.Name = "tab2LabelOffertsPrevisionnels";
			this.tab2LabelOffertsPrevisionnels.Size = new System.Drawing.Size(128, 19);
			this.tab2LabelOffertsPrevisionnels.TabIndex = 2;
			this.tab2LabelOffertsPrevisionnels.Text = "Offerts prévisionnels";
			this.tab2LabelOffertsPrevisionnels.UseCustomBackColor = true;
			// 
			// tab2LabelRefusGlobal
			// 
			this.tab2LabelRefusGlobal.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tab2LabelRefusGlobal.AutoSize = true;
			this.tab2LabelRefusGlobal.Location = new System.Drawing.Point(596, 5);
			this.tab2LabelRefusGlobal.Name = "tab2LabelRefusGlobal";
			this.tab2LabelRefusGlobal.Size = new System.Drawing.Size(105, 19);
			this.tab2LabelRefusGlobal.TabIndex = 3;
			this.tab2LabelRefusGlobal.Text = "   Refus global   ";
			this.tab2LabelRefusGlobal.UseCustomBackColor = true;
			// 
			// tab2LabelRefus
			// 
			this.tab2LabelRefus.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tab2LabelRefus.AutoSize = true;
			this.tab2LabelRefus.Location = new System.Drawing.Point(843, 5);
			this.tab2LabelRefus.Name = "tab2LabelRefus";
			this.tab2LabelRefus.Size = new System.Drawing.Size(204, 19);
			this.tab2LabelRefus.TabIndex = 4;
			this.tab2LabelRefus.Text = "Refus (calculés automatiquement)";
			this.tab2LabelRefus.UseCustomBackColor = true;
			// 
			// tab2LabelOfferts
			// 
			this.tab2LabelOfferts.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tab2LabelOfferts.AutoSize = true;
			this.tab2LabelOfferts.Location = new System.Drawing.Point(201, 5);
			this.tab2LabelOfferts.Name = "tab2LabelOfferts";
			this.tab2LabelOfferts.Size = new System.Drawing.Size(74, 19);
			this.tab2LabelOfferts.TabIndex = 1;
			this.tab2LabelOfferts.Text = "   Offerts   ";
			this.tab2LabelOfferts.UseCustomBackColor = true;
			// 
			// tab2LabelLegende
			// 
			this.tab2LabelLegende.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tab2LabelLegende.AutoSize = true;
			this.tab2LabelLegende.Location = new System.Drawing.Point(35, 5);
			this.tab2LabelLegende.Name = "tab2LabelLegende";
			this.tab2LabelLegende.Size = new System.Drawing.Size(66, 19);
			this.tab2LabelLegende.TabIndex = 5;
			this.tab2LabelLegende.Text = "Légende :";
			// 
			// communLabelRegime
			// 
			this.communLabelRegime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.communLabelRegime.AutoSize = true;
			this.communLabelRegime.Location = new System.Drawing.Point(3, 35);
			this.communLabelRegime.Name = "communLabelRegime";
			this.communLabelRegime.Size = new System.Drawing.Size(61, 19);
			this.communLabelRegime.TabIndex = 7;
			this.communLabelRegime.Text = "Régime :";
			// 
			// communLabelNomRegime
			// 
			this.communLabelNomRegime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.communLabelNomRegime.AutoSize = true;
			this.communPanelPrincipal.SetColumnSpan(this.communLabelNomRegime, 2);
			this.communLabelNomRegime.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.communLabelNomRegime.Location = new System.Drawing.Point(89, 35);
			this.communLabelNomRegime.Name = "communLabelNomRegime";
			this.communLabelNomRegime.Size = new System.Drawing.Size(126, 19);
			this.communLabelNomRegime.TabIndex = 8;
			this.communLabelNomRegime.Text = "labelNomRegime";
			this.communLabelNomRegime.UseCustomForeColor = true;
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// SaisieRegimeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
			this.CancelButton = this.communBoutonAnnuler;
			this.ClientSize = new System.Drawing.Size(1200, 700);
			this.Controls.Add(this.communPanelPrincipal);
			this.Name = "SaisieRegimeForm";
			this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 10);
			this.Resizable = false;
			this.Text = "Saisie d\'offerts et refus par régime";
			this.communPanelPrincipal.ResumeLayout(false);
			this.communPanelPrincipal.PerformLayout();
			this.communPanelBoutons.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tab1.ResumeLayout(false);
			this.tab1Panel.ResumeLayout(false);
			this.tab1Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.tab1OlvAliments)).EndInit();
			this.tab1GroupBoxPreparationDate.ResumeLayout(false);
			this.tab1GroupBoxPreparationDate.PerformLayout();
			this.tab1PanelDatePreparation.ResumeLayout(false);
			this.tab1PanelDatePreparation.PerformLayout();
			this.tab1GroupBoxPreparationInformations.ResumeLayout(false);
			this.tab1PanelInformationsPreparation.ResumeLayout(false);
			this.tab1PanelInformationsPreparation.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.tab1OlvIngredients)).EndInit();
			this.tab2.ResumeLayout(false);
			this.tab2Panel.ResumeLayout(false);
			this.tab2Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.tab2DataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Main layout table. Its fourth row, set to 100 percent, gives the tab control all the
		/// spare height.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel communPanelPrincipal;
		private MetroFramework.Controls.MetroLabel communLabelLot;
		private MetroFramework.Controls.MetroLabel communLabelOffertDate;
		private MetroFramework.Controls.MetroLabel tab1LabelRefusDate;
		private System.Windows.Forms.FlowLayoutPanel communPanelBoutons;
		private MetroFramework.Controls.MetroButton communBoutonEnregistrer;
		private MetroFramework.Controls.MetroButton communBoutonAnnuler;
		private MetroFramework.Controls.MetroLabel communLabelNomLot;
		/// <summary>
		/// The day of the offer. Its changes can reload the regime period.
		/// </summary>
		private System.Windows.Forms.DateTimePicker communDateTimePickerOffertDate;
		private System.Windows.Forms.DateTimePicker communDateTimePickerOffertHeure;
		private System.Windows.Forms.DateTimePicker communDateTimePickerRefusDate;
		private System.Windows.Forms.DateTimePicker communDateTimePickerRefusHeure;
		private MetroFramework.Controls.MetroTabControl tabControl;
		private MetroFramework.Controls.MetroTabPage tab1;
		private MetroFramework.Controls.MetroTabPage tab2;
		private System.Windows.Forms.TableLayoutPanel tab2Panel;
		private MetroFramework.Controls.MetroLabel communLabelRegime;
		private MetroFramework.Controls.MetroLabel communLabelNomRegime;
		private System.Windows.Forms.TableLayoutPanel tab1Panel;
		/// <summary>
		/// Lists the foods of the current period. Its selection drives the mixed-ration panel.
		/// </summary>
		private sime.commun_alimentation.draverex.DRAVEREXObjectListView tab1OlvAliments;
		private MetroFramework.Controls.MetroLabel tab1LabelInfosMelangeAliments;
		private System.Windows.Forms.GroupBox tab1GroupBoxPreparationDate;
		private System.Windows.Forms.GroupBox tab1GroupBoxPreparationInformations;
		private System.Windows.Forms.TableLayoutPanel tab1PanelDatePreparation;
		private System.Windows.Forms.TableLayoutPanel tab1PanelInformationsPreparation;
		private MetroFramework.Controls.MetroRadioButton tab1RadioButtonNouvelleRation;
		private MetroFramework.Controls.MetroRadioButton tab1RadioButtonRationExistante;
		private System.Windows.Forms.DateTimePicker tab1DateTimePickerDateFabrication;
		private System.Windows.Forms.DateTimePicker tab1DateTimePickerHeureFabrication;
		/// <summary>
		/// Existing rations for the selected mixed food, displayed by fabrication date.
		/// </summary>
		private System.Windows.Forms.ComboBox tab1ComboBoxRation;
		private MetroFramework.Controls.MetroLabel tab1LabelRationQuantite;
		private MetroFramework.Controls.MetroLabel tab1LabelRationIngredients;
		private MetroFramework.Controls.MetroLabel tab1LabelRationCommentaire;
		private MetroFramework.Controls.MetroTextBox tab1TextBoxQuantiteRation;
		private sime.commun_alimentation.draverex.DRAVEREXObjectListView tab1OlvIngredients;
		private MetroFramework.Controls.MetroTextBox tab1TextBoxRationCommentaire;
		private MetroFramework.Controls.MetroButton tab1BoutonModifierIngredients;
		private MetroFramework.Controls.MetroLabel tab1LabelUniteMesureRation;
		private MetroFramework.Controls.MetroLabel tab1LabelMelangeAliments;
		/// <summary>
		/// The offer and refusal grid. Its columns come only from InitAffichageOffertsRefus, rows
		/// cannot be added or deleted by the user, and editing starts on entering a cell.
		/// </summary>
		private System.Windows.Forms.DataGridView tab2DataGridView;
		/// <summary>
		/// Shows the validation messages collected by FormulaireValide next to their controls,
		/// without blinking.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider;
		private MetroFramework.Controls.MetroLabel tab2LabelOfferts;
		private MetroFramework.Controls.MetroLabel tab2LabelOffertsPrevisionnels;
		private MetroFramework.Controls.MetroLabel tab2LabelRefusGlobal;
		private MetroFramework.Controls.MetroLabel tab2LabelRefus;
		private MetroFramework.Controls.MetroLabel tab2LabelLegende;

		#endregion
	}

}

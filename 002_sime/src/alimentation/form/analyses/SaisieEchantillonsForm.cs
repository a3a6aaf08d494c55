/*
 * Dialog that records analysis samples for one actual distribution session, either as one global
 * row or as one row per distribution element. The constructor builds a SaisieEchantillonsVue and
 * fills the labels and date limits. InitValeursAnalyses then builds one column per characteristic
 * and draws the rows for the selected entry mode. On save, each grid row is turned into an
 * Echantillon in vue.Echantillons. The view checks them before saving, and the form stays open
 * when the check fails.
 */
using MetroFramework.Forms;
using sime.alimentation.business.analyses;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.session;
using sime.alimentation.vues.analyses;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.form;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace sime.alimentation.form.analyses {
    public partial class SaisieEchantillonsForm : MetroForm {

        /// <summary>
        /// Column positions set once by InitValeursAnalyses and read by the edit check and by
        /// GetEchantillon: entity 0, number 1, quantity 2, and the characteristics from 3 up to
        /// ColumnCount - 1.
        /// </summary>
        private int indiceColonneEntite;
        private int indiceColonneNumeroEchantillon;
        private int indiceColonneQuantiteEchantillon;
        private int indiceColonnePremiereCaracteristique;

        private SaisieEchantillonsVue vue;

        public SaisieEchantillonsForm(AbstractSessionDistributionReelle sessionDistribution, IEnumerable<AbstractEntiteAnimal> entites) {
            InitializeComponent();
            vue = new SaisieEchantillonsVue(sessionDistribution, entites);

            labelAlimentLibelle.Text = sessionDistribution.Ration.ToString();
            labelElementPreleveLibelle.Text = (sessionDistribution is SessionOfferts ? "Offert" : "Refus") + " du " + Utilitaire.FormatShortDateShortTime(sessionDistribution.Date, EnumSeparateurDateHeure.A);

            // Both pickers share the same lower bound, taken from the sampled session, so the
            // sample time chosen in the pickers cannot fall before it.
            DateTime dateMin = Echantillon.GetDateReferenceSessionPrelevee(sessionDistribution);
            dateEchantillon.Value = sessionDistribution.Date;
            dateEchantillon.MinDate = dateMin;
            heureEchantillon.Value = sessionDistribution.Date;
            heureEchantillon.MinDate = dateMin;

            // Setting Checked raises rbTypeSaisie_CheckedChanged before any column exists.
            // AfficherLignes ignores that call because ColumnCount is still 0, and
            // InitValeursAnalyses draws the first rows itself.
            rbSaisieGlobale.Checked = true;

            InitValeursAnalyses();
        }

        /// <summary>
        /// The event is wired to both radio buttons, so one switch can run AfficherLignes twice.
        /// Each run rebuilds the rows from scratch, so the final state wins, but any values already
        /// typed are lost.
        /// </summary>
        private void rbTypeSaisie_CheckedChanged(object sender, EventArgs e) {
            AfficherLignes();
        }

        /// <summary>
        /// Checks numeric cells as soon as an edit ends, so a bad value is caught before
        /// Enregistrer reads the grid.
        /// </summary>
        private void dataGridViewValeursAnalyses_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            ModificationCelluleValeursAnalyses(e.RowIndex, e.ColumnIndex);
        }

        private void boutonEnregistrer_Click(object sender, EventArgs e) {
            Enregistrer();
        }

        private void boutonAnnuler_Click(object sender, EventArgs e) {
            Annuler();
        }

        #region partie valeurs analyses

        /// <summary>
        /// Builds columns in the fixed order that the index fields record. Each characteristic
        /// column keeps its Caracteristique in Tag, and later code reads its Type from there. Type
        /// 'D' gets a calendar column, 'L' a combo filled with the discrete values, and any other
        /// type a text column. Only 'N' characteristics show their unit in the header.
        /// </summary>
        private void InitValeursAnalyses() {
            int indiceColonne = 0;

            DataGridViewTextBoxColumn colEntite = new DataGridViewTextBoxColumn();
            colEntite.Frozen = true;
            colEntite.HeaderText = "Animal";
            colEntite.ReadOnly = true;
            dataGridViewValeursAnalyses.Columns.Add(colEntite);
            indiceColonneEntite = indiceColonne++;

            DataGridViewTextBoxColumn colNumeroEchantillon = new DataGridViewTextBoxColumn();
            colNumeroEchantillon.HeaderText = "Numéro" + System.Environment.NewLine + "échantillon";
            dataGridViewValeursAnalyses.Columns.Add(colNumeroEchantillon);
            indiceColonneNumeroEchantillon = indiceColonne++;

            DataGridViewTextBoxColumn colQuantiteEchantillon = new DataGridViewTextBoxColumn();
            colQuantiteEchantillon.HeaderText = "Quantité" + System.Environment.NewLine + "échantillon (" + vue.SessionDistribution.Ration.Aliment.UniteMesure + ")";
            dataGridViewValeursAnalyses.Columns.Add(colQuantiteEchantillon);
            indiceColonneQuantiteEchantillon = indiceColonne++;

            indiceColonnePremiereCaracteristique = indiceColonne;
            foreach (Caracteristique caracteristique in vue.Caracteristiques) {
                DataGridViewColumn col;
                switch (caracteristique.Type) {
                case 'D':
                    col = new CalendarColumn();
                    break;
                case 'L':
                    DataGridViewComboBoxColumn comboCol = new DataGridViewComboBoxColumn();
                    foreach (ValeurDiscrete valeurDiscrete in caracteristique.ValeursDiscretes) {
                        comboCol.Items.Add(valeurDiscrete.Valeur);
                    }
                    col = comboCol;
                    break;
                default:
                    col = new DataGridViewTextBoxColumn();
                    break;
                }
                col.HeaderText = caracteristique.Nom;
                if (caracteristique.Type == 'N' && caracteristique.UniteMesure != null) {
                    col.HeaderText += System.Environment.NewLine + "(" + caracteristique.UniteMesure + ")";
                }
                col.Tag = caracteristique;
                dataGridViewValeursAnalyses.Columns.Add(col);
            }

            AfficherLignes();
        }

        /// <summary>
        /// The ColumnCount guard covers the radio event raised during the constructor, before the
        /// columns are built.
        /// </summary>
        private void AfficherLignes() {
            if (dataGridViewValeursAnalyses.ColumnCount > 0) {
                if (rbSaisieGlobale.Checked) {
                    AfficherLignesSaisieGlobale();
                } else {
                    AfficherLignesSaisieParEntites();
                }
            }
        }

        /// <summary>
        /// Global mode hides the entity column and shows one untagged row. The three fixed cells
        /// start empty, and each characteristic cell starts as null.
        /// </summary>
        private void AfficherLignesSaisieGlobale() {
            dataGridViewValeursAnalyses.Rows.Clear();
            dataGridViewValeursAnalyses.Columns[indiceColonneEntite].Visible = false;

            IList<object> valeursTmp = new List<object>();
            valeursTmp.Add(string.Empty);
            valeursTmp.Add(string.Empty);
            valeursTmp.Add(string.Empty);
            for (int i = 0; i < vue.Caracteristiques.Count; i++) {
                valeursTmp.Add(null);
            }

            dataGridViewValeursAnalyses.Rows.Add(valeursTmp.ToArray());
        }

        /// <summary>
        /// One row per distribution element, with the element stored in the row Tag; GetEchantillon
        /// casts that Tag in per-animal mode. numLig follows the new row's index, which works
        /// because the grid was cleared just before.
        /// </summary>
        private void AfficherLignesSaisieParEntites() {
            dataGridViewValeursAnalyses.Rows.Clear();
            dataGridViewValeursAnalyses.Columns[indiceColonneEntite].Visible = true;

            int numLig = 0;
            IList<object> valeursTmp;
            foreach (AbstractElementDistributionReel elementDistributionReel in vue.SessionDistribution.ElementsDistribution) {
                valeursTmp = new List<object>();
                valeursTmp.Add(vue.GetLabelEntite(elementDistributionReel.Entite));
                valeursTmp.Add(string.Empty);
                valeursTmp.Add(string.Empty);
                for (int i = 0; i < vue.Caracteristiques.Count; i++) {
                    valeursTmp.Add(null);
                }

                dataGridViewValeursAnalyses.Rows.Add(valeursTmp.ToArray());
                dataGridViewValeursAnalyses.Rows[numLig++].Tag = elementDistributionReel;
            }
        }

        /// <summary>
        /// The column-index test must come before the Tag cast, because the fixed columns carry no
        /// Caracteristique. A non-decimal entry in the quantity column or in an 'N' column shows an
        /// error and clears the cell.
        /// </summary>
        private void ModificationCelluleValeursAnalyses(int numLigne, int numColonne) {
            if (numColonne == indiceColonneQuantiteEchantillon ||
                (numColonne >= indiceColonnePremiereCaracteristique && ((Caracteristique)dataGridViewValeursAnalyses.Columns[numColonne].Tag).Type == 'N')) {
                if (!FormHelper.IsDecimal(dataGridViewValeursAnalyses, numLigne, numColonne, true)) {
                    AfficheurMessage.Instance.AfficherMessageErreur("Valeur incorrecte.", this);
                    dataGridViewValeursAnalyses[numColonne, numLigne].Value = string.Empty;
                }
            }
        }

        #endregion

        #region actions

        /// <summary>
        /// The sample time joins the day from one picker with the hour, minute and second from the
        /// other. Every value saved in one pass gets the same DateValeur, taken from the current
        /// time. The set is rebuilt on each save attempt, so a retry after a failed check does not
        /// add duplicates.
        /// </summary>
        private void CreerEchantillons() {
            
            bool isSaisieGlobale = rbSaisieGlobale.Checked;
            DateTime dateEchantillon = new DateTime(this.dateEchantillon.Value.Year, this.dateEchantillon.Value.Month, this.dateEchantillon.Value.Day,
                        heureEchantillon.Value.Hour, heureEchantillon.Value.Minute, heureEchantillon.Value.Second);
            DateTime dateValeurEchantillon = DateTime.Now;

            vue.Echantillons = new HashSet<Echantillon>();
            Echantillon tmpEchantillon;
            foreach (DataGridViewRow row in dataGridViewValeursAnalyses.Rows) {
                tmpEchantillon = GetEchantillon(row, isSaisieGlobale, dateEchantillon, dateValeurEchantillon);
                if (tmpEchantillon != null) {
                    vue.Echantillons.Add(tmpEchantillon);
                }
            }
        }

        /// <summary>
        /// In global mode the sample belongs to the session; otherwise it belongs to the element in
        /// row.Tag. The quantity is set only when its cell parses as a decimal. Each non-blank
        /// characteristic cell gives a ValeurCaracteristiqueEchantillon tied to this sample and its
        /// column's Caracteristique. A 'D' value is parsed and written back as a short date string
        /// without its time.
        /// </summary>
        private Echantillon GetEchantillon(DataGridViewRow row, bool isSaisieGlobale, DateTime dateEchantillon, DateTime dateValeurEchantillon) {
            Echantillon echantillon;
            string numEchantillon = FormHelper.GetValue(row, this.indiceColonneNumeroEchantillon);
            if (isSaisieGlobale) {
                echantillon = new Echantillon(this.vue.SessionDistribution, dateEchantillon, numEchantillon);
            } else {
                echantillon = new Echantillon((AbstractElementDistributionReel)row.Tag, dateEchantillon, numEchantillon);
            }

            decimal decimalValue;
            //Quantité
            if (FormHelper.TryGetDecimal(row, indiceColonneQuantiteEchantillon, out decimalValue, false)) {
                echantillon.Quantite = decimalValue;
            }

            //Valeurs des caractéristiques
            string valeur;
            for (int numCol = indiceColonnePremiereCaracteristique; numCol < dataGridViewValeursAnalyses.ColumnCount; numCol++) {
                valeur = FormHelper.GetValue(row, numCol);
                if (!string.IsNullOrWhiteSpace(valeur)) {
                    Caracteristique caracteristique = (Caracteristique)dataGridViewValeursAnalyses.Columns[numCol].Tag;
                    switch (caracteristique.Type) {
                    case 'D':
                        valeur = DateTime.Parse(valeur).ToShortDateString();
                        break;
                    }
                    // The new object is not stored in a local here; the Count test below reads
                    // echantillon.ValeursCaracteristiques.
                    new ValeurCaracteristiqueEchantillon(echantillon, caracteristique) {
                        DateValeur = dateValeurEchantillon,
                        Valeur = valeur
                    };
                }
            }

            // A row with a number or quantity but no characteristic value gives null, and
            // CreerEchantillons skips it.
            return echantillon.ValeursCaracteristiques.Count == 0 ? null : echantillon;
        }

        /// <summary>
        /// Error messages take priority: if there are any, they are shown and nothing is saved.
        /// Otherwise, confirmation messages are joined and the user can still accept with OK.
        /// </summary>
        private void Enregistrer() {
            try {
                CreerEchantillons();

                bool validationOK = false;
                ISet<string> messagesErreurValidation, messagesConfirmationValidation;
                if (vue.IsEchantillonsOK(out messagesErreurValidation, out messagesConfirmationValidation)) {
                    validationOK = true;
                } else {
                    string message = string.Empty;
                    if (messagesErreurValidation.Count > 0) {
                        foreach (string msg in messagesErreurValidation) {
                            message += msg + System.Environment.NewLine;
                        }
                        AfficheurMessage.Instance.AfficherMessageErreur(message, this);
                    } else if (messagesConfirmationValidation.Count > 0) {
                        foreach (string msg in messagesConfirmationValidation) {
                            message += msg + System.Environment.NewLine;
                        }
                        message += "Voulez-vous valider quand même la saisie ?";
                        validationOK = AfficheurMessage.Instance.AfficherMessageAvertissementChoix(message, this, MessageBoxButtons.OKCancel) == DialogResult.OK;
                    }
                }

                if (validationOK) {
                    vue.EnregistrerEchantillons();
                    Close();
                } else {
                    // The save button's DialogResult is OK, so a failed check resets DialogResult
                    // to None to keep the dialog open with its entries intact.
                    DialogResult = DialogResult.None;
                }
            } catch (Exception e) {
                // Any exception from building, checking or saving is shown as an error message,
                // and the dialog stays open for correction.
                DialogResult = DialogResult.None;
                AfficheurMessage.Instance.AfficherMessageErreur(e.Message, this);
            }
        }

        private void Annuler() {
            Close();
        }

        #endregion
    }
}

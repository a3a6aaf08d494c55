/*
 * Enters planned offers for a period, either for a set of animals on a site or for a single lot.
 * Both public constructors funnel into the private one, which seeds default parameters on the
 * period and mirrors them into the controls. The "Afficher les sessions" button copies the
 * controls into the period and asks the vue to rebuild the sessions. The grid then shows one row
 * per entity and one column per session, with the planned quantities in the cells. Valider reads
 * the parameters, builds sessions if none exist yet, writes the grid back into the offers and
 * saves. The dialog stays open when a quantity is invalid or the save fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.vues.distribution.offertRefus;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.distribution.offertRefus
{
    /// <summary>
    /// Saisie d'une période d'offerts prévisionnels pour des animaux ou un lot : aliment, une date ou une période
    /// (tous les N jours ou certains jours de la semaine), puis la quantité prévue par entité et par session.
    /// </summary>
    public class OffertsPrevisionnelsForm : DraverexBusinessBdForm
    {
        #region Attributs

        private Label labelAliment;
        private ComboBox comboBoxAliment;
        private RadioButton radioUneDate;
        private RadioButton radioPeriode;
        private Label labelDateDebut;
        private MetroDateTime dateTimePickerDebut;
        private Label labelDateFin;
        private MetroDateTime dateTimePickerFin;
        private RadioButton radioFrequenceNbJours;
        private NumericUpDown numericNbJours;
        private RadioButton radioJoursSemaine;
        /// <summary>
        /// Index 0 is Monday and index 6 is Sunday, matching JOURS and the order in which
        /// LireParametres reads them.
        /// </summary>
        private CheckBox[] checkBoxesJours;
        private CheckBox checkBoxRationne;
        private MetroButton boutonSessions;
        private DataGridView dataGridViewOffertsPrevisionnels;
        private MetroButton boutonValider;
        private MetroButton boutonAnnuler;

        /// <summary>
        /// The length of this array decides how many day check boxes are created.
        /// </summary>
        private static readonly string[] JOURS = { "Lun", "Mar", "Mer", "Jeu", "Ven", "Sam", "Dim" };

        private PeriodeOffertsPrevisionnelsVue Vue
        {
            get { return (PeriodeOffertsPrevisionnelsVue)vue; }
        }

        private PeriodeOffertsPrevisionnels Periode
        {
            get { return Vue.PeriodeOffertsPrevisionnels; }
        }

        #endregion Attributs

        #region Constructeurs

        /// <summary>
        /// Each animal is passed as an AbstractEntiteAnimal. The start date is the default working
        /// date with its time dropped.
        /// </summary>
        public OffertsPrevisionnelsForm(Site_Alimentation site, HashSet<Animal> animaux)
            : this(new PeriodeOffertsPrevisionnelsVue(site, animaux.Cast<AbstractEntiteAnimal>()), Gestionnaire.DateTravailDefaut.Date)
        {
        }

        /// <summary>
        /// The lot itself is the only entity, and the site is taken from the lot.
        /// </summary>
        public OffertsPrevisionnelsForm(AbstractLotAnimaux lot, DateTime date)
            : this(new PeriodeOffertsPrevisionnelsVue(lot.Site, new List<AbstractEntiteAnimal> { lot }), date.Date)
        {
        }

        private OffertsPrevisionnelsForm(PeriodeOffertsPrevisionnelsVue vuePeriode, DateTime date)
            : base(vuePeriode)
        {
            InitializeComponent();
            Text = "Saisie d'offerts prévisionnels";

            // The defaults are a rationed diet, a single date, and a frequency of every day. The
            // end date is six days after the start, a full week inclusive: a start on the 3rd
            // gives an end on the 9th.
            Periode.IsRegimeRationne = true;
            Periode.IsSaisieDate = true;
            Periode.DateDebut = date;
            Periode.DateFin = date.AddDays(6);
            Periode.IsFrequenceNbJours = true;
            Periode.FrequenceNbJours = 1;

            radioUneDate.Checked = true;
            // The end date is saved first because setting the start picker fires
            // dateTimePicker_ValueChanged. That handler copies the end picker's still-initial
            // value into Periode.DateFin.
            DateTime dateFin = Periode.DateFin;
            dateTimePickerDebut.Value = Periode.DateDebut;
            dateTimePickerFin.Value = dateFin;
            radioFrequenceNbJours.Checked = true;
            numericNbJours.Value = 1;
            checkBoxRationne.Checked = true;
            // This runs after the dates are set, so the food list is built once the period has its
            // final dates.
            ChargerAliments();
            GererAffichagePeriode();
            // Valider is the only control that depends on the modification right.
            boutonValider.Enabled = IsModificationAutorisee();
        }

        #endregion Constructeurs

        #region Evénements

        /// <summary>
        /// Both date radios sit directly on the form and share one exclusive group. This handler
        /// therefore fires whether the period radio is checked or unchecked.
        /// </summary>
        private void radioPeriode_CheckedChanged(object sender, EventArgs e)
        {
            GererAffichagePeriode();
        }

        /// <summary>
        /// Any change to either picker copies both dates into the period and reloads the food list.
        /// This also happens while the constructor is still running.
        /// </summary>
        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            Periode.DateDebut = dateTimePickerDebut.Value.Date;
            Periode.DateFin = dateTimePickerFin.Value.Date;
            ChargerAliments();
        }

        private void comboBoxAliment_SelectedIndexChanged(object sender, EventArgs e)
        {
            Periode.Aliment = comboBoxAliment.GetSelectedItem() as Aliment;
        }

        /// <summary>
        /// The grid is rebuilt from the sessions, so quantities typed but not yet saved are
        /// discarded.
        /// </summary>
        private void boutonSessions_Click(object sender, EventArgs e)
        {
            LireParametres();
            Vue.RafraichirSessions(true, false);
            AfficherSessions();
        }

        /// <summary>
        /// Sessions are generated here only when none exist yet and a food is selected.
        /// </summary>
        private void boutonValider_Click(object sender, EventArgs e)
        {
            LireParametres();
            if (Periode.SessionsOffertsPrevisionnels.Count == 0 && Periode.Aliment != null)
            {
                Vue.RafraichirSessions(true, false);
                AfficherSessions();
            }
            // Short-circuit evaluation means Enregistrer is never called when a quantity fails to
            // parse. DialogResult None keeps the modal window open.
            if (LireQuantites() && Enregistrer(true, false))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.None;
            }
        }

        private void boutonAnnuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion Evénements

        #region Méthodes privées

        private void ChargerAliments()
        {
            // The current Aliment is passed as the item to select. Whatever the combo ends up
            // selecting is then read back, so the period and the combo agree.
            FormHelper.InitComboBox(comboBoxAliment, Vue.Aliments.Cast<object>().ToArray(), true, Periode.Aliment);
            Periode.Aliment = comboBoxAliment.GetSelectedItem() as Aliment;
        }

        /// <summary>
        /// In single-date mode, the end date and frequency controls are disabled but keep their
        /// values. LireParametres later ignores the end picker.
        /// </summary>
        private void GererAffichagePeriode()
        {
            bool periode = radioPeriode.Checked;
            dateTimePickerFin.Enabled = periode;
            radioFrequenceNbJours.Enabled = periode;
            numericNbJours.Enabled = periode;
            radioJoursSemaine.Enabled = periode;
            foreach (CheckBox checkBox in checkBoxesJours)
            {
                checkBox.Enabled = periode;
            }
        }

        /// <summary>
        /// Reporte le choix de la date ou de la période et de la fréquence dans la période.
        /// </summary>
        private void LireParametres()
        {
            Periode.IsSaisieDate = radioUneDate.Checked;
            Periode.DateDebut = dateTimePickerDebut.Value.Date;
            // In single-date mode, the period covers exactly one day.
            Periode.DateFin = Periode.IsSaisieDate ? Periode.DateDebut : dateTimePickerFin.Value.Date;
            Periode.IsFrequenceNbJours = radioFrequenceNbJours.Checked;
            // The spinner's minimum is 0, so a frequency of 0 days can reach the period.
            Periode.FrequenceNbJours = (int)numericNbJours.Value;
            Periode.FrequenceLundi = checkBoxesJours[0].Checked;
            Periode.FrequenceMardi = checkBoxesJours[1].Checked;
            Periode.FrequenceMercredi = checkBoxesJours[2].Checked;
            Periode.FrequenceJeudi = checkBoxesJours[3].Checked;
            Periode.FrequenceVendredi = checkBoxesJours[4].Checked;
            Periode.FrequenceSamedi = checkBoxesJours[5].Checked;
            Periode.FrequenceDimanche = checkBoxesJours[6].Checked;
            Periode.IsRegimeRationne = checkBoxRationne.Checked;
            Periode.Aliment = comboBoxAliment.GetSelectedItem() as Aliment;
        }

        /// <summary>
        /// Une ligne par entité de la période, une colonne par session, les quantités prévues dans les cellules.
        /// </summary>
        private void AfficherSessions()
        {
            // Columns are cleared along with rows because the set of sessions can change between
            // calls.
            dataGridViewOffertsPrevisionnels.Rows.Clear();
            dataGridViewOffertsPrevisionnels.Columns.Clear();
            dataGridViewOffertsPrevisionnels.Columns.Add("entite", "Animal / Lot");
            dataGridViewOffertsPrevisionnels.Columns[0].ReadOnly = true;
            // Sorting by date keeps the columns chronological. Grid column i + 1 always
            // corresponds to sessions[i].
            IList<SessionOffertsPrevisionnels> sessions = Periode.SessionsOffertsPrevisionnels.OrderBy(s => s.Date).ToList();
            foreach (SessionOffertsPrevisionnels session in sessions)
            {
                // Column names are built from the date's ticks, so they are distinct for distinct
                // dates.
                int indiceColonne = dataGridViewOffertsPrevisionnels.Columns.Add("session" + session.Date.Ticks, session.Date.ToShortDateString());
                // The session stored in Tag is what LireQuantites reads back for this column.
                dataGridViewOffertsPrevisionnels.Columns[indiceColonne].Tag = session;
            }
            foreach (LienPeriodeOffertsPrevisionnelsEntite lien in Periode.LiensPeriodeOffertsPrevisionnelsEntite)
            {
                int indice = dataGridViewOffertsPrevisionnels.Rows.Add();
                DataGridViewRow ligne = dataGridViewOffertsPrevisionnels.Rows[indice];
                ligne.Tag = lien.Entite;
                ligne.Cells[0].Value = lien.Entite == null ? lien.ToString() : lien.Entite.ToString();
                for (int i = 0; i < sessions.Count; i++)
                {
                    // Quantities use "0.###" in the current culture: 3 shows as "3", 2.5 as "2.5",
                    // and 1.23456 rounds to "1.235".
                    OffertPrevisionnel offert = sessions[i].OffertsPrevisionnels.FirstOrDefault(o => lien.Entite != null && lien.Entite.Equals(o.Entite));
                    ligne.Cells[i + 1].Value = offert == null ? "" : offert.Quantite.ToString("0.###");
                }
            }
        }

        /// <summary>
        /// Reporte les quantités saisies dans les offerts prévisionnels des sessions ; une cellule vide n'a pas d'offert.
        /// </summary>
        private bool LireQuantites()
        {
            // The loop starts at 1 to skip the entity column. Each column's Tag is the session set
            // by AfficherSessions.
            for (int c = 1; c < dataGridViewOffertsPrevisionnels.Columns.Count; c++)
            {
                SessionOffertsPrevisionnels session = (SessionOffertsPrevisionnels)dataGridViewOffertsPrevisionnels.Columns[c].Tag;
                foreach (DataGridViewRow ligne in dataGridViewOffertsPrevisionnels.Rows)
                {
                    AbstractEntiteAnimal entite = (AbstractEntiteAnimal)ligne.Tag;
                    string texte = FormHelper.GetValue(ligne, c);
                    OffertPrevisionnel offert = session.OffertsPrevisionnels.FirstOrDefault(o => entite.Equals(o.Entite));
                    decimal quantite;
                    // An empty cell removes any existing offer for that entity and session.
                    if (string.IsNullOrWhiteSpace(texte))
                    {
                        if (offert != null)
                        {
                            session.OffertsPrevisionnels.Remove(offert);
                        }
                    }
                    else if (!decimal.TryParse(texte, out quantite))
                    {
                        // The first invalid cell stops the whole read. Cells processed before it
                        // have already updated their offers.
                        AfficheurMessage.Instance.AfficherMessageErreur("Valeur incorrecte.", this);
                        return false;
                    }
                    else
                    {
                        if (offert == null)
                        {
                            // A new offer is created and added to the session only when a quantity
                            // is entered where there was none.
                            offert = new OffertPrevisionnel(session, entite);
                            session.OffertsPrevisionnels.Add(offert);
                        }
                        offert.Quantite = quantite;
                    }
                }
            }
            return true;
        }

        #endregion Méthodes privées

        #region Composants

        /// <summary>
        /// The layout uses absolute positions. Day boxes sit at x = 85 + i × 55, so Sunday (i = 6)
        /// is at 415. The frequency radios live in their own panel, which makes them a separate
        /// exclusive group from the date radios.
        /// </summary>
        private void InitializeComponent()
        {
            labelAliment = new Label();
            comboBoxAliment = new ComboBox();
            radioUneDate = new RadioButton();
            radioPeriode = new RadioButton();
            labelDateDebut = new Label();
            dateTimePickerDebut = new MetroDateTime();
            labelDateFin = new Label();
            dateTimePickerFin = new MetroDateTime();
            radioFrequenceNbJours = new RadioButton();
            numericNbJours = new NumericUpDown();
            radioJoursSemaine = new RadioButton();
            checkBoxRationne = new CheckBox();
            boutonSessions = new MetroButton();
            dataGridViewOffertsPrevisionnels = new DataGridView();
            boutonValider = new MetroButton();
            boutonAnnuler = new MetroButton();
            ((System.ComponentModel.ISupportInitialize)dataGridViewOffertsPrevisionnels).BeginInit();
            SuspendLayout();

            labelAliment.Text = "Aliment :";
            labelAliment.Location = new Point(23, 70);
            labelAliment.Size = new Size(100, 20);
            comboBoxAliment.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxAliment.Location = new Point(130, 67);
            comboBoxAliment.Size = new Size(300, 21);
            comboBoxAliment.SelectedIndexChanged += comboBoxAliment_SelectedIndexChanged;

            radioUneDate.Text = "Une date";
            radioUneDate.Location = new Point(23, 100);
            radioUneDate.Size = new Size(100, 20);
            radioPeriode.Text = "Une période";
            radioPeriode.Location = new Point(130, 100);
            radioPeriode.Size = new Size(120, 20);
            radioPeriode.CheckedChanged += radioPeriode_CheckedChanged;

            labelDateDebut.Text = "Du :";
            labelDateDebut.Location = new Point(23, 130);
            labelDateDebut.Size = new Size(100, 20);
            dateTimePickerDebut.Format = DateTimePickerFormat.Short;
            dateTimePickerDebut.Location = new Point(130, 127);
            dateTimePickerDebut.Size = new Size(110, 20);
            dateTimePickerDebut.ValueChanged += dateTimePicker_ValueChanged;
            labelDateFin.Text = "au :";
            labelDateFin.Location = new Point(260, 130);
            labelDateFin.Size = new Size(30, 20);
            dateTimePickerFin.Format = DateTimePickerFormat.Short;
            dateTimePickerFin.Location = new Point(295, 127);
            dateTimePickerFin.Size = new Size(110, 20);
            dateTimePickerFin.ValueChanged += dateTimePicker_ValueChanged;

            Panel panelFrequence = new Panel();
            panelFrequence.Location = new Point(23, 155);
            panelFrequence.Size = new Size(560, 60);
            radioFrequenceNbJours.Text = "Tous les";
            radioFrequenceNbJours.Location = new Point(0, 5);
            radioFrequenceNbJours.Size = new Size(80, 20);
            numericNbJours.Location = new Point(85, 5);
            numericNbJours.Size = new Size(50, 20);
            numericNbJours.Minimum = 0;
            numericNbJours.Maximum = 365;
            Label labelJours = new Label { Text = "jours", Location = new Point(140, 7), Size = new Size(40, 20) };
            radioJoursSemaine.Text = "Les jours :";
            radioJoursSemaine.Location = new Point(0, 32);
            radioJoursSemaine.Size = new Size(80, 20);
            panelFrequence.Controls.Add(radioFrequenceNbJours);
            panelFrequence.Controls.Add(numericNbJours);
            panelFrequence.Controls.Add(labelJours);
            panelFrequence.Controls.Add(radioJoursSemaine);
            checkBoxesJours = new CheckBox[JOURS.Length];
            for (int i = 0; i < JOURS.Length; i++)
            {
                checkBoxesJours[i] = new CheckBox { Text = JOURS[i], Location = new Point(85 + i * 55, 32), Size = new Size(52, 20) };
                panelFrequence.Controls.Add(checkBoxesJours[i]);
            }

            checkBoxRationne.Text = "Régime rationné";
            checkBoxRationne.Location = new Point(23, 220);
            checkBoxRationne.Size = new Size(150, 20);

            boutonSessions.Text = "Afficher les sessions";
            boutonSessions.Location = new Point(430, 217);
            boutonSessions.Size = new Size(150, 25);
            boutonSessions.UseSelectable = true;
            boutonSessions.Click += boutonSessions_Click;

            dataGridViewOffertsPrevisionnels.AllowUserToAddRows = false;
            dataGridViewOffertsPrevisionnels.AllowUserToDeleteRows = false;
            dataGridViewOffertsPrevisionnels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewOffertsPrevisionnels.Location = new Point(23, 250);
            dataGridViewOffertsPrevisionnels.Size = new Size(557, 220);

            boutonValider.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            boutonValider.Location = new Point(399, 482);
            boutonValider.Size = new Size(85, 25);
            boutonValider.Text = "Valider";
            boutonValider.UseSelectable = true;
            boutonValider.Click += boutonValider_Click;

            boutonAnnuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            boutonAnnuler.Location = new Point(495, 482);
            boutonAnnuler.Size = new Size(85, 25);
            boutonAnnuler.Text = "Annuler";
            boutonAnnuler.UseSelectable = true;
            boutonAnnuler.Click += boutonAnnuler_Click;

            ClientSize = new Size(603, 520);
            Controls.Add(labelAliment);
            Controls.Add(comboBoxAliment);
            Controls.Add(radioUneDate);
            Controls.Add(radioPeriode);
            Controls.Add(labelDateDebut);
            Controls.Add(dateTimePickerDebut);
            Controls.Add(labelDateFin);
            Controls.Add(dateTimePickerFin);
            Controls.Add(panelFrequence);
            Controls.Add(checkBoxRationne);
            Controls.Add(boutonSessions);
            Controls.Add(dataGridViewOffertsPrevisionnels);
            Controls.Add(boutonValider);
            Controls.Add(boutonAnnuler);
            Name = "OffertsPrevisionnelsForm";
            ((System.ComponentModel.ISupportInitialize)dataGridViewOffertsPrevisionnels).EndInit();
            ResumeLayout(false);
        }

        #endregion Composants
    }
}

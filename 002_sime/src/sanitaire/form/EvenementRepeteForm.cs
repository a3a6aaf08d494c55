/*
 * Builds a series of repeated health events from one head event. load picks the head from the
 * linked list the caller gave. Generer computes the later dates and moments with datesRepetees and
 * appends unsaved copies of the head. Enregistrer deletes any events of a replaced series, then
 * saves every event with its series reference pointing at the head. eventsLie is shared with the
 * caller and bound to the grid, so it is changed in place; eventsASuppr collects saved events
 * awaiting deletion. EventsLie must be set, with at least one event, before load is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Répétition d'un évènement sanitaire : à partir de l'évènement de tête de la série
    /// (EventRefRepet), génère les évènements répétés selon une fréquence et un nombre de
    /// répétitions (nombre qui compte l'évènement d'origine), comme TraitementRepeteForm pour les
    /// traitements. La liste EventsLie est donnée par EvenementForm avant load().
    /// </summary>
    public partial class EvenementRepeteForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Events of the series, head included; it is the very list object the caller set, so every
        /// change made here is visible to the caller.
        /// </summary>
        private List<Evenement> eventsLie;
        private Evenement evenement;
        /// <summary>
        /// Saved events of a replaced series; they are deleted at the next save rather than at
        /// generation, so closing without saving never touches the database.
        /// </summary>
        private List<Evenement> eventsASuppr = new List<Evenement>();

        public List<Evenement> EventsLie
        {
            get { return eventsLie; }
            set { eventsLie = value; }
        }

        public EvenementRepeteForm()
        {
            InitializeComponent();
            dgvEvents.AutoGenerateColumns = false;
        }

        public void load()
        {
            // La tête de série est l'évènement qui se désigne lui-même ; sinon le premier de la liste.
            evenement = eventsLie[0];
            foreach (Evenement ev in eventsLie)
            {
                if (ev.getEventRefRepet() != null && ev.getEventRefRepet().Equals(ev))
                    evenement = ev;
            }
            eventsASuppr.Clear();
            // Seul un évènement enregistré (animal et site connus) se répète.
            btnGenerer.Enabled = btnEnregistrer.Enabled = evenement.Id != 0;

            comboBoxFrequence.Items.Clear();
            comboBoxFrequence.Items.AddRange(FrequenceDAO.getListe().ToArray());
            // The repetition count includes the head, so a head with two repeats shows 3.
            textBoxRepet.Text = "" + eventsLie.Count;
            initEvents();
        }

        private void initEvents()
        {
            // Columns are built on the first call only; later calls just rebind the grid.
            if (dgvEvents.Columns.Count == 0)
            {
                CalendarColumn colDate = new CalendarColumn();
                colDate.HeaderText = "Date";
                colDate.DataPropertyName = "Date";
                DataGridViewComboBoxColumn colMoment = new DataGridViewComboBoxColumn();
                colMoment.HeaderText = "Moment";
                colMoment.DataPropertyName = "Moment";
                colMoment.DisplayMember = "Libelle";
                colMoment.ValueMember = "Code";
                foreach (EventMoment moment in EventMomentDAO.getListe())
                    colMoment.Items.Add(moment);
                DataGridViewTextBoxColumn colLibelle = new DataGridViewTextBoxColumn();
                colLibelle.HeaderText = "Libellé";
                colLibelle.DataPropertyName = "Libelle";
                colLibelle.ReadOnly = true;
                colLibelle.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvEvents.Columns.Add(colDate);
                dgvEvents.Columns.Add(colMoment);
                dgvEvents.Columns.Add(colLibelle);
            }
            // Setting null first forces a full rebind, because a List<T> raises no notification
            // when items are added or removed.
            dgvEvents.DataSource = null;
            dgvEvents.DataSource = eventsLie;
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        private bool validation()
        {
            errorProviderForm.Clear();
            bool valide = true;
            if (comboBoxFrequence.SelectedItem == null)
            {
                errorProviderForm.SetError(comboBoxFrequence, "La fréquence est obligatoire");
                valide = false;
            }
            int nb;
            // Both checks always run so both error markers can show at once; the count must parse
            // as an integer of at least 1, which btnGenerer_Click relies on for its int.Parse.
            if (!int.TryParse(textBoxRepet.Text, out nb) || nb < 1)
            {
                errorProviderForm.SetError(textBoxRepet, "Le nombre de répétitions doit être un entier positif");
                valide = false;
            }
            return valide;
        }

        /// <summary>
        /// Génère les évènements répétés (non encore enregistrés) ; une répétition existante est
        /// remplacée (ses évènements sont supprimés à l'enregistrement).
        /// </summary>
        private void btnGenerer_Click(object sender, EventArgs e)
        {
            if (!validation())
                return;

            // More than one event means a series already exists; a single event is the head alone
            // and is extended without asking.
            if (eventsLie.Count > 1)
            {
                DialogResult result = MessageBox.Show(
                    "Attention ceci va remplacer la répétition existante." + Environment.NewLine +
                    "Souhaitez-vous remplacer la répétition existante ?", "Répétition existante", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result != DialogResult.Yes)
                    return;
                foreach (Evenement ev in eventsLie)
                {
                    // Only saved events are queued for deletion; unsaved events from an earlier
                    // generation are dropped with the list, and the head is kept.
                    if (!ev.Equals(evenement) && ev.Id != 0)
                        eventsASuppr.Add(ev);
                }
                eventsLie.Clear();
                eventsLie.Add(evenement);
            }

            string frequence = ((Frequence)comboBoxFrequence.SelectedItem).Code;
            // With repetition 1 the day-based frequencies return nothing, leaving the head alone
            // in the list.
            foreach (KeyValuePair<DateTime, string> dateMoment in datesRepetees(frequence, int.Parse(textBoxRepet.Text), evenement.Date, evenement.Moment))
            {
                // Each copy takes the head's data through copieInfo, then its own date and moment;
                // its series reference is set only at save.
                Evenement ev = new Evenement();
                copieInfo(ev, evenement);
                ev.Date = dateMoment.Key;
                ev.Moment = dateMoment.Value;
                eventsLie.Add(ev);
            }
            initEvents();
        }

        /// <summary>
        /// Dates et moments des répétitions, l'évènement d'origine non compris, selon les
        /// fréquences de FrequenceDAO (mêmes règles que la répétition des traitements).
        /// </summary>
        public static List<KeyValuePair<DateTime, string>> datesRepetees(string frequence, int repetition, DateTime date, string moment)
        {
            List<KeyValuePair<DateTime, string>> dates = new List<KeyValuePair<DateTime, string>>();
            // An unknown code matches no case and returns an empty list. Outside 2JOUR and 3JOUR
            // the loops start at 1, skipping the head's own date and producing repetition - 1
            // entries at the head's moment; for example 1SEME with 3 gives date + 7 and date + 14
            // days.
            switch (frequence)
            {
                case "1MOIS":
                    // Each month is added to the original date, so there is no drift; AddMonths
                    // clamps to the month's last day, so a head on the 31st repeats on the 30th in
                    // a 30-day month.
                    for (int i = 1; i < repetition; i++) dates.Add(new KeyValuePair<DateTime, string>(date.AddMonths(i), moment));
                    break;
                case "2MOIS":
                    for (int i = 1; i < repetition; i++) dates.Add(new KeyValuePair<DateTime, string>(date.AddDays(14 * i), moment));
                    break;
                case "1SEME":
                    for (int i = 1; i < repetition; i++) dates.Add(new KeyValuePair<DateTime, string>(date.AddDays(7 * i), moment));
                    break;
                case "1JSU2":
                    for (int i = 1; i < repetition; i++) dates.Add(new KeyValuePair<DateTime, string>(date.AddDays(2 * i), moment));
                    break;
                case "1JSU3":
                    for (int i = 1; i < repetition; i++) dates.Add(new KeyValuePair<DateTime, string>(date.AddDays(3 * i), moment));
                    break;
                case "1JOUR":
                    for (int i = 1; i < repetition; i++) dates.Add(new KeyValuePair<DateTime, string>(date.AddDays(i), moment));
                    break;
                case "2JOUR":
                case "3JOUR":
                    // Chaque jour reçoit les moments de la fréquence ; le jour d'origine commence
                    // après le moment de l'évènement d'origine (le matin s'il n'en a pas).
                    string[] moments = frequence.Equals("2JOUR") ? new string[] { "MATIN", "SOIR" } : new string[] { "MATIN", "MIDI", "SOIR" };
                    // IndexOf returns -1 for a moment outside the array, so debut is 0 and the
                    // head's day gets every moment. Here repetition counts days, head day
                    // included: 3JOUR with MIDI and 2 gives SOIR on day 0, then MATIN, MIDI and
                    // SOIR on day 1, four events.
                    int debut = Array.IndexOf(moments, moment == null ? "MATIN" : moment) + 1;
                    for (int i = 0; i < repetition; i++)
                    {
                        for (int m = (i == 0 ? debut : 0); m < moments.Length; m++)
                            dates.Add(new KeyValuePair<DateTime, string>(date.AddDays(i), moments[m]));
                    }
                    break;
            }
            return dates;
        }

        private void copieInfo(Evenement copie, Evenement ev)
        {
            // Id, Date, Moment and EventRefRepet are not copied; the copy is also marked not
            // validated with Valide 0.
            copie.AnimalBD = ev.AnimalBD;
            copie.AnimalID = ev.AnimalID;
            copie.Animal = ev.Animal;
            copie.Numero_origine = ev.Numero_origine;
            copie.Source = ev.Source;
            copie.Type = ev.Type;
            copie.EventRef = ev.getEventRef();
            copie.Heure = ev.Heure;
            copie.Libelle = ev.Libelle;
            copie.Commentaire = ev.Commentaire;
            copie.Localisation = ev.Localisation;
            copie.Temperature = ev.Temperature;
            copie.DelaisViande = ev.DelaisViande;
            copie.DelaisLait = ev.DelaisLait;
            copie.SiteCrea = ev.getSiteCrea();
            copie.Utilisateur = ev.getUtilisateur();
            copie.Valide = 0;
        }

        /// <summary>
        /// Enregistre la série : la tête se désigne elle-même (EventRefRepet), chaque évènement
        /// répété la désigne ; les évènements d'une répétition remplacée sont supprimés.
        /// </summary>
        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            EvenementDAO dao = new EvenementDAO();
            // Deletions run before any save, and the queue is then emptied.
            foreach (Evenement ev in eventsASuppr)
            {
                // DraverexController.ObjetPere is set to the event's animal before every delete
                // and save call.
                draverex.DraverexController.ObjetPere = ev.Animal;
                dao.delete(ev);
            }
            eventsASuppr.Clear();

            // The head refers to itself, which is how load recognises it when the series is
            // reopened; it is also in eventsLie, so the loop saves it too.
            evenement.EventRefRepet = evenement;
            foreach (Evenement ev in eventsLie)
            {
                ev.EventRefRepet = evenement;
                draverex.DraverexController.ObjetPere = ev.Animal;
                dao.save(ev);
            }
            Cursor.Current = Cursors.Default;
            Close();
        }
    }
}

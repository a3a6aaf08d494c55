/*
 * Edits one session of offered feed and its refusals, either a new session for animals of a site
 * or for lots, or an existing session. Each public constructor builds a SessionOffertsVue, and the
 * private constructor creates the controls and then fills them from that view through Charger.
 * Changing the offer date or the feed passes through the view, refreshes the forecast quantities
 * and may offer to switch to an already recorded session. On Valider, SaisieValide reads the grid,
 * checks it and writes it into the session, and Enregistrer runs only after that succeeds. The
 * chargementEnCours flag keeps control events from reaching the view while controls are being
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.session;
using sime.alimentation.form.forms.distribution.offertRefus;
using sime.alimentation.vues.distribution.offertRefus;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.form;
using sime.commun_alimentation.services;

namespace sime.alimentation.form.distribution.offertRefus
{
    /// <summary>
    /// Saisie d'une session d'offerts (et de ses refus) pour des animaux ou des lots d'un site, ou modification
    /// d'une session existante ouverte depuis l'historique. Une ligne par entité : quantité offerte, quantité refusée.
    /// </summary>
    public class SessionOffertsForm : DraverexBusinessBdForm
    {
        #region Attributs

        /// <summary>
        /// Grid column indices; they must follow the order of the Columns.Add calls in
        /// InitializeComponent, since rows are added and read by position.
        /// </summary>
        private const int COLONNE_ENTITE = 0;
        private const int COLONNE_OFFERT = 1;
        private const int COLONNE_REFUS = 2;

        private Label labelDateOffert;
        private DateTimePicker dateTimePickerOffert;
        private Label labelAliment;
        private ComboBox comboBoxAliment;
        private Label labelTypeDistribution;
        private ComboBox comboBoxTypeDistribution;
        private CheckBox checkBoxNonSuivi;
        private Label labelDateRefus;
        private DateTimePicker dateTimePickerRefus;
        private DataGridView dataGridViewOffertsRefus;
        private MetroButton boutonValider;
        private MetroButton boutonAnnuler;
        private ErrorProvider errorProviderSaisie;

        /// <summary>
        /// Vrai pendant le remplissage des contrôles : leurs événements ne changent pas la vue.
        /// </summary>
        private bool chargementEnCours;

        /// <summary>
        /// Every constructor passes a SessionOffertsVue to the base, and so does Recharger, so this
        /// cast holds for the life of the form.
        /// </summary>
        private SessionOffertsVue Vue
        {
            get { return (SessionOffertsVue)vue; }
        }

        #endregion Attributs

        #region Constructeurs

        public SessionOffertsForm(Site_Alimentation site, IList<Animal> animaux)
            : this(new SessionOffertsVue(site, animaux))
        {
        }

        public SessionOffertsForm(IList<AbstractLotAnimaux> lots)
            : this(new SessionOffertsVue(lots))
        {
        }

        /// <summary>
        /// Modification d'une session existante.
        /// </summary>
        public SessionOffertsForm(SessionOfferts sessionOfferts)
            : this(new SessionOffertsVue(sessionOfferts))
        {
        }

        private SessionOffertsForm(SessionOffertsVue vueSession)
            : base(vueSession)
        {
            // InitializeComponent must run first because Charger writes into the controls it
            // creates.
            InitializeComponent();
            Charger();
        }

        #endregion Constructeurs

        #region Affichage

        private void Charger()
        {
            chargementEnCours = true;

            SessionOfferts session = Vue.SessionOfferts;
            // An Id of 0 is treated as a session not yet saved; ProposerSessionsExistantes relies
            // on the same test.
            Text = session.Id == 0 ? "Saisie d'offerts/refus" : "Modification d'offerts/refus";
            if (session.Lot != null)
            {
                Text += " : " + session.Lot;
            }

            dateTimePickerOffert.Value = session.Date;
            dateTimePickerRefus.Value = Vue.DateRefus;

            // A session with no ration leaves the feed combo without a preselected item.
            Aliment alimentSession = session.Ration == null ? null : session.Ration.Aliment;
            FormHelper.InitComboBox(comboBoxAliment, Vue.Aliments.Cast<object>().ToArray(), true, alimentSession);
            FormHelper.InitComboBox(comboBoxTypeDistribution, Vue.TypesDistribution.Cast<object>().ToArray(), false, session.TypeDistribution);
            checkBoxNonSuivi.Checked = session.NonSuivi;

            AfficherEntites();

            // When IsModificationAutorisee returns false, the grid becomes read-only and Valider
            // is disabled, so nothing can be written back.
            bool modification = IsModificationAutorisee();
            boutonValider.Enabled = modification;
            dataGridViewOffertsRefus.ReadOnly = !modification;
            // The entity column stays read-only even in edit mode, because rows are identified by
            // their Tag and not by this text.
            dataGridViewOffertsRefus.Columns[COLONNE_ENTITE].ReadOnly = true;

            chargementEnCours = false;
        }

        /// <summary>
        /// Une ligne par entité de la saisie, avec les quantités de la session (ou les offerts prévisionnels).
        /// Un animal lu dans la base (sa seule clé) est nommé par son numéro, celui des animaux du site à la date de l'offert.
        /// </summary>
        private void AfficherEntites()
        {
            SessionOfferts session = Vue.SessionOfferts;
            // Refusals are shown only when the session has exactly one refusal session; otherwise
            // the refusal column starts empty.
            SessionRefus sessionRefus = session.IsUneSeuleSessionRefus ? session.SessionsRefus.First() : null;
            // Only the day part of the offer date is used to fetch the site's animals; when no
            // site animal equals the entity, the entity's own text names the row.
            List<Animal> animauxSite = ServicesCommun.GetAnimalService().GetAnimauxBySiteAndDate(session.Site, session.Date.Date);

            // Rebuilding clears the rows, so quantities typed before a date change that alters the
            // entity list are lost.
            dataGridViewOffertsRefus.Rows.Clear();
            foreach (AbstractEntiteAnimal entite in Vue.EntitesTableauOffertsRefus)
            {
                Offert offert = session.Offerts.FirstOrDefault(o => entite.Equals(o.Entite));
                Refus refus = sessionRefus == null ? null : sessionRefus.GetRefus(entite);
                int indice = dataGridViewOffertsRefus.Rows.Add((animauxSite.FirstOrDefault(a => a.Equals(entite)) ?? entite).ToString(),
                    offert == null ? "" : offert.Quantite.ToString("0.###"),
                    refus == null ? "" : refus.Quantite.ToString("0.###"));
                // The entity kept in the row Tag is what SaisieValide and
                // AfficherOffertsPrevisionnels read back to match quantities.
                dataGridViewOffertsRefus.Rows[indice].Tag = entite;
            }
            AfficherOffertsPrevisionnels();
        }

        /// <summary>
        /// Les offerts prévisionnels de l'aliment à la date de l'offert remplissent les quantités non saisies
        /// ou encore proposées (la proposition précédente est gardée dans le Tag de la cellule).
        /// </summary>
        private void AfficherOffertsPrevisionnels()
        {
            Vue.RechercherOffertsPrevisionnels();
            foreach (DataGridViewRow ligne in dataGridViewOffertsRefus.Rows)
            {
                OffertPrevisionnel prevision = Vue.OffertsPrevisionnels.FirstOrDefault(o => ((AbstractEntiteAnimal)ligne.Tag).Equals(o.Entite));
                string texteOffert = FormHelper.GetValue(ligne, COLONNE_OFFERT);
                // A cell is overwritten only when it is empty or still holds the last proposal.
                // Example: an empty cell gets the forecast 12.5 and Tag "12.5"; after a feed
                // change with forecast 8 it becomes 8, but a typed 10 differs from the Tag and is
                // kept. Saved quantities loaded from the session have no Tag, so they are kept.
                if (string.IsNullOrWhiteSpace(texteOffert) || texteOffert == (string)ligne.Cells[COLONNE_OFFERT].Tag)
                {
                    // The chained assignment stores the same text as value and as Tag; with no
                    // forecast both become empty.
                    ligne.Cells[COLONNE_OFFERT].Value = ligne.Cells[COLONNE_OFFERT].Tag = prevision == null ? "" : prevision.Quantite.ToString("0.###");
                }
            }
        }

        #endregion Affichage

        #region Evénements

        private void dateTimePickerOffert_ValueChanged(object sender, EventArgs e)
        {
            if (!chargementEnCours)
            {
                Vue.ChangementDateHeureOffert(dateTimePickerOffert.Value);
                // When the entity list changes the whole grid is rebuilt, which also applies
                // forecasts; otherwise only forecasts are refreshed.
                if (Vue.MiseAJourAnimaux())
                {
                    AfficherEntites();
                }
                else
                {
                    AfficherOffertsPrevisionnels();
                }
                ProposerSessionsExistantes();
            }
        }

        private void comboBoxAliment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!chargementEnCours)
            {
                // The grid is refreshed only when the view returns true for the selected feed.
                if (Vue.SelectionAliment(comboBoxAliment.GetSelectedItem() as Aliment, "", ""))
                {
                    AfficherOffertsPrevisionnels();
                    ProposerSessionsExistantes();
                }
            }
        }

        private void boutonValider_Click(object sender, EventArgs e)
        {
            // The && keeps Enregistrer from running on invalid input; DialogResult None keeps the
            // dialog open after a failure.
            if (SaisieValide() && Enregistrer(true, false))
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

        #region Saisie

        /// <summary>
        /// Une session existe déjà pour ces entités, cet aliment et ce jour : l'utilisateur choisit de la modifier
        /// ou de créer une nouvelle session.
        /// </summary>
        private void ProposerSessionsExistantes()
        {
            // Only a new session can be swapped for an existing one; a null or empty list does
            // nothing.
            if (Vue.SessionOfferts.Id == 0 && Vue.SessionsOffertsExistantes != null && Vue.SessionsOffertsExistantes.Any())
            {
                SelectionSessionOffertsForm selection = new SelectionSessionOffertsForm(Vue.SessionsOffertsExistantes);
                if (FormHelper.OuvrirFenetreModale(this, selection) == DialogResult.OK && selection.IsSelectionSession)
                {
                    // The view is replaced by one built on the chosen session and every control is
                    // filled again, so values typed in this dialog are dropped.
                    Recharger(new SessionOffertsVue(selection.SessionOffertsSelectionnee));
                    Charger();
                }
            }
        }

        /// <summary>
        /// Reporte la saisie dans la session : offerts, refus, type de distribution, non suivi.
        /// Vrai si la saisie est complète.
        /// </summary>
        private bool SaisieValide()
        {
            // Error marks from a previous attempt are cleared before the new check.
            errorProviderSaisie.Clear();
            IDictionary<Control, string> messagesErreurs = new Dictionary<Control, string>();
            SessionOfferts session = Vue.SessionOfferts;

            IDictionary<AbstractEntiteAnimal, decimal> offerts = new Dictionary<AbstractEntiteAnimal, decimal>();
            IDictionary<AbstractEntiteAnimal, decimal> refus = new Dictionary<AbstractEntiteAnimal, decimal>();
            // The loop stops at the first bad row; the error is keyed by the grid, so one message
            // covers all rows.
            foreach (DataGridViewRow ligne in dataGridViewOffertsRefus.Rows)
            {
                AbstractEntiteAnimal entite = (AbstractEntiteAnimal)ligne.Tag;
                string texteOffert = FormHelper.GetValue(ligne, COLONNE_OFFERT);
                string texteRefus = FormHelper.GetValue(ligne, COLONNE_REFUS);
                decimal quantite;
                if (!string.IsNullOrWhiteSpace(texteOffert))
                {
                    // decimal.TryParse uses the current culture, like the "0.###" formatting in
                    // the display, so shown values parse back.
                    if (!decimal.TryParse(texteOffert, out quantite))
                    {
                        messagesErreurs[dataGridViewOffertsRefus] = "Valeur incorrecte.";
                        break;
                    }
                    offerts[entite] = quantite;
                }
                if (!string.IsNullOrWhiteSpace(texteRefus))
                {
                    if (!decimal.TryParse(texteRefus, out quantite))
                    {
                        messagesErreurs[dataGridViewOffertsRefus] = "Valeur incorrecte.";
                        break;
                    }
                    // A refusal needs an offered quantity on the same row, since the offer of that
                    // row is read just above.
                    if (!offerts.ContainsKey(entite))
                    {
                        messagesErreurs[dataGridViewOffertsRefus] = "Des refus ont été saisis sans offert correspondant.";
                        break;
                    }
                    refus[entite] = quantite;
                }
            }
            // Tested only when there is no earlier error, so a parse message is not replaced by
            // this one.
            if (messagesErreurs.Count == 0 && offerts.Count == 0)
            {
                messagesErreurs[dataGridViewOffertsRefus] = "Veuillez saisir au moins un offert.";
            }
            // The comparison includes the time: an offer and a refusal both at 08:00 on the same
            // day are rejected.
            if (refus.Count > 0 && dateTimePickerRefus.Value <= dateTimePickerOffert.Value)
            {
                messagesErreurs[dateTimePickerRefus] = "La date de refus doit être supérieure à la date d'offert.";
            }
            // On any error the session is left untouched.
            if (messagesErreurs.Count > 0)
            {
                FormHelper.AfficherErreurs(this, errorProviderSaisie, messagesErreurs);
                return false;
            }

            session.Date = dateTimePickerOffert.Value;
            session.NonSuivi = checkBoxNonSuivi.Checked;
            session.TypeDistribution = comboBoxTypeDistribution.GetSelectedItem() as TypeDistribution;
            // ToList copies the matches first, so removing from session.Offerts does not disturb
            // the enumeration; offers whose row is now empty are dropped.
            foreach (Offert offertRetire in session.Offerts.Where(o => !offerts.Keys.Any(e => e.Equals(o.Entite))).ToList())
            {
                session.Offerts.Remove(offertRetire);
            }
            foreach (var offert in offerts)
            {
                session.SetOffert(offert.Key, offert.Value);
            }

            // The refusal date is kept in the view even when no refusal was entered.
            Vue.DateRefus = dateTimePickerRefus.Value;
            if (refus.Count > 0)
            {
                // With exactly one refusal session it is reused; otherwise a new one dated
                // DateRefus is added.
                SessionRefus sessionRefus = session.IsUneSeuleSessionRefus ? session.SessionsRefus.First() : session.AjouterSessionRefus(Vue.DateRefus);
                sessionRefus.Date = Vue.DateRefus;
                foreach (var refusEntite in refus)
                {
                    // This relies on SetOffert having left an offer for the entity; First throws
                    // if none matches.
                    sessionRefus.SetRefus(session.Offerts.First(o => refusEntite.Key.Equals(o.Entite)), refusEntite.Value);
                }
            }
            return true;
        }

        #endregion Saisie

        #region Composants

        /// <summary>
        /// The grid forbids adding and deleting rows, so its rows stay exactly the entities placed
        /// by AfficherEntites.
        /// </summary>
        private void InitializeComponent()
        {
            labelDateOffert = new Label();
            dateTimePickerOffert = new DateTimePicker();
            labelAliment = new Label();
            comboBoxAliment = new ComboBox();
            labelTypeDistribution = new Label();
            comboBoxTypeDistribution = new ComboBox();
            checkBoxNonSuivi = new CheckBox();
            labelDateRefus = new Label();
            dateTimePickerRefus = new DateTimePicker();
            dataGridViewOffertsRefus = new DataGridView();
            boutonValider = new MetroButton();
            boutonAnnuler = new MetroButton();
            errorProviderSaisie = new ErrorProvider();
            ((System.ComponentModel.ISupportInitialize)dataGridViewOffertsRefus).BeginInit();
            SuspendLayout();

            labelDateOffert.Text = "Offert le :";
            labelDateOffert.Location = new Point(23, 70);
            labelDateOffert.Size = new Size(135, 20);
            dateTimePickerOffert.Format = DateTimePickerFormat.Custom;
            dateTimePickerOffert.CustomFormat = "dd/MM/yyyy HH:mm";
            dateTimePickerOffert.Location = new Point(160, 67);
            dateTimePickerOffert.Size = new Size(160, 20);
            dateTimePickerOffert.ValueChanged += dateTimePickerOffert_ValueChanged;

            labelAliment.Text = "Aliment :";
            labelAliment.Location = new Point(23, 100);
            labelAliment.Size = new Size(135, 20);
            comboBoxAliment.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxAliment.Location = new Point(160, 97);
            comboBoxAliment.Size = new Size(300, 21);
            comboBoxAliment.SelectedIndexChanged += comboBoxAliment_SelectedIndexChanged;

            labelTypeDistribution.Text = "Type de distribution :";
            labelTypeDistribution.Location = new Point(23, 130);
            labelTypeDistribution.Size = new Size(135, 20);
            comboBoxTypeDistribution.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxTypeDistribution.Location = new Point(160, 127);
            comboBoxTypeDistribution.Size = new Size(200, 21);

            checkBoxNonSuivi.Text = "Non suivi";
            checkBoxNonSuivi.Location = new Point(375, 127);
            checkBoxNonSuivi.Size = new Size(100, 21);

            labelDateRefus.Text = "Refus le :";
            labelDateRefus.Location = new Point(23, 160);
            labelDateRefus.Size = new Size(135, 20);
            dateTimePickerRefus.Format = DateTimePickerFormat.Custom;
            dateTimePickerRefus.CustomFormat = "dd/MM/yyyy HH:mm";
            dateTimePickerRefus.Location = new Point(160, 157);
            dateTimePickerRefus.Size = new Size(160, 20);

            dataGridViewOffertsRefus.AllowUserToAddRows = false;
            dataGridViewOffertsRefus.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewOffertsRefus.AllowUserToDeleteRows = false;
            dataGridViewOffertsRefus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewOffertsRefus.Columns.Add("entite", "Animal / Lot");
            dataGridViewOffertsRefus.Columns.Add("offert", "Offert");
            dataGridViewOffertsRefus.Columns.Add("refus", "Refus");
            dataGridViewOffertsRefus.Columns[COLONNE_ENTITE].Width = 220;
            dataGridViewOffertsRefus.Location = new Point(23, 190);
            dataGridViewOffertsRefus.Size = new Size(454, 250);

            boutonValider.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            boutonValider.Location = new Point(296, 452);
            boutonValider.Size = new Size(85, 25);
            boutonValider.Text = "Valider";
            boutonValider.UseSelectable = true;
            boutonValider.Click += boutonValider_Click;

            boutonAnnuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            boutonAnnuler.Location = new Point(392, 452);
            boutonAnnuler.Size = new Size(85, 25);
            boutonAnnuler.Text = "Annuler";
            boutonAnnuler.UseSelectable = true;
            boutonAnnuler.Click += boutonAnnuler_Click;

            errorProviderSaisie.ContainerControl = this;

            ClientSize = new Size(500, 490);
            Controls.Add(labelDateOffert);
            Controls.Add(dateTimePickerOffert);
            Controls.Add(labelAliment);
            Controls.Add(comboBoxAliment);
            Controls.Add(labelTypeDistribution);
            Controls.Add(comboBoxTypeDistribution);
            Controls.Add(checkBoxNonSuivi);
            Controls.Add(labelDateRefus);
            Controls.Add(dateTimePickerRefus);
            Controls.Add(dataGridViewOffertsRefus);
            Controls.Add(boutonValider);
            Controls.Add(boutonAnnuler);
            Name = "SessionOffertsForm";
            ((System.ComponentModel.ISupportInitialize)dataGridViewOffertsRefus).EndInit();
            ResumeLayout(false);
        }

        #endregion Composants
    }
}

/*
 * A WinForms window for one site and one week of BioControl visits, with all state held in the
 * ImportBioControlVue handed to the base form. The user picks a site and week, reads one grid row
 * per animal and food, and can attach BioControl numbers to added animals and foods over a period.
 * The user can then save that configuration or save the week. Every action ends in Rechercher,
 * which pushes the picked date into the Vue, reloads through RechercherDonnees and rebuilds the
 * grid and button states in AfficherSemaine. Saving the week either builds nested offer sessions
 * in GetSessionsOffertsSemaine or prepares consumptions and saves them behind a progress bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.session;
using sime.alimentation.business.imports;
using sime.alimentation.business.imports.bioControl;
using sime.alimentation.vues.imports;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.form;
using sime.commun_alimentation.services;

namespace sime.alimentation.form.imports.importBioControlForm
{
    /// <summary>
    /// Import d'une semaine de visites BioControl d'un site : les animaux choisis sont ajoutés au paramétrage
    /// BioControl du site (avec leurs numéros), les visites de la semaine sont affichées par animal et par aliment,
    /// puis enregistrées en consommations ou en offerts/refus.
    /// </summary>
    public class ImportBioControlForm : DraverexBusinessBdForm
    {
        #region Attributs

        /// <summary>
        /// Column i is dated LundiDebut plus i days, so this order must start on the day LundiDebut
        /// falls on and keep seven entries.
        /// </summary>
        private static readonly string[] JOURS = { "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };

        private Label labelSite;
        private ComboBox comboBoxSite;
        private MetroButton boutonSemainePrecedente;
        private MetroDateTime dateTimePickerSemaine;
        private MetroButton boutonSemaineSuivante;
        private MetroButton boutonRafraichir;
        private Label labelMessage;
        private DataGridView dataGridViewImport;
        private MetroButton boutonNumerosAnimaux;
        private MetroButton boutonAliments;
        private MetroButton boutonEnregistrerParametrage;
        private MetroButton boutonEnregistrerSemaine;
        private MetroButton boutonFermer;

        /// <summary>
        /// True while the constructor fills the site combo and the date picker, so their change
        /// handlers neither call ChangementSite nor reload before the single explicit
        /// Rechercher(true).
        /// </summary>
        private bool chargementEnCours;

        /// <summary>
        /// The cast holds because the constructor always passes an ImportBioControlVue to the base.
        /// </summary>
        private ImportBioControlVue Vue
        {
            get { return (ImportBioControlVue)vue; }
        }

        #endregion Attributs

        #region Constructeur

        public ImportBioControlForm(LienSiteTypeDistribution lienSiteTypeDistribution, IList<Animal> animaux)
            : base(new ImportBioControlVue(lienSiteTypeDistribution, Gestionnaire.DateTravailDefaut.Date, animaux))
        {
            InitializeComponent();
            Text = "Import BioControl";

            // The combo and picker handlers are already wired by InitializeComponent, so they
            // would fire here without the flag.
            chargementEnCours = true;
            FormHelper.InitComboBox(comboBoxSite, Vue.Sites.Cast<object>().ToArray(), true, Vue.LienSiteTypeDistribution.Site);
            dateTimePickerSemaine.Value = Vue.DateTravail;
            chargementEnCours = false;

            Rechercher(true);
        }

        #endregion Constructeur

        #region Evénements

        private void comboBoxSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Vue decides whether the new site is accepted; when ChangementSite returns false
            // nothing is reloaded.
            if (!chargementEnCours && Vue.ChangementSite(comboBoxSite.GetSelectedItem() as Site_Alimentation))
            {
                Rechercher(true);
            }
        }

        private void dateTimePickerSemaine_ValueChanged(object sender, EventArgs e)
        {
            if (!chargementEnCours)
            {
                // Date changes ask for a non-forced load; the week buttons also reach this path,
                // since setting Value raises ValueChanged.
                Rechercher(false);
            }
        }

        private void boutonSemainePrecedente_Click(object sender, EventArgs e)
        {
            // Steps from the date Utilitaire.GetLundi returns for the shown date back seven days;
            // the assignment itself triggers the reload.
            dateTimePickerSemaine.Value = Utilitaire.GetLundi(dateTimePickerSemaine.Value).AddDays(-7);
        }

        private void boutonSemaineSuivante_Click(object sender, EventArgs e)
        {
            dateTimePickerSemaine.Value = Utilitaire.GetLundi(dateTimePickerSemaine.Value).AddDays(7);
        }

        private void boutonRafraichir_Click(object sender, EventArgs e)
        {
            Rechercher(true);
        }

        /// <summary>
        /// Numéros BioControl des animaux ajoutés au paramétrage, sur une période.
        /// </summary>
        private void boutonNumerosAnimaux_Click(object sender, EventArgs e)
        {
            // Only the animals in Vue.AnimauxAjoutes are offered for numbering; the two lambdas
            // pick an open-ended or a bounded period. The reload is forced afterwards so new
            // numbers appear.
            SaisirNumeros(Vue.AnimauxAjoutes, "Animaux", (lien, debut, numero) => lien.AjouterPeriode(debut, numero),
                (lien, debut, fin, numero) => lien.AjouterPeriode(debut, fin, numero));
            Rechercher(true);
        }

        /// <summary>
        /// Aliments du site suivis par BioControl : les aliments ajoutés reçoivent leur numéro
        /// BioControl sur une période.
        /// </summary>
        private void boutonAliments_Click(object sender, EventArgs e)
        {
            // The selection starts from the links the site already has, with an empty second list.
            SelectionAlimentsLienSiteTypeDistributionForm selection = new SelectionAlimentsLienSiteTypeDistributionForm(Vue.LienSiteTypeDistribution, Vue.DateTravail, Vue.UtiliserDateTravail,
                Vue.LienSiteTypeDistribution.LiensSiteTypeDistributionAliment.ToList(), new List<LienSiteTypeDistributionAliment>());
            if (FormHelper.OuvrirFenetreModale(this, selection) != DialogResult.OK)
            {
                return;
            }
            // Counting before Merge lets removals count as changes: with 4 links and one unticked,
            // Merge may return no additions but the count drops to 3, so the flag still becomes
            // true.
            int nombreAliments = Vue.LienSiteTypeDistribution.LiensSiteTypeDistributionAliment.Count;
            ISet<LienSiteTypeDistributionAliment> ajouts = Vue.LienSiteTypeDistribution.Merge(selection.AlimentsSelectionnes.ToList(), new List<LienSiteTypeDistributionAliment>());
            // The |= keeps an earlier unsaved change flagged even when this selection changed
            // nothing.
            Vue.IsModificationAliments |= ajouts.Count > 0 || Vue.LienSiteTypeDistribution.LiensSiteTypeDistributionAliment.Count != nombreAliments;
            if (ajouts.Count > 0)
            {
                // Only links newly added by Merge are asked for numbers; existing links keep their
                // periods.
                SaisirNumeros(ajouts, "Aliments", (lien, debut, numero) => lien.AjouterPeriode(debut, numero),
                    (lien, debut, fin, numero) => lien.AjouterPeriode(debut, fin, numero));
            }
            Rechercher(true);
        }

        /// <summary>
        /// Saisie des numéros BioControl des liens sur une période : un lien sans numéro ne reçoit
        /// pas de période.
        /// </summary>
        private void SaisirNumeros<TypeLien>(IEnumerable<TypeLien> liens, string titre, Action<TypeLien, DateTime, string> ajouterPeriodeSansFin,
            Action<TypeLien, DateTime, DateTime, string> ajouterPeriode)
        {
            // Every link starts with an empty number and is keyed as object; the keys are cast
            // back to TypeLien below, so they must be the same objects passed in.
            PeriodeForm periodeForm = new PeriodeForm(Vue.DateTravail, liens.ToDictionary(l => (object)l, l => ""), titre, false);
            if (FormHelper.OuvrirFenetreModale(this, periodeForm) == DialogResult.OK)
            {
                // Cancelling adds nothing, and blank or whitespace numbers give that link no
                // period.
                foreach (var numero in periodeForm.Numeros.Where(n => !string.IsNullOrWhiteSpace(n.Value)))
                {
                    // One start date and one end choice from the dialog apply to every link
                    // numbered in this pass.
                    if (periodeForm.IsDateFinInconnue)
                    {
                        ajouterPeriodeSansFin((TypeLien)numero.Key, periodeForm.DateDebut, numero.Value);
                    }
                    else
                    {
                        ajouterPeriode((TypeLien)numero.Key, periodeForm.DateDebut, periodeForm.DateFin, numero.Value);
                    }
                }
            }
        }

        private void boutonEnregistrerParametrage_Click(object sender, EventArgs e)
        {
            // The flags are cleared only after a successful save, so a failed save leaves the
            // button enabled.
            if (Enregistrer(true, false))
            {
                Vue.IsModificationAnimaux = false;
                Vue.IsModificationAliments = false;
                Rechercher(true);
            }
        }

        private void boutonEnregistrerSemaine_Click(object sender, EventArgs e)
        {
            bool enregistre;
            // The week's mode picks the save path: offer and refusal sessions, or consumptions.
            if (Vue.IsOffertsRefus)
            {
                enregistre = Vue.EnregistrerOffertsRefusSemaine(GetSessionsOffertsSemaine());
            }
            else
            {
                // Consumptions are prepared first; their count sizes the progress bar that runs
                // EnregistrerConsommationsSemaine.
                int nbConsommations = Vue.SetConsommationsSemaineAEnregistrer();
                enregistre = FormHelper.ShowProgressBarForm(Vue.EnregistrerConsommationsSemaine, true, nbConsommations, "Enregistrement des visites");
            }
            if (enregistre)
            {
                AfficheurMessage.Instance.AfficherMessageInformation("La semaine a été enregistrée.", this);
            }
            // The reload runs even when saving failed, so the grid reflects what is stored.
            Rechercher(true);
        }

        private void boutonFermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion Evénements

        #region Méthodes privées

        private void Rechercher(bool forcerRafraichissement)
        {
            FormHelper.CurseurAttente();
            // The time part is dropped and DateTravail is set before the search, so the Vue works
            // on the picked day.
            Vue.DateTravail = dateTimePickerSemaine.Value.Date;
            Vue.RechercherDonnees(dateTimePickerSemaine.Value.Date, forcerRafraichissement, false);
            AfficherSemaine();
        }

        /// <summary>
        /// Une ligne par animal et par aliment : le numéro d'auge puis, pour chaque jour, l'offert et le refus
        /// ou la consommation.
        /// </summary>
        private void AfficherSemaine()
        {
            // An empty string clears any message left by a previous search.
            labelMessage.Text = Vue.IsErreur ? Vue.MessageErreur : "";
            // Columns are rebuilt each time because their set depends on IsOffertsRefus: 3 + 7×2 =
            // 17 columns for offers and refusals, 3 + 7 = 10 for consumption.
            dataGridViewImport.Rows.Clear();
            dataGridViewImport.Columns.Clear();
            dataGridViewImport.Columns.Add("animal", "Animal");
            dataGridViewImport.Columns.Add("aliment", "Aliment");
            dataGridViewImport.Columns.Add("auge", "Auge");
            for (int i = 0; i < JOURS.Length; i++)
            {
                string jour = JOURS[i] + " " + Utilitaire.FormatDateJourMois(Vue.LundiDebut.AddDays(i));
                if (Vue.IsOffertsRefus)
                {
                    dataGridViewImport.Columns.Add("offert" + i, jour + Environment.NewLine + "Offert");
                    dataGridViewImport.Columns.Add("refus" + i, jour + Environment.NewLine + "Refus");
                }
                else
                {
                    dataGridViewImport.Columns.Add("conso" + i, jour + Environment.NewLine + "Conso");
                }
            }

            // On error only the headers and message are shown.
            if (!Vue.IsErreur && Vue.AnimauxAlimentsSemaine != null)
            {
                // Les animaux du paramétrage et des semaines enregistrées n'ont que leur clé : ils sont nommés par
                // leur numéro, celui des animaux du site au lundi de la semaine ou à ce jour.
                List<Animal> animauxSite = ServicesCommun.GetAnimalService().GetAnimauxBySiteAndDate(Vue.LienSiteTypeDistribution.Site, Vue.LundiDebut)
                    .Concat(ServicesCommun.GetAnimalService().GetAnimauxBySiteAndDate(Vue.LienSiteTypeDistribution.Site, DateTime.Today)).ToList();
                foreach (KeyValuePair<Animal, IList<BioControlLigneImportSemaine>> lignes in Vue.GetLignesImportsSemaine())
                {
                    foreach (BioControlLigneImportSemaine ligne in lignes.Value)
                    {
                        // Row values are taken in ValeursColonnes order, which must match the
                        // column layout built above; cell 0 is then replaced by the animal's name.
                        int indice = dataGridViewImport.Rows.Add(ligne.ValeursColonnes.Select(v => (object)v.Valeur).ToArray());
                        // The first Equals match wins, so the Monday list is preferred over
                        // today's; with no match the key's own ToString is shown.
                        dataGridViewImport.Rows[indice].Cells[0].Value = (animauxSite.FirstOrDefault(a => a.Equals(lignes.Key)) ?? lignes.Key).ToString();
                    }
                }
            }

            // Buttons are re-enabled from the freshly loaded Vue state, so every call to
            // Rechercher refreshes them.
            boutonNumerosAnimaux.Enabled = Vue.AnimauxAjoutes != null && Vue.AnimauxAjoutes.Count > 0;
            boutonAliments.Enabled = IsModificationAutorisee() && Vue.LienSiteTypeDistribution.Site != null;
            boutonEnregistrerParametrage.Enabled = IsModificationAutorisee() && (Vue.IsModificationAnimaux || Vue.IsModificationAliments);
            boutonEnregistrerSemaine.Enabled = !Vue.IsErreur && Vue.IsSemaineEnregistrable;
        }

        /// <summary>
        /// Les sessions d'offerts à enregistrer, par jour, aliment, heure d'offert et auges : un offert et un refus
        /// par animal ; une distribution sur deux jours prend le refus du second jour.
        /// </summary>
        private IDictionary<DateTime, IDictionary<Aliment, IDictionary<DateTime, IDictionary<string, SessionOfferts>>>> GetSessionsOffertsSemaine()
        {
            // Nesting is day, then food, then offer date and time, then the comma-joined trough
            // list, each ending in one session.
            var sessions = new Dictionary<DateTime, IDictionary<Aliment, IDictionary<DateTime, IDictionary<string, SessionOfferts>>>>();
            // Only saveable days are kept, in day order.
            foreach (BioControlJourDistribution jour in Vue.JoursDistribution.Values.Where(j => j.IsEnregistrable).OrderBy(j => j.Jour))
            {
                foreach (KeyValuePair<AbstractEntiteAnimal, BioControlOffertRefusAnimal> offertRefusAnimal in jour.OffertsRefusAnimaux)
                {
                    foreach (BioControlOffertRefusAliment offertRefusAliment in offertRefusAnimal.Value.OffertsRefusAliments.Values)
                    {
                        // Day 2 of a two-day distribution is skipped because its refusal is
                        // carried by day 1's offer below.
                        if (offertRefusAliment.IsJour2DistributionSur2Jours)
                        {
                            continue;
                        }
                        Aliment aliment = offertRefusAliment.Aliment;
                        int poidsRefus = offertRefusAliment.PoidsRefus;
                        DateTime dateRefus = jour.DateHeureRefus;
                        BioControlJourDistribution jour2;
                        // When the next day is loaded, its refusal time is used and its refusal
                        // weight is looked up for the same animal and food, giving 0 if either is
                        // missing. When the next day is absent, day 1's own refusal is kept.
                        if (offertRefusAliment.IsJour1DistributionSur2Jours && Vue.JoursDistribution.TryGetValue(jour.Jour.AddDays(1), out jour2))
                        {
                            dateRefus = jour2.DateHeureRefus;
                            BioControlOffertRefusAnimal offertRefusAnimal2;
                            BioControlOffertRefusAliment offertRefusAliment2;
                            poidsRefus = jour2.OffertsRefusAnimaux.TryGetValue(offertRefusAnimal.Key, out offertRefusAnimal2)
                                         && offertRefusAnimal2.OffertsRefusAliments.TryGetValue(aliment, out offertRefusAliment2)
                                ? offertRefusAliment2.PoidsRefus : 0;
                        }
                        // Sorting makes the same trough set give the same key in any order, e.g.
                        // troughs 3 and 1 give "1,3".
                        string auges = string.Join(",", offertRefusAliment.OffertsRefusAuges.Keys.Select(n => n.Valeur).OrderBy(n => n));

                        if (!sessions.ContainsKey(jour.Jour))
                        {
                            sessions[jour.Jour] = new Dictionary<Aliment, IDictionary<DateTime, IDictionary<string, SessionOfferts>>>();
                        }
                        if (!sessions[jour.Jour].ContainsKey(aliment))
                        {
                            sessions[jour.Jour][aliment] = new Dictionary<DateTime, IDictionary<string, SessionOfferts>>();
                        }
                        if (!sessions[jour.Jour][aliment].ContainsKey(jour.DateHeureOffert))
                        {
                            sessions[jour.Jour][aliment][jour.DateHeureOffert] = new Dictionary<string, SessionOfferts>();
                        }
                        IDictionary<string, SessionOfferts> sessionsAuges = sessions[jour.Jour][aliment][jour.DateHeureOffert];
                        SessionOfferts session;
                        // A session is created once per day, food, offer time and trough set, and
                        // later animals with the same key add their offers to it.
                        if (!sessionsAuges.TryGetValue(auges, out session))
                        {
                            session = new SessionOfferts(Vue.LienSiteTypeDistribution.Site, Vue.GetRation(aliment, jour.Jour), null);
                            session.Date = jour.DateHeureOffert;
                            session.TypeDistribution = Vue.TypeDistributionBioControl;
                            // Troughs with no entry in LieuxConsommations are skipped, so a
                            // session may end up with fewer places than troughs.
                            foreach (BioControlNumeroAuge numAuge in offertRefusAliment.OffertsRefusAuges.Keys)
                            {
                                LieuConsommation lieu;
                                if (Vue.LieuxConsommations.TryGetValue(numAuge, out lieu))
                                {
                                    session.LieuxConsommation.Add(lieu);
                                }
                            }
                            // Exactly one refusal session is added at creation; the First() below
                            // relies on it.
                            session.AjouterSessionRefus(dateRefus);
                            sessionsAuges[auges] = session;
                        }
                        // Weights are divided by 1000 as decimals, e.g. 2500 becomes 2.5.
                        Offert offert = session.SetOffert(offertRefusAnimal.Key, offertRefusAliment.PoidsOffert / 1000m);
                        // Each offer takes the session's places, so it carries all troughs of its
                        // key.
                        offert.LieuxConsommation.UnionWith(session.LieuxConsommation);
                        session.SessionsRefus.First().SetRefus(offert, poidsRefus / 1000m);
                    }
                }
            }
            return sessions;
        }

        #endregion Méthodes privées

        #region Composants

        /// <summary>
        /// Builds and places the controls and wires every event handler; closing the form discards
        /// whatever the Vue holds unsaved.
        /// </summary>
        private void InitializeComponent()
        {
            labelSite = new Label();
            comboBoxSite = new ComboBox();
            boutonSemainePrecedente = new MetroButton();
            dateTimePickerSemaine = new MetroDateTime();
            boutonSemaineSuivante = new MetroButton();
            boutonRafraichir = new MetroButton();
            labelMessage = new Label();
            dataGridViewImport = new DataGridView();
            boutonNumerosAnimaux = new MetroButton();
            boutonAliments = new MetroButton();
            boutonEnregistrerParametrage = new MetroButton();
            boutonEnregistrerSemaine = new MetroButton();
            boutonFermer = new MetroButton();
            ((System.ComponentModel.ISupportInitialize)dataGridViewImport).BeginInit();
            SuspendLayout();

            labelSite.Text = "Site :";
            labelSite.Location = new Point(23, 70);
            labelSite.Size = new Size(50, 20);
            comboBoxSite.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSite.Location = new Point(80, 67);
            comboBoxSite.Size = new Size(250, 21);
            comboBoxSite.SelectedIndexChanged += comboBoxSite_SelectedIndexChanged;

            boutonSemainePrecedente.Text = "<<";
            boutonSemainePrecedente.Location = new Point(350, 66);
            boutonSemainePrecedente.Size = new Size(35, 23);
            boutonSemainePrecedente.UseSelectable = true;
            boutonSemainePrecedente.Click += boutonSemainePrecedente_Click;
            dateTimePickerSemaine.Format = DateTimePickerFormat.Short;
            dateTimePickerSemaine.Location = new Point(390, 67);
            dateTimePickerSemaine.Size = new Size(110, 20);
            dateTimePickerSemaine.ValueChanged += dateTimePickerSemaine_ValueChanged;
            boutonSemaineSuivante.Text = ">>";
            boutonSemaineSuivante.Location = new Point(505, 66);
            boutonSemaineSuivante.Size = new Size(35, 23);
            boutonSemaineSuivante.UseSelectable = true;
            boutonSemaineSuivante.Click += boutonSemaineSuivante_Click;
            boutonRafraichir.Text = "Rafraîchir";
            boutonRafraichir.Location = new Point(550, 66);
            boutonRafraichir.Size = new Size(90, 23);
            boutonRafraichir.UseSelectable = true;
            boutonRafraichir.Click += boutonRafraichir_Click;

            labelMessage.ForeColor = Color.Red;
            labelMessage.Location = new Point(23, 95);
            labelMessage.Size = new Size(950, 45);

            dataGridViewImport.AllowUserToAddRows = false;
            dataGridViewImport.AllowUserToDeleteRows = false;
            dataGridViewImport.ReadOnly = true;
            dataGridViewImport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewImport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewImport.Location = new Point(23, 145);
            dataGridViewImport.Size = new Size(954, 380);

            boutonNumerosAnimaux.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            boutonNumerosAnimaux.Text = "Numéros des animaux ajoutés";
            boutonNumerosAnimaux.Location = new Point(23, 537);
            boutonNumerosAnimaux.Size = new Size(200, 25);
            boutonNumerosAnimaux.UseSelectable = true;
            boutonNumerosAnimaux.Click += boutonNumerosAnimaux_Click;
            boutonAliments.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            boutonAliments.Text = "Aliments BioControl";
            boutonAliments.Location = new Point(433, 537);
            boutonAliments.Size = new Size(150, 25);
            boutonAliments.UseSelectable = true;
            boutonAliments.Click += boutonAliments_Click;
            boutonEnregistrerParametrage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            boutonEnregistrerParametrage.Text = "Enregistrer le paramétrage";
            boutonEnregistrerParametrage.Location = new Point(233, 537);
            boutonEnregistrerParametrage.Size = new Size(190, 25);
            boutonEnregistrerParametrage.UseSelectable = true;
            boutonEnregistrerParametrage.Click += boutonEnregistrerParametrage_Click;
            boutonEnregistrerSemaine.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            boutonEnregistrerSemaine.Text = "Enregistrer la semaine";
            boutonEnregistrerSemaine.Location = new Point(707, 537);
            boutonEnregistrerSemaine.Size = new Size(170, 25);
            boutonEnregistrerSemaine.UseSelectable = true;
            boutonEnregistrerSemaine.Click += boutonEnregistrerSemaine_Click;
            boutonFermer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            boutonFermer.Text = "Fermer";
            boutonFermer.Location = new Point(887, 537);
            boutonFermer.Size = new Size(90, 25);
            boutonFermer.UseSelectable = true;
            boutonFermer.Click += boutonFermer_Click;

            ClientSize = new Size(1000, 580);
            Controls.Add(labelSite);
            Controls.Add(comboBoxSite);
            Controls.Add(boutonSemainePrecedente);
            Controls.Add(dateTimePickerSemaine);
            Controls.Add(boutonSemaineSuivante);
            Controls.Add(boutonRafraichir);
            Controls.Add(labelMessage);
            Controls.Add(dataGridViewImport);
            Controls.Add(boutonNumerosAnimaux);
            Controls.Add(boutonAliments);
            Controls.Add(boutonEnregistrerParametrage);
            Controls.Add(boutonEnregistrerSemaine);
            Controls.Add(boutonFermer);
            Name = "ImportBioControlForm";
            // Ce qui n'a pas été enregistré est oublié à la fermeture.
            FormClosed += (sender, e) => Vue.OublierModifications();
            ((System.ComponentModel.ISupportInitialize)dataGridViewImport).EndInit();
            ResumeLayout(false);
        }

        #endregion Composants
    }
}

using sime.alimentation.business.analyses;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.vues.analyses;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form.selection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sime.alimentation.form.analyses
{
    public partial class SaisieValeursEchantillonsSessionsForm : MetroFramework.Forms.MetroForm
    {
        #region Constantes

        // Libellé des types de consommation
        private const String LIBELLE_CONSOMMATIONS = "Consommations";

        // Couleurs grisé
        private System.Drawing.Color COULEUR_OFFERT_LIGNE = Couleurs.COLOR_OFFICE_VERT_OLIVE_2;
        private System.Drawing.Color COULEUR_OFFERT_VALEUR = Couleurs.COLOR_OFFICE_VERT_OLIVE_1;
        private System.Drawing.Color COULEUR_REFUS_LIGNE = Couleurs.COLOR_OFFICE_ROUGE_2;
        private System.Drawing.Color COULEUR_REFUS_VALEUR = Couleurs.COLOR_OFFICE_ROUGE_1;
        private System.Drawing.Color COULEUR_CONSOMMATIONS_LIGNE = Couleurs.COLOR_OFFICE_BLEU_2;
        private System.Drawing.Color COULEUR_CONSOMMATIONS_VALEUR = Couleurs.COLOR_OFFICE_BLEU_1;

        #endregion

        #region Attributs

        // Site
        private Site_Alimentation site;

        // Code de la caractéristique à alimenter
        private string codeParametrageCaracteristique;

        // Vue associée au formulaire
        private SaisieValeursEchantillonsSessionsVue vue;

        // Indice des colonnes du tableau de données
        private int indiceColonneDate;
        private int indiceColonneNomJour;
        private int indiceColonneAliment;
        private int indiceColonneType;
        private int indiceColonneValeur;

        // Valeur en cours de modification
        private string valeurEnCoursDeModification;
        
        // Détection des modifications
        private bool isModificationValeur = false;

        #endregion

        #region Constructeurs & Destructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        public SaisieValeursEchantillonsSessionsForm(Site_Alimentation site, string codeParametrageCaracteristique, string titreFenetre)
                : base()
        {
            InitializeComponent();

            this.site = site;
            this.codeParametrageCaracteristique = codeParametrageCaracteristique;
            this.Text = titreFenetre;
        }

        #endregion

        #region Evénements de la fenetre

        /// <summary>
        ///  méthode executee à l'affichage de la form.
        /// </summary>
        private void SaisieValeursEchantillonsSessionsForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // Initialisation de la vue
                this.vue = new SaisieValeursEchantillonsSessionsVue(this.site, this.codeParametrageCaracteristique);

                // Initialisation des listes déroulantes
                if (this.vue.Site == null)
                {
                    // The site picker is only filled and shown when no site was given to the
                    // constructor. Otherwise its panel is hidden.
                    InitComboBoxSites();
                }
                else
                {
                    this.panelSelectionSite.Visible = false;
                }

                // Initialisation des données
                InitDonnees();
            }
            catch (Exception ex)
            {
                // Any failure while loading closes the form after the message is shown.
                AfficheurMessage.Instance.AfficherMessageErreur(ex.Message, this);
                this.Close();
            }
        }

        /// <summary>
        /// Méthode exécutée pour la sélection du site
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectionSite();
        }

        /// <summary>
        /// Méthode exécutée pour la recherche de site
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void boutonRechercherSite_Click(object sender, EventArgs e)
        {
            // The search dialog starts from the Monday currently being searched. Setting
            // SelectedItem raises SelectedIndexChanged, which runs SelectionSite.
            SelectionSiteForm selectionSiteForm = new SelectionSiteForm(this.vue.LundiRechercheEnCours);
            DialogResult res = FormHelper.OuvrirFenetreModale(this, selectionSiteForm);
            if (res == DialogResult.OK)
            {
                this.comboBoxSites.SelectedItem = selectionSiteForm.SiteSelectionne;
            }
        }

        /// <summary>
        /// Méthode exécutée suite au changement du type de saisie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbTypeSaisie_CheckedChanged(object sender, EventArgs e)
        {
            RechercherDonnees();
        }

        /// <summary>
        /// Méthode exécutée pour la semaine précédente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void boutonPrecedent_Click(object sender, EventArgs e)
        {
            DatePrecedente();
        }

        /// <summary>
        /// Méthode exécutée pour la semaine suivante
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void boutonSuivant_Click(object sender, EventArgs e)
        {
            DateSuivante();
        }

        /// <summary>
        /// Méthode exécutée sur changement de la date
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void date_ValueChanged(object sender, EventArgs e)
        {
            RechercherDonnees();
        }

        /// <summary>
        /// Méthode exécutée sur changement de sélection de l'aliment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listeAliments_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectionAliment();
        }

        /// <summary>
        /// Méthode exécutée pour les controles d'édition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // A handler is added every time an editing control is shown. The grid may reuse the
            // same control, so the handler can end up attached more than once.
            e.Control.KeyPress += new KeyPressEventHandler(dataGridView_KeyPress);
        }

        /// <summary>
        /// Méthode exécutée pour les entrées clavier dans les cellules de la dataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            FormHelper.ForcerSeparateurDecimal(e);
        }
        
        /// <summary>
        /// Méthode exécutée au démarrage de la modification d'une cellule de la dataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DebutModificationValeur(e);
        }

        /// <summary>
        /// Méthode exécutée à la fin de la modification d'une cellule de la dataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            FinModificationValeur(e);
        }

        /// <summary>
        /// Méthode exécutée pour enregistrer les valeurs caractéristiques
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void boutonEnregistrer_Click(object sender, EventArgs e)
        {
            EnregistrerEtFermer();
        }

        /// <summary>
        /// Méthode exécutée si le bouton Annuler est cliqué
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void boutonAnnuler_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Initialise la dataGridView.
        /// </summary>
        private void InitDonnees()
        {
            // Colonnes

            // Date / Type 
            int indice = 0;

            DataGridViewTextBoxColumn colonneDate = new DataGridViewTextBoxColumn();
            colonneDate.HeaderText = "Date";
            colonneDate.ReadOnly = true;
            this.dataGridView.Columns.Add(colonneDate);
            // The column indices are kept so later code does not depend on the order in which
            // columns are added. Only the value column stays editable.
            this.indiceColonneDate = indice++;

            DataGridViewTextBoxColumn colonneNomJour = new DataGridViewTextBoxColumn();
            colonneNomJour.HeaderText = "Jour";
            colonneNomJour.ReadOnly = true;
            this.dataGridView.Columns.Add(colonneNomJour);
            this.indiceColonneNomJour = indice++;

            DataGridViewTextBoxColumn colonneAliment = new DataGridViewTextBoxColumn();
            colonneAliment.HeaderText = "Aliment";
            colonneAliment.ReadOnly = true;
            this.dataGridView.Columns.Add(colonneAliment);
            this.indiceColonneAliment = indice++;

            DataGridViewTextBoxColumn colonneType = new DataGridViewTextBoxColumn();
            colonneType.HeaderText = "Type";
            colonneType.ReadOnly = true;
            this.dataGridView.Columns.Add(colonneType);
            this.indiceColonneType = indice++;

            DataGridViewTextBoxColumn colonneValeur = new DataGridViewTextBoxColumn();
            colonneValeur.HeaderText = "Valeur";
            this.dataGridView.Columns.Add(colonneValeur);
            this.indiceColonneValeur = indice++;

            // Recherche des données
            RechercherDonnees();
        }

        /// <summary>
        /// Initialise la comboBox des sites.
        /// </summary>
        private void InitComboBoxSites()
        {
            FormHelper.InitComboBox(comboBoxSites, this.vue.Sites.ToArray(), true, false, Site_Alimentation.CHAMP_LABEL_COMPLET);
        }

        /// <summary>
        /// Méthode exécutée pour la sélection d'un site.
        /// </summary>
        private void SelectionSite()
        {
            // Site sélectionné
            bool siteChange = this.vue.ChangementSite((Site_Alimentation)comboBoxSites.SelectedItem);

            // Recalcul des valeurs
            if (siteChange)
            {
                // A site change forces the refresh, so data is reloaded for the new site even when
                // the mode and date are unchanged.
                RechercherDonnees(true);
            }
        }

        /// <summary>
        /// Méthode exécutée pour la sélection d'un aliment dans la liste.
        /// </summary>
        private void SelectionAliment()
        {
            // Elément sélectionné
            int indice = this.listeAliments.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, for example right after the list is
            // cleared.
            if (indice != -1)
            {
                // Aliment
                Aliment aliment = (Aliment)this.listeAliments.Items[indice];

                // Sélection
                bool selection = this.listeAliments.GetItemChecked(indice);

                // Mise à jour de la sélection de l'aliment
                this.vue.SelectionAliments[aliment] = selection;

                // Sélection des lignes de résultats
                foreach (DataGridViewRow row in this.dataGridView.Rows)
                {
                    // The food is read from the row Tag. Offered and refused rows hold a session,
                    // which reaches the food through its Ration. Consumption rows hold the ration
                    // itself.
                    Aliment alimentDataGridView =
                        row.Tag is AbstractSessionDistributionReelle ? ((AbstractSessionDistributionReelle)row.Tag).Ration.Aliment
                            : (row.Tag is AbstractRation ? ((AbstractRation)row.Tag).Aliment : null);
                    // Only rows for the clicked food are affected. Rows with no recognised Tag
                    // keep their visibility.
                    if (alimentDataGridView != null && alimentDataGridView.Equals(aliment))
                    {
                        row.Visible = selection;
                    }
                }
            }
        }

        /// <summary>
        /// Méthode de traitement des boutons "precedent".
        /// </summary>
        private void DatePrecedente()
        {
            // In week mode the date first snaps to its Monday, then moves back seven days. A
            // Wednesday therefore goes to the Monday of the previous week. In day mode it moves
            // back exactly one day. Setting Value raises ValueChanged, which reloads the data.
            this.date.Value = (this.rbSaisieParSemaine.Checked ?
                                Utilitaire.GetLundi(this.date.Value).AddDays(-7) : this.date.Value.AddDays(-1));
        }

        /// <summary>
        /// Méthode de traitement des boutons "suivant".
        /// </summary>
        private void DateSuivante()
        {
            // This mirrors the previous-date step. In week mode it goes to the following Monday,
            // and in day mode it moves forward one day.
            this.date.Value = (this.rbSaisieParSemaine.Checked ? 
                                Utilitaire.GetLundi(this.date.Value).AddDays(7) : this.date.Value.AddDays(1));
        }

        /// <summary>
        /// Méthode de recherche des sessions.
        /// </summary>
        void RechercherDonnees(bool forcerRafraichissement = false)
        {
            //Affichage du curseur d'attente
            FormHelper.CurseurAttente();

            // The grid is rebuilt only when the vue reports that the data changed. The save prompt
            // therefore runs before the rows are cleared, while the edited values are still in the
            // grid for Enregistrer to read.
            if (this.vue.RechercherDonnees(this.rbSaisieParSemaine.Checked, this.date.Value.Date, forcerRafraichissement))
            {
                // Gestion d'une modification en cours
                GererModificationEnCours();

                AfficherDonnees();
            }
        }

        /// <summary>
        /// Méthode d'affichage des données.
        /// </summary>
        private void AfficherDonnees()
        {
            // Liste des aliments (Mono paints each item as it is added, before its check state is kept: paint once, at EndUpdate)
            this.listeAliments.BeginUpdate();
            this.listeAliments.Items.Clear();

            // Aliments dans le tableau
            if (this.vue.AlimentsAffiches != null && this.vue.AlimentsAffiches.Count > 0)
            {
                // Affichage
                foreach (Aliment aliment in this.vue.AlimentsAffiches)
                {
                    // Each food is added with its stored checked state. This requires the vue to
                    // hold an entry for every displayed food.
                    this.listeAliments.Items.Add(aliment, this.vue.SelectionAliments[aliment]);
                }
            }
            this.listeAliments.EndUpdate();

            // Suppression du contenu de la dataGridView
            this.dataGridView.Rows.Clear();

            // Indice de la ligne courante
            int numLigne = 0;

            // Affichage des sessions
            if (this.vue.Sessions != null)
            {
                foreach (AbstractSessionDistributionReelle session in this.vue.Sessions)
                {
                    // Sessions for foods that are unchecked in the list are not added at all.
                    // Toggling a food later only hides or shows rows that already exist.
                    if (this.vue.SelectionAliments[session.Ration.Aliment])
                    {
                        // Ligne à afficher
                        bool estOfferts = (session is SessionOfferts);
                        IList<object> ligne = new List<object>();
                        ligne.Add(session.Date.ToShortDateString());
                        ligne.Add(Utilitaire.GetNomJour(session.Date));
                        ligne.Add(session.Ration.Aliment.NomAbrege);
                        string type;
                        if (estOfferts)
                        {
                            type = "Offert du " + session.Date.ToShortDateString();
                        }
                        else
                        {
                            // Every session that is not an offered session is treated as a
                            // refusal. Another subtype would make this cast yield null.
                            SessionRefus sessionRefus = session as SessionRefus;
                            type = "Refus du " + sessionRefus.DernierOffert.ToShortDateString();
                        }
                        string lieuxConsommation = session.LibelleLieuxConsommation;
                        if (!string.IsNullOrWhiteSpace(lieuxConsommation))
                        {
                            type = type + " - " + lieuxConsommation;
                        }
                        ligne.Add(type);

                        ligne.Add(this.vue.GetValeurCaracteristiqueEchantillonStr(session));

                        this.dataGridView.Rows.Add(ligne.ToArray());

                        // Signature de l'objet sur la ligne pour édition ultérieure
                        this.dataGridView.Rows[numLigne].Tag = session;

                        // Grisé
                        this.dataGridView.Rows[numLigne].DefaultCellStyle.BackColor = (estOfferts ? COULEUR_OFFERT_LIGNE : COULEUR_REFUS_LIGNE);
                        // Only the value column gets the stronger colour, which marks it as the
                        // one editable cell.
                        this.dataGridView[this.indiceColonneValeur, numLigne].Style.BackColor = (estOfferts ? COULEUR_OFFERT_VALEUR : COULEUR_REFUS_VALEUR);

                        // Ligne suivante
                        numLigne++;
                    }
                }
            }

            // Affichage des consommations
            if (this.vue.MapRationsConsommationsParTypeDistribution != null)
            {
                foreach (KeyValuePair<DateTime, IDictionary<TypeDistribution, ISet<AbstractRation>>> entrySet1
                            in this.vue.MapRationsConsommationsParTypeDistribution)
                {
                    DateTime jour = entrySet1.Key;
                    IDictionary<TypeDistribution, ISet<AbstractRation>> mapRationsConsommationsParTypeDistribution = entrySet1.Value;
                    foreach (KeyValuePair<TypeDistribution, ISet<AbstractRation>> entrySet2 in mapRationsConsommationsParTypeDistribution)
                    {
                        TypeDistribution typeDistribution = entrySet2.Key;
                        ISet<AbstractRation> rationsConsommations = entrySet2.Value;
                        String type = typeDistribution.Nom;
                        // numLigne is passed by reference so consumption rows keep numbering after
                        // the session rows.
                        AfficherDonneesRations(rationsConsommations, jour, type, ref numLigne);
                    }
                }
            }

            if (this.vue.MapRationsConsommationsSansTypeDistribution != null)
            {
                foreach (KeyValuePair<DateTime, ISet<AbstractRation>> entrySet in this.vue.MapRationsConsommationsSansTypeDistribution)
                {
                    DateTime jour = entrySet.Key;
                    ISet<AbstractRation> rations = entrySet.Value;
                    // Consumptions with no distribution type are labelled with this fixed text.
                    // The label also becomes part of the sample code built in Enregistrer.
                    String type = LIBELLE_CONSOMMATIONS;
                    AfficherDonneesRations(rations, jour, type, ref numLigne);
                }
            }
        }

        /// <summary>
        /// Méthode d'affichage des données des rations
        /// </summary>
        /// <param name="rations">rations à afficher</param>
        /// <param name="jour">jour associé à ces rations</param>
        /// <param name="type">type de ces rations</param>
        /// <param name="numLigne">numéro de la prochaine ligne à afficher</param>
        private void AfficherDonneesRations(ISet<AbstractRation> rations, DateTime jour, string type, ref int numLigne)
        {            
            foreach (AbstractRation ration in rations)
            {
                if (this.vue.SelectionAliments[ration.Aliment])
                {
                    // Ligne à afficher
                    IList<object> ligne = new List<object>();
                    ligne.Add(jour.ToShortDateString());
                    ligne.Add(Utilitaire.GetNomJour(jour));
                    ligne.Add(ration.Aliment.NomAbrege);
                    ligne.Add(type);

                    ligne.Add(this.vue.GetValeurCaracteristiqueEchantillonStr(ration, jour));
                    this.dataGridView.Rows.Add(ligne.ToArray());

                    // Signature de l'objet sur la ligne pour édition ultérieure
                    this.dataGridView.Rows[numLigne].Tag = ration;

                    // Grisé
                    this.dataGridView.Rows[numLigne].DefaultCellStyle.BackColor = COULEUR_CONSOMMATIONS_LIGNE;
                    this.dataGridView[this.indiceColonneValeur, numLigne].Style.BackColor = COULEUR_CONSOMMATIONS_VALEUR;

                    // Ligne suivante
                    numLigne++;
                }
            }
        }

        /// <summary>
        /// Méthode exécutée pour le démarrage de la modification d'une cellule de la dataGridView
        /// </summary>
        /// <param name="e">ref. sur les parametres de l'event. de début modif.</param>
        private void DebutModificationValeur(DataGridViewCellCancelEventArgs e)
        {
            // The text at edit start is kept so FinModificationValeur can detect a change or
            // restore it.
            this.valeurEnCoursDeModification = FormHelper.GetValue(this.dataGridView, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Méthode exécutée pour la fin de la modification d'une cellule de la dataGridView
        /// </summary>
        /// <param name="e">ref. sur les parametres de l'event. de fin modif.</param>
        private void FinModificationValeur(DataGridViewCellEventArgs e)
        {
            // Valeur saisie
            String valeur = FormHelper.GetValue(this.dataGridView, e.RowIndex, e.ColumnIndex);

            // Only a changed text is checked and marks the form modified. Re-entering the same
            // text leaves the modification flag as it was and shows no error.
            if (!valeur.Equals(this.valeurEnCoursDeModification))
            {
                // Controle de la valeur saisie
                Decimal valeurDecimal;

                // If the text does not parse as a decimal, an error is shown and the value
                // captured at edit start is put back in the cell. The modification flag is then
                // left untouched, so a rejected entry alone never triggers a save prompt.
                if (!Utilitaire.TryGetDecimal(valeur, out valeurDecimal, true))
                {
                    AfficheurMessage.Instance.AfficherMessageErreur("Valeur incorrecte.", this);
                    this.dataGridView[e.ColumnIndex, e.RowIndex].Value = this.valeurEnCoursDeModification;
                }
                else
                {
                    this.isModificationValeur = true;
                }
            }
        }

        /// <summary>
        /// Gérer une modification en cours
        /// </summary>
        private void GererModificationEnCours()
        {
            // Si des modifications ont été faites
            if (this.isModificationValeur)
            {
                // Demande de confirmation pour l'enregistrement des modifications
                DialogResult reponse = AfficheurMessage.Instance.AfficherMessageAvertissementChoix(
                                        "Voulez-vous enregistrer les modifications ?",
                                        this,
                                        MessageBoxButtons.YesNo);

                // Whatever the answer, the flag is cleared below. Answering No drops the edits,
                // because the grid is about to be rebuilt from the vue.
                if (reponse == DialogResult.Yes)
                {
                    // Enregistrement
                    Enregistrer();
                }

                // Fin de la notification de modification de valeur
                this.isModificationValeur = false;
            }
        }

        /// <summary>
        /// Méthode d'enregistrement des valeurs caractéristiques
        /// sans fermer la fenêtre.
        /// </summary>
        private void Enregistrer()
        {
            // Liste des valeurs caractéristiques
            ISet<Echantillon> echantillons = new HashSet<Echantillon>();

            // Date de valeur
            DateTime dateValeur = DateTime.Now;

            // Valeurs caractéristiques
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                Decimal valeur;
                // Rows whose value cell does not parse as a decimal are skipped. An empty cell
                // therefore writes nothing and does not clear an existing value.
                if (FormHelper.TryGetDecimal(row, this.indiceColonneValeur, out valeur, false))
                {
                    // Valeur caractéristique dans l'objet en ligne
                    ValeurCaracteristiqueEchantillon valeurCaracteristiqueEchantillon = null;

                    // Echantillon s'il n'en existe pas
                    Echantillon echantillon = null;

                    // The row Tag set during display tells what kind of row this is. A session is
                    // an offered or refused row, and a ration is a consumption row. Any other Tag
                    // leaves both objects null, and the row is ignored.
                    if (row.Tag is AbstractSessionDistributionReelle)
                    {
                        // Offert / Refus
                        AbstractSessionDistributionReelle session = (AbstractSessionDistributionReelle)row.Tag;

                        // Valeur existante
                        valeurCaracteristiqueEchantillon = this.vue.GetValeurCaracteristiqueEchantillon(session);

                        // Si aucun échantillon existant
                        if (valeurCaracteristiqueEchantillon == null)
                        {
                            // Détermination de son code
                            String codeEchantillon = session.Ration.Aliment.Code + '_' + Utilitaire.FormatDateISO(session.Date)
                                                        + '_' + (session is SessionOfferts ? "O" : "R");

                            // Création de l'échantillon
                            echantillon = new Echantillon(session, session.Date, codeEchantillon);
                        }
                    }
                    else if (row.Tag is AbstractRation)
                    {
                        // Consommation
                        AbstractRation ration = (AbstractRation)row.Tag;

                        // Date
                        DateTime date = DateTime.Parse(FormHelper.GetValue(row, this.indiceColonneDate));

                        // Valeur existante
                        valeurCaracteristiqueEchantillon = this.vue.GetValeurCaracteristiqueEchantillon(ration, date);

                        // Si aucun échantillon existant
                        if (valeurCaracteristiqueEchantillon == null)
                        {
                            // Type
                            String type = FormHelper.GetValue(row, this.indiceColonneType);

                            // Détermination de son code
                            String codeEchantillon = ration.Aliment.Code + '_' + Utilitaire.FormatDateISO(date) + '_' + type;

                            // Création de l'échantillon
                            echantillon = new Echantillon(ration, date, codeEchantillon);
                        }
                    }

                    // Si aucun échantillon existant
                    if (echantillon != null)
                    {
                        // Création de la valeur caractéristique associée
                        valeurCaracteristiqueEchantillon = new ValeurCaracteristiqueEchantillon(echantillon, this.vue.Caracteristique);
                    }

                    // Si une valeur caractéristique est associée à un échantillon
                    if (valeurCaracteristiqueEchantillon != null)
                    {
                        // Mise à jour de la valeur
                        valeurCaracteristiqueEchantillon.DateValeur = dateValeur;
                        // The value is stored as text through decimal.ToString(). This uses the
                        // current culture, so the decimal separator follows the machine settings.
                        valeurCaracteristiqueEchantillon.Valeur = valeur.ToString();

                        // Ajout dans la liste
                        echantillons.Add(valeurCaracteristiqueEchantillon.Echantillon);
                    }
                }
            }

            // Enregistrement via la vue
            this.vue.EnregistrerEchantillons(echantillons);
        }

        /// <summary>
        /// Méthode d'enregistrement des valeurs caractéristiques
        /// et fermeture de la fenêtre.
        /// </summary>
        private void EnregistrerEtFermer()
        {
            // Enregistrement
            if (this.isModificationValeur)
            {
                // Saving happens only when a valid change was recorded. Otherwise the form closes
                // without writing anything.
                Enregistrer();                
            }

            // Fermeture
            this.Close();
        }

        #endregion
    }
}

/*
 * Main part of the distributions history form. It lists a site's animals as rows and adds one
 * column per offered or refused distribution session in a date range. A DistributionsVue holds the
 * results, sort order and filters. Searches go through RechercherOffertsEtRefus, then
 * AfficherDistributions rebuilds the lists and the grid. typeSaisie is the state shared with the
 * three entry modes: SelectionColonne and ValiderSaisie dispatch on it, and ReinitTypeSaisie
 * returns it to pasDeSaisie.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.form.analyses;
using sime.alimentation.form.distribution.distributionsForm.colonnes;
using sime.alimentation.form.distribution.distributionsForm.lignes;
using sime.alimentation.form.distribution.offertRefus;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using BrightIdeasSoftware;
using MetroFramework.Forms;
using NHibernate.Linq;
using sime.alimentation.vues.distribution;
using sime.alimentation.vues.distribution.tri;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using sime.alimentation.enums.distribution;

namespace sime.alimentation.form.distribution.distributionsForm
{
    public partial class DistributionsForm : MetroForm
    {
        /// <summary>
        /// Labels shown in the type list. GetTypeDistribution maps them back, so both methods must
        /// keep using these constants.
        /// </summary>
        private const String LABEL_OFFERTS = "Offerts";
        private const String LABEL_REFUS = "Refus";

        private IContainer components = null;

        // Colonnes de session d'offerts sélectionnées pour le REFUS
        private ISet<ColonneAffichageSessionOfferts> colonnesSelectionneesRefus = new HashSet<ColonneAffichageSessionOfferts>();

        // Colonne de distribution sélectionnée pour la MODIFICATION DE DONNEES
        private AbstractColonneAffichageDistribution colonneSelectionneeModificationDonnees;

        // Colonne de distribution sélectionnée pour l'ECHANTILLON
        private AbstractColonneAffichageDistribution colonneSelectionneeEchantillon;

        /// <summary>
        /// Holds the search results, the sort order and the type and feed selections. It is created
        /// once in the constructor and reused by every search and redisplay.
        /// </summary>
        private DistributionsVue vue;
        /// <summary>
        /// Current entry mode, pasDeSaisie when none is active. Header checkbox events and the
        /// Valider button are both routed on it.
        /// </summary>
        private EnumTypeSaisie typeSaisie;

        #region constructeurs

        public DistributionsForm(Site_Alimentation site, IEnumerable<AbstractEntiteAnimal> entites)
        {
            InitializeComponent();

            // Header theming is turned off before the first display of the grid.
            this.olvDistributions.HeaderUsesThemes = false;

            // The initial order Jour/Heure/Ration matches rbJourHeureRation, which the designer
            // checks by default.
            vue = new DistributionsVue(site, entites, typeof(TriJour), typeof(TriHeure), typeof(TriRation));

            // The form opens with animal rows only, and the three entry buttons stay disabled
            // until a search returns offered data.
            ReinitialiserDistributions();
        }

        /// <summary>
        /// Uses the lot's site and the animals that the animal service returns for that lot at the
        /// given date.
        /// </summary>
        public DistributionsForm(AbstractLotAnimaux lot, DateTime date)
            : this(lot.Site, ServicesCommun.GetAnimalService().GetAnimaux(lot, date))
        {

        }

        #endregion

        #region Evènements

        /// <summary>
        /// Permet de rechercher les distributions de la veille.
        /// </summary>
        private void boutonHier_Click(object sender, EventArgs e)
        {
            RechercherHier();
        }

        /// <summary>
        /// Permet de rechercher les distributions du jour
        /// </summary>
        private void boutonAujourdhui_Click(object sender, EventArgs e)
        {
            RechercherAujourdhui();
        }

        /// <summary>
        /// Permet de rechercher les distributions d'hier et d'aujourdhui.
        /// </summary>
        private void boutonHierAujourdhui_Click(object sender, EventArgs e)
        {
            RechercherHierEtAujourdhui();
        }

        /// <summary>
        /// Permet de rechercher les distributions selon la période.
        /// </summary>
        private void buttonRechercher_Click(object sender, EventArgs e)
        {
            RechercherOffertsEtRefus();
        }

        /// <summary>
        /// Permet d'afficher les distributions par :
        /// - Jour/Heure/Ration
        /// - Jour/Ration/Heure
        /// - Ration/Jour/Heure
        /// </summary>
        private void rbTypeVue_CheckedChanged(object sender, EventArgs e)
        {
            ChoixTriAffichage();
        }

        /// <summary>
        /// Permet ou non à l'utilisateur de saisir un refus.
        /// </summary>
        private void boutonSaisirRefus_Click(object sender, EventArgs e)
        {
            ClicSaisieRefus();
        }       
        
        /// <summary>
        /// Permet ou non à l'utilisateur de saisir un échantillon.
        /// </summary>
        private void boutonSaisirEchantillon_Click(object sender, EventArgs e)
        {
            ClicSaisieEchantillon();
        }

        /// <summary>
        /// Permet ou non à l'utilisateur de modifier les données.
        /// </summary>
        private void boutonModifierDonnees_Click(object sender, EventArgs e)
        {
            ClicModifierDonnees();
        }

        /// <summary>
        /// Permet de synchroniser la case à cocher de la colonne d'offerts en mode saisie de refus.
        /// </summary>
        private void olvDistributions_HeaderCheckBoxChanging(object sender, HeaderCheckBoxChangingEventArgs e)
        {
            SelectionColonne(e);
        }

        /// <summary>
        /// Permet de valider la saisie du refus.
        /// </summary>
        private void boutonValiderSaisie_Click(object sender, EventArgs e)
        {
            ValiderSaisie();
        }

        /// <summary>
        /// Permet d'afficher ou non une colonne de type de distribution.
        /// </summary>
        private void listeTypesDistribution_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectionTypeDistribution();
        }

        /// <summary>
        /// Permet d'afficher ou non une colonne d'aliment.
        /// </summary>
        private void listeAliments_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectionAliment();
        }

        /// <summary>
        /// Permet de fermer le dialogue.
        /// </summary>
        private void boutonFermer_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region méthodes entêtes

        private void RechercherHier()
        {
            // Both pickers get the current time of day; RechercherOffertsEtRefus truncates the
            // range to whole days.
            DateTime hier = DateTime.Now.AddDays(-1);
            RechercherPeriode(hier, hier);
        }

        private void RechercherAujourdhui()
        {
            RechercherPeriode(DateTime.Now, DateTime.Now);
        }

        private void RechercherHierEtAujourdhui()
        {
            RechercherPeriode(DateTime.Now.AddDays(-1), DateTime.Now);
        }

        /// <summary>
        /// The pickers are set first because the search reads its range from them, not from these
        /// parameters.
        /// </summary>
        private void RechercherPeriode(DateTime dateDebut, DateTime dateFin)
        {
            this.dateDebut.Value = dateDebut;
            this.dateFin.Value = dateFin;

            RechercherOffertsEtRefus();
        }

        /// <summary>
        /// Recherche des distributions d'offerts et de refus.
        /// </summary>
        private void RechercherOffertsEtRefus()
        {
            FormHelper.CurseurAttente();

            // Met les heures de début et de fin de journée.
            DateTime dateDebut = this.dateDebut.Value.Date;
            // The end is midnight after the picked end day, so that whole day is included. Picking
            // the 3rd to the 5th searches from the 3rd at 00:00 to the 6th at 00:00.
            DateTime dateFin = this.dateFin.Value.AddDays(1).Date;

            // Because of the extra day, a start equal to the end day passes and gives a one-day
            // range. Only a start day after the end day fails, and the grid is reset before the
            // error is shown.
            if (dateDebut > dateFin)
            {
                ReinitialiserDistributions();
                AfficheurMessage.Instance.AfficherMessageErreur("La date de début de recherche est supérieure à la date de fin.", this);
                return;
            }

            // The view is queried with the half-open range; AfficherDistributions then reads its
            // results.
            vue.RechercherOffertsEtRefus(dateDebut, dateFin);

            AfficherDistributions();
        }

        /// <summary>
        /// Permet de rechercher les distributions selon l'ordre d'affichage choisi par l'utilisateur.
        /// </summary>
        private void ChoixTriAffichage()
        {
            // Changer l'ordre d'affichage en fonction du bouton radio sélectionné.
            if (rbJourHeureRation.Checked)
            {
                // CheckedChanged also fires on the radio button losing its check, so this runs
                // twice per switch. Each run reads the current Checked states, so the last one
                // sets the final order.
                vue.SetTris(typeof(TriJour), typeof(TriHeure), typeof(TriRation));
            }
            else if (rbJourRationHeure.Checked)
            {
                vue.SetTris(typeof(TriJour), typeof(TriRation), typeof(TriHeure));
            }
            else if (rbRationJourHeure.Checked)
            {
                vue.SetTris(typeof(TriRation), typeof(TriJour), typeof(TriHeure));
            }

            // Affiche les distributions dans un ordre différent.
            AfficherDistributions();
        }
        #endregion

        #region méthodes affichage

        /// <summary>
        /// Shows one row per animal with no distribution column. It also disables the three entry
        /// buttons and resets the mode.
        /// </summary>
        private void ReinitialiserDistributions()
        {
            // On affiche les animaux.
            IEnumerable<LigneAffichageDistribution> lignes = vue.Entites.Select(animal => new LigneAffichageDistribution(animal));

            // On n'affiche que les colonnes d'animaux.
            AfficherDistributions(lignes);

            boutonSaisirRefus.Enabled = false;
            boutonSaisirEchantillon.Enabled = false;
            boutonModifierDonnees.Enabled = false;

            // False skips the header reset, since the grid was just rebuilt with only the animal
            // column.
            ReinitTypeSaisie(false);
        }

        /// <summary>
        /// Permet d'afficher les distributions sous la forme :
        /// - offerts
        /// - offerts,refus OU offerts,refus,offerts(ration inexistant)
        /// Permet de synchroniser les cases à cocher liées au type de distribution et à l'aliment.
        /// </summary>
        private void AfficherDistributions()
        {
            // Afficher les lignes selon si l'on a choisi d'afficher les offerts et les refus.
            if (vue.IsOfferts)
            {
                // On affiche d'abord les offerts pour avoir l'ordre souhaité.
                IDictionary<AbstractEntiteAnimal, List<Offert>> parEntite = vue.OffertsParEntites;
                // Builds one row per animal with its offered list and the view's three sort types,
                // the same order in which GetColonnesDistribution walks the sort tree.
                IEnumerable<LigneAffichageDistribution> lignes = parEntite.Select(offert => new LigneAffichageDistribution(offert.Key, offert.Value, vue.TypeTri1, vue.TypeTri2, vue.TypeTri3));

                // Columns are rebuilt from the current sorts and typeSaisie on every call,
                // including filter changes.
                AfficherDistributions(lignes, GetColonnesDistribution());

                boutonSaisirRefus.Enabled = true;
                boutonSaisirEchantillon.Enabled = true;
                boutonModifierDonnees.Enabled = true;
            }
            else
            {
                // When vue.IsOfferts is false, the form falls back to animal rows only and reports
                // that the period has no distributions.
                ReinitialiserDistributions();

                AfficheurMessage.Instance.AfficherMessageInformation("Pas de distributions pour la période recherchée.", this);
            }
        }

        /// <summary>
        /// Permet d'afficher les distributions.
        /// </summary>
        private void AfficherDistributions(IEnumerable<LigneAffichageDistribution> lignes, IList<AbstractColonneAffichageDistribution> colonnesDistribution = null)
        {
            // Affiche les CheckBoxs liées aux types de distribution.
            // Mono paints each item as it is added, before its check state is kept: paint once, at EndUpdate.
            listeTypesDistribution.BeginUpdate();
            // The list is refilled from the view each time, so its check states always mirror the
            // selection stored in vue.
            listeTypesDistribution.Items.Clear();
            if (vue.TypesDistributionAffiches != null && vue.TypesDistributionAffiches.Count > 0)
            {
                foreach (EnumTypeDistribution typeDistribution in vue.TypesDistributionAffiches)
                {
                    // Each type gets its label from GetLabel and its check state from the view's
                    // stored selection for that type.
                    listeTypesDistribution.Items.Add(GetLabel(typeDistribution), vue.SelectionTypesDistribution[typeDistribution]);
                }
            }
            listeTypesDistribution.EndUpdate();

            // Affiche les CheckBoxs liées aux aliments.
            listeAliments.BeginUpdate();
            listeAliments.Items.Clear();
            if (vue.AlimentsAffiches != null && vue.AlimentsAffiches.Count > 0)
            {
                foreach (Aliment aliment in vue.AlimentsAffiches)
                {
                    // The items are the Aliment objects themselves; SelectionAliment casts them
                    // back when the user ticks one.
                    listeAliments.Items.Add(aliment, vue.SelectionAliments[aliment]);
                }
            }
            listeAliments.EndUpdate();

            // Les colonnes non spécifiques aux distributions.
            List<OLVColumn> colonnes = new List<OLVColumn>() { new ColonneEntiteAnimal("Animal") };

            // Les colonnes des distributions
            if (colonnesDistribution != null)
            {
                colonnes.AddRange(colonnesDistribution);
            }

            FormHelper.InitObjectListView(this.olvDistributions, lignes, colonnes.ToArray());
        }

        /// <summary>
        /// [UTILE POUR SAISIE REFUS et SAISIE ECHANTILLON]
        /// Permet d'afficher les CheckBoxs dans les entêtes de colonne de distribution.
        /// </summary>
        private void AfficherCheckboxColonnesDistribution()
        {
            // Afficher les CheckBoxs uniquement dans les entêtes de colonnes de distribution.
            foreach (OLVColumn colonne in this.olvDistributions.AllColumns)
            {
                // Assigning to every column also turns the checkbox off on the animal column.
                colonne.HeaderCheckBox = colonne is AbstractColonneAffichageDistribution;
            }
            this.olvDistributions.ajusteColonnes(true);
        }

        /// <summary>
        /// Permet de saisir un refus.
        /// Pour cela l'utilisateur doit sélectionner 1 ou plusieurs offert sans refus
        /// dans les colonnes des OLVs.
        /// </summary>
        private void SelectionColonne(HeaderCheckBoxChangingEventArgs e)
        {
            // The cast to the offered type holds because refusal mode only gives checkboxes to
            // offered columns.
            if (typeSaisie == EnumTypeSaisie.saisieRefus)
            {
                SelectionOffertSansRefus((ColonneAffichageSessionOfferts)e.Column, e.NewCheckState == CheckState.Checked);
            }
            else if (typeSaisie == EnumTypeSaisie.saisieEchantillon || typeSaisie == EnumTypeSaisie.modificationDonnees)
            {
                // A disabled header is ignored, which keeps the single ticked column as the
                // selection.
                if (!e.Column.HeaderCheckBoxDisabled)
                {
                    // Returns the column when it is ticked and null when it is unticked, so
                    // unticking also clears the stored selection of the active mode.
                    AbstractColonneAffichageDistribution colonneDistributionSelectionnee = SelectionDistribution((AbstractColonneAffichageDistribution)e.Column, e.NewCheckState == CheckState.Checked);

                    if (typeSaisie == EnumTypeSaisie.saisieEchantillon)
                    {
                        colonneSelectionneeEchantillon = colonneDistributionSelectionnee;
                    }
                    else if (typeSaisie == EnumTypeSaisie.modificationDonnees)
                    {
                        colonneSelectionneeModificationDonnees = colonneDistributionSelectionnee;
                    }
                }
            }
        }

        /// <summary>
        /// [UTILE POUR SAISIE ECHANTILLON]
        /// Permet d'autoriser la sélection d'une colonne de distribution.
        /// </summary>
        /// <param name="isChecked"></param>
        /// <param name="colonneDistribution"></param>
        /// <returns></returns>
        private AbstractColonneAffichageDistribution SelectionDistribution(AbstractColonneAffichageDistribution colonneDistribution, bool isChecked)
        {
            // Ticking disables every other distribution header and unticking enables them again,
            // so at most one column is selected at a time.
            colonneDistribution.SetHeaderFormatStyleSelection(isChecked);

            // On désactive les entêtes de colonnes que l'utilisateur ne peut pas choisir.
            foreach (OLVColumn colonneCourante in this.olvDistributions.AllColumns)
            {
                if (colonneCourante is AbstractColonneAffichageDistribution)
                {
                    if (!colonneCourante.Equals(colonneDistribution))
                    {
                        colonneCourante.HeaderCheckBoxDisabled = isChecked;
                    }
                }
            }
            // Null on untick is what resets colonneSelectionneeEchantillon or
            // colonneSelectionneeModificationDonnees in SelectionColonne.
            return isChecked ? colonneDistribution : null;
        }
        #endregion

        #region méthodes saisies

        /// <summary>
        /// Permet de réinitialiser la saisie sans :
        /// - réinitialiser les lignes
        /// </summary>
        private void ReinitTypeSaisie(Boolean reinitColonnes = true)
        {
            // Restores the idle layout that the three Set methods change: button texts, widths and
            // visibility, and the hidden label and Valider button.
            typeSaisie = EnumTypeSaisie.pasDeSaisie;

            boutonSaisirRefus.Text = "Saisir un refus";
            boutonSaisirRefus.Visible = true;

            boutonSaisirEchantillon.Width = 150;
            boutonSaisirEchantillon.Text = "Saisir un échantillon";
            boutonSaisirEchantillon.Visible = true;

            boutonModifierDonnees.Width = 150;
            boutonModifierDonnees.Text = "Modifier les données";
            boutonModifierDonnees.Visible = true;

            labelSaisie.Text = "";
            labelSaisie.Visible = false;

            boutonValiderSaisie.Visible = false;

            // Réinitialiser les entêtes de colonnes.
            if (reinitColonnes)
            {
                // Clears the checkbox, its disabled flag and its check state on every column, so
                // the next mode starts with no ticked or greyed header.
                foreach (OLVColumn colonne in this.olvDistributions.AllColumns)
                {
                    colonne.HeaderCheckBox = false;
                    colonne.HeaderCheckBoxDisabled = false;
                    colonne.HeaderCheckState = CheckState.Unchecked;
                }
                this.olvDistributions.ajusteColonnes(true);
            }
        }

        /// <summary>
        /// Called only by the Valider button, which is visible only while a mode is active; in
        /// pasDeSaisie nothing happens.
        /// </summary>
        private void ValiderSaisie()
        {
            // Valider la saisie du refus.
            if (typeSaisie == EnumTypeSaisie.saisieRefus)
            {
                ValiderSaisieRefus();
            }
            // Valider la saisie de l'échantillon.
            else if (typeSaisie == EnumTypeSaisie.saisieEchantillon)
            {
                ValiderSaisieEchantillon();
            }
            // Valider la saisie de la modification de données.
            else if (typeSaisie == EnumTypeSaisie.modificationDonnees)
            {
                ValiderModificationDonnees();
            }
        }

        private String GetLabel(EnumTypeDistribution typeDistribution)
        {
            String label = "";
            // A type other than offert or refus keeps the empty label.
            switch (typeDistribution)
            {
                case EnumTypeDistribution.offert:
                    label = LABEL_OFFERTS;
                    break;
                case EnumTypeDistribution.refus:
                    label = LABEL_REFUS;
                    break;
            }
            return label;
        }

        /// <summary>
        /// Any label other than the two constants maps to offert.
        /// </summary>
        private EnumTypeDistribution GetTypeDistribution(String label)
        {
            switch (label)
            {
                case LABEL_OFFERTS:
                    return EnumTypeDistribution.offert;
                case LABEL_REFUS:
                    return EnumTypeDistribution.refus;
                default:
                    return EnumTypeDistribution.offert;
            }
        }

        /// <summary>
        /// Permet d'afficher la colonne du type de distribution sélectionné.
        /// </summary>
        private void SelectionTypeDistribution()
        {
            int index = listeTypesDistribution.SelectedIndex;
            // SelectedIndex is -1 when no item is selected; nothing is stored then.
            if (index != -1)
            {
                EnumTypeDistribution typeDistribution = GetTypeDistribution((String)listeTypesDistribution.Items[index]);

                // Stores the item's check state in the view, then AfficherDistributions rebuilds
                // the lists and columns from that filter.
                vue.SelectionTypesDistribution[typeDistribution] = listeTypesDistribution.GetItemChecked(index);

                AfficherDistributions();
            }
        }

        /// <summary>
        /// Permet d'afficher la colonne de l'aliment sélectionné.
        /// </summary>
        private void SelectionAliment()
        {
            int index = listeAliments.SelectedIndex;
            if (index != -1)
            {
                Aliment aliment = (Aliment)listeAliments.Items[index];

                // Stores the check state under the Aliment item itself and redisplays the grid
                // with the updated feed filter.
                vue.SelectionAliments[aliment] = listeAliments.GetItemChecked(index);

                AfficherDistributions();
            }
        }
        #endregion

        #region Code généré par le concepteur

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.boutonFermer = new MetroFramework.Controls.MetroButton();
            this.panelEntete = new System.Windows.Forms.TableLayoutPanel();
            this.panelEnteteLigne1 = new System.Windows.Forms.TableLayoutPanel();
            this.boutonHier = new MetroFramework.Controls.MetroButton();
            this.boutonAujourdhui = new MetroFramework.Controls.MetroButton();
            this.boutonHierAujourdhui = new MetroFramework.Controls.MetroButton();
            this.labelDateDebut = new MetroFramework.Controls.MetroLabel();
            this.rbRationJourHeure = new MetroFramework.Controls.MetroRadioButton();
            this.labelDateFin = new MetroFramework.Controls.MetroLabel();
            this.boutonRechercher = new MetroFramework.Controls.MetroButton();
            this.labelAfficherPar = new MetroFramework.Controls.MetroLabel();
            this.rbJourRationHeure = new MetroFramework.Controls.MetroRadioButton();
            this.dateDebut = new MetroFramework.Controls.MetroDateTime();
            this.dateFin = new MetroFramework.Controls.MetroDateTime();
            this.rbJourHeureRation = new MetroFramework.Controls.MetroRadioButton();
            this.panelEnteteLigne2 = new System.Windows.Forms.TableLayoutPanel();
            this.boutonSaisirRefus = new MetroFramework.Controls.MetroButton();
            this.labelSaisie = new MetroFramework.Controls.MetroLabel();
            this.boutonValiderSaisie = new MetroFramework.Controls.MetroButton();
            this.boutonSaisirEchantillon = new MetroFramework.Controls.MetroButton();
            this.boutonModifierDonnees = new MetroFramework.Controls.MetroButton();
            this.listeTypesDistribution = new System.Windows.Forms.CheckedListBox();
            this.listeAliments = new System.Windows.Forms.CheckedListBox();
            this.olvDistributions = new sime.commun_alimentation.draverex.DRAVEREXObjectListView();
            this.panelEntete.SuspendLayout();
            this.panelEnteteLigne1.SuspendLayout();
            this.panelEnteteLigne2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvDistributions)).BeginInit();
            this.SuspendLayout();
            // 
            // boutonFermer
            // 
            this.boutonFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.boutonFermer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.boutonFermer.ForeColor = System.Drawing.Color.White;
            this.boutonFermer.Location = new System.Drawing.Point(1052, 714);
            this.boutonFermer.Name = "boutonFermer";
            this.boutonFermer.Size = new System.Drawing.Size(75, 23);
            this.boutonFermer.TabIndex = 11;
            this.boutonFermer.Text = "Fermer";
            this.boutonFermer.UseCustomBackColor = true;
            this.boutonFermer.UseCustomForeColor = true;
            this.boutonFermer.UseSelectable = true;
            this.boutonFermer.Click += new System.EventHandler(this.boutonFermer_Click);
            // 
            // panelEntete
            // 
            this.panelEntete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEntete.ColumnCount = 1;
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelEntete.Controls.Add(this.panelEnteteLigne1, 0, 0);
            this.panelEntete.Controls.Add(this.panelEnteteLigne2, 0, 1);
            this.panelEntete.Location = new System.Drawing.Point(23, 63);
            this.panelEntete.Name = "panelEntete";
            this.panelEntete.RowCount = 2;
            this.panelEntete.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelEntete.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelEntete.Size = new System.Drawing.Size(1104, 79);
            this.panelEntete.TabIndex = 0;
            // 
            // panelEnteteLigne1
            // 
            this.panelEnteteLigne1.ColumnCount = 12;
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne1.Controls.Add(this.boutonHier, 0, 0);
            this.panelEnteteLigne1.Controls.Add(this.boutonAujourdhui, 1, 0);
            this.panelEnteteLigne1.Controls.Add(this.boutonHierAujourdhui, 2, 0);
            this.panelEnteteLigne1.Controls.Add(this.labelDateDebut, 3, 0);
            this.panelEnteteLigne1.Controls.Add(this.rbRationJourHeure, 11, 0);
            this.panelEnteteLigne1.Controls.Add(this.labelDateFin, 5, 0);
            this.panelEnteteLigne1.Controls.Add(this.boutonRechercher, 7, 0);
            this.panelEnteteLigne1.Controls.Add(this.labelAfficherPar, 8, 0);
            this.panelEnteteLigne1.Controls.Add(this.rbJourRationHeure, 10, 0);
            this.panelEnteteLigne1.Controls.Add(this.dateDebut, 4, 0);
            this.panelEnteteLigne1.Controls.Add(this.dateFin, 6, 0);
            this.panelEnteteLigne1.Controls.Add(this.rbJourHeureRation, 9, 0);
            this.panelEnteteLigne1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEnteteLigne1.Location = new System.Drawing.Point(0, 0);
            this.panelEnteteLigne1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEnteteLigne1.Name = "panelEnteteLigne1";
            this.panelEnteteLigne1.RowCount = 1;
            this.panelEnteteLigne1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelEnteteLigne1.Size = new System.Drawing.Size(1104, 39);
            this.panelEnteteLigne1.TabIndex = 0;
            // 
            // boutonHier
            // 
            this.boutonHier.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.boutonHier.Location = new System.Drawing.Point(3, 8);
            this.boutonHier.Name = "boutonHier";
            this.boutonHier.Size = new System.Drawing.Size(60, 23);
            this.boutonHier.TabIndex = 12;
            this.boutonHier.Text = "Hier";
            this.boutonHier.UseSelectable = true;
            this.boutonHier.Click += new System.EventHandler(this.boutonHier_Click);
            // 
            // boutonAujourdhui
            // 
            this.boutonAujourdhui.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.boutonAujourdhui.Location = new System.Drawing.Point(69, 8);
            this.boutonAujourdhui.Name = "boutonAujourdhui";
            this.boutonAujourdhui.Size = new System.Drawing.Size(75, 23);
            this.boutonAujourdhui.TabIndex = 13;
            this.boutonAujourdhui.Text = "Aujourd\'hui";
            this.boutonAujourdhui.UseSelectable = true;
            this.boutonAujourdhui.Click += new System.EventHandler(this.boutonAujourdhui_Click);
            // 
            // boutonHierAujourdhui
            // 
            this.boutonHierAujourdhui.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.boutonHierAujourdhui.Location = new System.Drawing.Point(150, 8);
            this.boutonHierAujourdhui.Name = "boutonHierAujourdhui";
            this.boutonHierAujourdhui.Size = new System.Drawing.Size(109, 23);
            this.boutonHierAujourdhui.TabIndex = 14;
            this.boutonHierAujourdhui.Text = "Hier et aujourd\'hui";
            this.boutonHierAujourdhui.UseSelectable = true;
            this.boutonHierAujourdhui.Click += new System.EventHandler(this.boutonHierAujourdhui_Click);
            // 
            // labelDateDebut
            // 
            this.labelDateDebut.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelDateDebut.AutoSize = true;
            this.labelDateDebut.Location = new System.Drawing.Point(265, 10);
            this.labelDateDebut.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelDateDebut.Name = "labelDateDebut";
            this.labelDateDebut.Size = new System.Drawing.Size(32, 19);
            this.labelDateDebut.TabIndex = 0;
            this.labelDateDebut.Text = "Du :";
            // 
            // rbRationJourHeure
            // 
            this.rbRationJourHeure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rbRationJourHeure.AutoSize = true;
            this.rbRationJourHeure.Location = new System.Drawing.Point(980, 12);
            this.rbRationJourHeure.Name = "rbRationJourHeure";
            this.rbRationJourHeure.Size = new System.Drawing.Size(121, 15);
            this.rbRationJourHeure.TabIndex = 4;
            this.rbRationJourHeure.Text = "Ration/Jour/Heure";
            this.rbRationJourHeure.UseSelectable = true;
            this.rbRationJourHeure.CheckedChanged += new System.EventHandler(this.rbTypeVue_CheckedChanged);
            // 
            // labelDateFin
            // 
            this.labelDateFin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelDateFin.AutoSize = true;
            this.labelDateFin.Location = new System.Drawing.Point(401, 10);
            this.labelDateFin.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelDateFin.Name = "labelDateFin";
            this.labelDateFin.Size = new System.Drawing.Size(30, 19);
            this.labelDateFin.TabIndex = 0;
            this.labelDateFin.Text = "au :";
            // 
            // boutonRechercher
            // 
            this.boutonRechercher.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.boutonRechercher.Location = new System.Drawing.Point(535, 8);
            this.boutonRechercher.Name = "boutonRechercher";
            this.boutonRechercher.Size = new System.Drawing.Size(74, 23);
            this.boutonRechercher.TabIndex = 3;
            this.boutonRechercher.Text = "Rechercher";
            this.boutonRechercher.UseSelectable = true;
            this.boutonRechercher.Click += new System.EventHandler(this.buttonRechercher_Click);
            // 
            // labelAfficherPar
            // 
            this.labelAfficherPar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelAfficherPar.AutoSize = true;
            this.labelAfficherPar.Location = new System.Drawing.Point(635, 10);
            this.labelAfficherPar.Name = "labelAfficherPar";
            this.labelAfficherPar.Size = new System.Drawing.Size(85, 19);
            this.labelAfficherPar.TabIndex = 0;
            this.labelAfficherPar.Text = "Afficher par :";
            // 
            // rbJourRationHeure
            // 
            this.rbJourRationHeure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rbJourRationHeure.AutoSize = true;
            this.rbJourRationHeure.Location = new System.Drawing.Point(853, 12);
            this.rbJourRationHeure.Name = "rbJourRationHeure";
            this.rbJourRationHeure.Size = new System.Drawing.Size(121, 15);
            this.rbJourRationHeure.TabIndex = 5;
            this.rbJourRationHeure.Text = "Jour/Ration/Heure";
            this.rbJourRationHeure.UseSelectable = true;
            this.rbJourRationHeure.CheckedChanged += new System.EventHandler(this.rbTypeVue_CheckedChanged);
            // 
            // dateDebut
            // 
            this.dateDebut.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dateDebut.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDebut.Location = new System.Drawing.Point(300, 9);
            this.dateDebut.Name = "dateDebut";
            this.dateDebut.Size = new System.Drawing.Size(95, 20);
            this.dateDebut.TabIndex = 1;
            // 
            // dateFin
            // 
            this.dateFin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dateFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFin.Location = new System.Drawing.Point(434, 9);
            this.dateFin.Name = "dateFin";
            this.dateFin.Size = new System.Drawing.Size(95, 20);
            this.dateFin.TabIndex = 2;
            // 
            // rbJourHeureRation
            // 
            this.rbJourHeureRation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rbJourHeureRation.AutoSize = true;
            this.rbJourHeureRation.Checked = true;
            this.rbJourHeureRation.Location = new System.Drawing.Point(726, 12);
            this.rbJourHeureRation.Name = "rbJourHeureRation";
            this.rbJourHeureRation.Size = new System.Drawing.Size(121, 15);
            this.rbJourHeureRation.TabIndex = 6;
            this.rbJourHeureRation.TabStop = true;
            this.rbJourHeureRation.Text = "Jour/Heure/Ration";
            this.rbJourHeureRation.UseSelectable = true;
            this.rbJourHeureRation.CheckedChanged += new System.EventHandler(this.rbTypeVue_CheckedChanged);
            // 
            // panelEnteteLigne2
            // 
            this.panelEnteteLigne2.ColumnCount = 5;
            this.panelEnteteLigne2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEnteteLigne2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelEnteteLigne2.Controls.Add(this.boutonSaisirRefus, 0, 0);
            this.panelEnteteLigne2.Controls.Add(this.labelSaisie, 3, 0);
            this.panelEnteteLigne2.Controls.Add(this.boutonValiderSaisie, 4, 0);
            this.panelEnteteLigne2.Controls.Add(this.boutonSaisirEchantillon, 1, 0);
            this.panelEnteteLigne2.Controls.Add(this.boutonModifierDonnees, 2, 0);
            this.panelEnteteLigne2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEnteteLigne2.Location = new System.Drawing.Point(0, 39);
            this.panelEnteteLigne2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEnteteLigne2.Name = "panelEnteteLigne2";
            this.panelEnteteLigne2.RowCount = 1;
            this.panelEnteteLigne2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelEnteteLigne2.Size = new System.Drawing.Size(1104, 40);
            this.panelEnteteLigne2.TabIndex = 0;
            // 
            // boutonSaisirRefus
            // 
            this.boutonSaisirRefus.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.boutonSaisirRefus.Location = new System.Drawing.Point(3, 8);
            this.boutonSaisirRefus.Name = "boutonSaisirRefus";
            this.boutonSaisirRefus.Size = new System.Drawing.Size(150, 23);
            this.boutonSaisirRefus.TabIndex = 7;
            this.boutonSaisirRefus.Text = "boutonSaisirRefus";
            this.boutonSaisirRefus.UseSelectable = true;
            this.boutonSaisirRefus.Click += new System.EventHandler(this.boutonSaisirRefus_Click);
            // 
            // labelSaisie
            // 
            this.labelSaisie.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSaisie.AutoSize = true;
            this.labelSaisie.Location = new System.Drawing.Point(471, 10);
            this.labelSaisie.Name = "labelSaisie";
            this.labelSaisie.Size = new System.Drawing.Size(69, 19);
            this.labelSaisie.TabIndex = 0;
            this.labelSaisie.Text = "labelSaisie";
            // 
            // boutonValiderSaisie
            // 
            this.boutonValiderSaisie.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.boutonValiderSaisie.Location = new System.Drawing.Point(546, 8);
            this.boutonValiderSaisie.Name = "boutonValiderSaisie";
            this.boutonValiderSaisie.Size = new System.Drawing.Size(75, 23);
            this.boutonValiderSaisie.TabIndex = 8;
            this.boutonValiderSaisie.Text = "Valider";
            this.boutonValiderSaisie.UseSelectable = true;
            this.boutonValiderSaisie.Click += new System.EventHandler(this.boutonValiderSaisie_Click);
            // 
            // boutonSaisirEchantillon
            // 
            this.boutonSaisirEchantillon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.boutonSaisirEchantillon.Location = new System.Drawing.Point(159, 8);
            this.boutonSaisirEchantillon.Name = "boutonSaisirEchantillon";
            this.boutonSaisirEchantillon.Size = new System.Drawing.Size(150, 23);
            this.boutonSaisirEchantillon.TabIndex = 9;
            this.boutonSaisirEchantillon.Text = "boutonSaisirEchantillon";
            this.boutonSaisirEchantillon.UseSelectable = true;
            this.boutonSaisirEchantillon.Click += new System.EventHandler(this.boutonSaisirEchantillon_Click);
            // 
            // boutonModifierDonnees
            // 
            this.boutonModifierDonnees.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.boutonModifierDonnees.Location = new System.Drawing.Point(315, 8);
            this.boutonModifierDonnees.Name = "boutonModifierDonnees";
            this.boutonModifierDonnees.Size = new System.Drawing.Size(150, 23);
            this.boutonModifierDonnees.TabIndex = 10;
            this.boutonModifierDonnees.Text = "boutonModifierDonnees";
            this.boutonModifierDonnees.UseSelectable = true;
            this.boutonModifierDonnees.Click += new System.EventHandler(this.boutonModifierDonnees_Click);
            // 
            // listeTypesDistribution
            // 
            this.listeTypesDistribution.CheckOnClick = true;
            this.listeTypesDistribution.FormattingEnabled = true;
            this.listeTypesDistribution.Location = new System.Drawing.Point(23, 148);
            this.listeTypesDistribution.Name = "listeTypesDistribution";
            this.listeTypesDistribution.Size = new System.Drawing.Size(120, 34);
            this.listeTypesDistribution.TabIndex = 9;
            this.listeTypesDistribution.SelectedIndexChanged += new System.EventHandler(this.listeTypesDistribution_SelectedIndexChanged);
            // 
            // listeAliments
            // 
            this.listeAliments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listeAliments.CheckOnClick = true;
            this.listeAliments.FormattingEnabled = true;
            this.listeAliments.Location = new System.Drawing.Point(23, 188);
            this.listeAliments.Name = "listeAliments";
            this.listeAliments.Size = new System.Drawing.Size(120, 514);
            this.listeAliments.TabIndex = 10;
            this.listeAliments.SelectedIndexChanged += new System.EventHandler(this.listeAliments_SelectedIndexChanged);
            // 
            // olvDistributions
            // 
            this.olvDistributions.AllowColumnReorder = true;
            this.olvDistributions.AllowDrop = true;
            this.olvDistributions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvDistributions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.olvDistributions.CellEditUseWholeCell = false;
            this.olvDistributions.CreateurListe = null;
            this.olvDistributions.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvDistributions.EmptyListMsg = "Aucun élément";
            this.olvDistributions.FullRowSelect = true;
            this.olvDistributions.HeaderWordWrap = true;
            this.olvDistributions.HideSelection = false;
            this.olvDistributions.Location = new System.Drawing.Point(149, 148);
            this.olvDistributions.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.olvDistributions.MenuLabelGroupBy = "Grouper par \'{0}\'";
            this.olvDistributions.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
            this.olvDistributions.MenuLabelSortAscending = "Tri ascendant";
            this.olvDistributions.MenuLabelSortDescending = "Tri descendant";
            this.olvDistributions.MenuLabelTurnOffGroups = "Dégrouper";
            this.olvDistributions.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
            this.olvDistributions.MenuLabelUnsort = "Annuler tri";
            this.olvDistributions.Name = "olvDistributions";
            this.olvDistributions.ShowCommandMenuOnRightClick = true;
            this.olvDistributions.ShowGroups = false;
            this.olvDistributions.ShowItemToolTips = true;
            this.olvDistributions.Size = new System.Drawing.Size(978, 554);
            this.olvDistributions.SortGroupItemsByPrimaryColumn = false;
            this.olvDistributions.TabIndex = 0;
            this.olvDistributions.TabStop = false;
            this.olvDistributions.TintSortColumn = true;
            this.olvDistributions.UnfocusedSelectedBackColor = System.Drawing.SystemColors.Highlight;
            this.olvDistributions.UnfocusedSelectedForeColor = System.Drawing.SystemColors.HighlightText;
            this.olvDistributions.UseAlternatingBackColors = true;
            this.olvDistributions.UseCompatibleStateImageBehavior = false;
            this.olvDistributions.UseFilterIndicator = true;
            this.olvDistributions.UseFiltering = true;
            this.olvDistributions.UseHotItem = true;
            this.olvDistributions.View = System.Windows.Forms.View.Details;
            this.olvDistributions.HeaderCheckBoxChanging += new System.EventHandler<BrightIdeasSoftware.HeaderCheckBoxChangingEventArgs>(this.olvDistributions_HeaderCheckBoxChanging);
            // 
            // DistributionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1150, 750);
            this.Controls.Add(this.olvDistributions);
            this.Controls.Add(this.listeAliments);
            this.Controls.Add(this.listeTypesDistribution);
            this.Controls.Add(this.panelEntete);
            this.Controls.Add(this.boutonFermer);
            this.Name = "DistributionsForm";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 10);
            this.Text = "Historique des offerts/refus";
            this.panelEntete.ResumeLayout(false);
            this.panelEnteteLigne1.ResumeLayout(false);
            this.panelEnteteLigne1.PerformLayout();
            this.panelEnteteLigne2.ResumeLayout(false);
            this.panelEnteteLigne2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvDistributions)).EndInit();
            this.ResumeLayout(false);

        }

        private MetroFramework.Controls.MetroButton boutonFermer;
        private System.Windows.Forms.TableLayoutPanel panelEntete;
        private System.Windows.Forms.TableLayoutPanel panelEnteteLigne1;
        private MetroFramework.Controls.MetroButton boutonHier;
        private MetroFramework.Controls.MetroButton boutonAujourdhui;
        private MetroFramework.Controls.MetroButton boutonHierAujourdhui;
        private MetroFramework.Controls.MetroLabel labelDateDebut;
        private MetroFramework.Controls.MetroLabel labelDateFin;
        private MetroFramework.Controls.MetroButton boutonRechercher;
        private MetroFramework.Controls.MetroLabel labelAfficherPar;
        private MetroFramework.Controls.MetroRadioButton rbRationJourHeure;
        private MetroFramework.Controls.MetroRadioButton rbJourRationHeure;
        private MetroFramework.Controls.MetroRadioButton rbJourHeureRation;
        private MetroFramework.Controls.MetroButton boutonSaisirRefus;
        private MetroFramework.Controls.MetroLabel labelSaisie;
        private MetroFramework.Controls.MetroButton boutonValiderSaisie;
        private System.Windows.Forms.CheckedListBox listeTypesDistribution;
        private System.Windows.Forms.CheckedListBox listeAliments;
        /// <summary>
        /// Grid whose AllColumns every entry mode scans for distribution columns and header
        /// checkboxes.
        /// </summary>
        private commun_alimentation.draverex.DRAVEREXObjectListView olvDistributions;
        /// <summary>
        /// The two pickers give the search range: RechercherPeriode writes them, and
        /// RechercherOffertsEtRefus reads and truncates them.
        /// </summary>
        private MetroFramework.Controls.MetroDateTime dateDebut;
        private MetroFramework.Controls.MetroDateTime dateFin;
        private System.Windows.Forms.TableLayoutPanel panelEnteteLigne2;
        private MetroFramework.Controls.MetroButton boutonSaisirEchantillon;
        private MetroFramework.Controls.MetroButton boutonModifierDonnees;

        #endregion
    }
}

/*
 * Edits a unit of measure through a UniteMesureVue. The constructor builds the controls, binds the
 * two name boxes and the two usage check boxes to the unit's fields, and then sets the display.
 * GererAffichage switches the form between read and edit state according to
 * IsModificationAutorisee, and it redraws the conversion list on every call. The Conversions
 * button opens a selection dialog on the same unit object. On OK, that dialog rewrites the unit's
 * Conversions set in place. Saving and cancelling go through the inherited Enregistrer and
 * Annuler.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.caracteristique;
using sime.alimentation.form.forms.caracteristique;
using sime.alimentation.vues.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.caracteristique
{
    /// <summary>
    /// Unité de mesure : nom long, nom court et usages (aliments, caractéristiques). Les
    /// conversions chargées avec l'unité (celles qui partent de l'unité puis celles qui y mènent)
    /// sont affichées ; celles qui partent de l'unité se choisissent, avec leurs taux, par le
    /// bouton "Conversions". Le contrôle (noms obligatoires et uniques) est celui de la vue.
    /// </summary>
    public class UniteMesureForm : DraverexBusinessBdForm
    {
        #region Attributs

        private TableLayoutPanel panelPrincipal;
        private MetroLabel labelNomLong;
        private MetroTextBox textBoxNomLong;
        private MetroLabel labelNomCourt;
        private MetroTextBox textBoxNomCourt;
        private MetroLabel labelUtilisation;
        private FlowLayoutPanel panelUtilisation;
        private MetroCheckBox checkBoxUniteAliment;
        private MetroCheckBox checkBoxUniteCaracteristique;
        private MetroLabel labelConversions;
        private ListBox listBoxConversions;
        private FlowLayoutPanel panelBoutons;
        private MetroButton boutonModifier;
        private MetroButton boutonConversions;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        /// <summary>
        /// The cast always succeeds, because the constructor hands the base class a UniteMesureVue.
        /// </summary>
        private UniteMesureVue Vue
        {
            get { return (UniteMesureVue)vue; }
        }

        #endregion Attributs

        #region Constructeur

        public UniteMesureForm(UniteMesure uniteMesure)
            : base(new UniteMesureVue(uniteMesure))
        {
            InitializeComponent();

            // The bindings come after InitializeComponent because the bound controls only exist
            // once it has run.
            AjouterLienPropertyControl(UniteMesure.CHAMP_NOM_LONG, textBoxNomLong);
            AjouterLienPropertyControl(UniteMesure.CHAMP_NOM_COURT, textBoxNomCourt);
            AjouterLienPropertyControl(UniteMesure.CHAMP_IS_UNITE_ALIMENT, checkBoxUniteAliment);
            AjouterLienPropertyControl(UniteMesure.CHAMP_IS_UNITE_CARACTERISTIQUE, checkBoxUniteCaracteristique);

            GererAffichage();
        }

        #endregion Constructeur

        #region Méthodes protégées

        /// <summary>
        /// In read state only Modifier shows. In edit state, Enregistrer, Annuler and Conversions
        /// replace it, so conversions can only be changed while editing.
        /// </summary>
        protected override void GererAffichage()
        {
            bool modification = IsModificationAutorisee();
            textBoxNomLong.ReadOnly = !modification;
            textBoxNomCourt.ReadOnly = !modification;
            checkBoxUniteAliment.Enabled = modification;
            checkBoxUniteCaracteristique.Enabled = modification;
            boutonModifier.Visible = !modification;
            boutonEnregistrer.Visible = modification;
            boutonAnnuler.Visible = modification;
            boutonConversions.Visible = modification;
            AfficherConversions();
        }

        #endregion Méthodes protégées

        #region Méthodes privées

        /// <summary>
        /// Rebuilds the list from scratch. Outgoing and incoming conversions are each sorted by
        /// their text on their own, so all outgoing entries come before all incoming ones instead
        /// of being merged. A null collection is skipped, which leaves its group empty.
        /// </summary>
        private void AfficherConversions()
        {
            UniteMesure uniteMesure = Vue.UniteMesure;
            listBoxConversions.BeginUpdate();
            listBoxConversions.Items.Clear();
            if (uniteMesure.Conversions != null)
            {
                // The cast to object is needed because Items.AddRange takes an object array.
                listBoxConversions.Items.AddRange(uniteMesure.Conversions.Select(c => (object)c.ToString()).OrderBy(c => c).ToArray());
            }
            if (uniteMesure.ResultatsConversions != null)
            {
                listBoxConversions.Items.AddRange(uniteMesure.ResultatsConversions.Select(c => (object)c.ToString()).OrderBy(c => c).ToArray());
            }
            listBoxConversions.EndUpdate();
        }

        /// <summary>
        /// Choix des unités vers lesquelles l'unité se convertit, avec leurs taux : les conversions
        /// retirées partent avec l'unité à son enregistrement.
        /// </summary>
        private void ModifierConversions()
        {
            SelectionConversionsUnitesMesureForm selection = new SelectionConversionsUnitesMesureForm(Vue.UniteMesure);
            if (FormHelper.OuvrirFenetreModale(this, selection) == DialogResult.OK)
            {
                // The selection is read once into a list, so both set operations below work on the
                // same items.
                List<ConversionUniteMesure> conversions = selection.ConversionsSelectionnees.ToList();
                // Intersecting first drops the conversions that were not selected, then the union
                // adds the new ones. For example, with {A, B} in the set and {B, C} selected, the
                // intersection leaves {B} and the union gives {B, C}.
                Vue.UniteMesure.Conversions.IntersectWith(conversions);
                Vue.UniteMesure.Conversions.UnionWith(conversions);
                AfficherConversions();
            }
        }

        #endregion Méthodes privées

        #region Composants

        /// <summary>
        /// The first three rows are 30 pixels high, the conversion list takes the remaining height,
        /// and the button row sizes to its content. The buttons flow right to left, so Annuler sits
        /// rightmost. The long name is capped at 255 characters and the short name at 20.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPrincipal = new TableLayoutPanel();
            this.labelNomLong = new MetroLabel();
            this.textBoxNomLong = new MetroTextBox();
            this.labelNomCourt = new MetroLabel();
            this.textBoxNomCourt = new MetroTextBox();
            this.labelUtilisation = new MetroLabel();
            this.panelUtilisation = new FlowLayoutPanel();
            this.checkBoxUniteAliment = new MetroCheckBox();
            this.checkBoxUniteCaracteristique = new MetroCheckBox();
            this.labelConversions = new MetroLabel();
            this.listBoxConversions = new ListBox();
            this.panelBoutons = new FlowLayoutPanel();
            this.boutonModifier = new MetroButton();
            this.boutonConversions = new MetroButton { Name = "boutonConversions", Size = new Size(95, 25), TabIndex = 8, Text = "Conversions", UseSelectable = true };
            this.boutonConversions.Click += (sender, e) => ModifierConversions();
            this.boutonEnregistrer = new MetroButton();
            this.boutonAnnuler = new MetroButton();
            this.panelPrincipal.SuspendLayout();
            this.panelUtilisation.SuspendLayout();
            this.panelBoutons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.ColumnCount = 2;
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelPrincipal.Controls.Add(this.labelNomLong, 0, 0);
            this.panelPrincipal.Controls.Add(this.textBoxNomLong, 1, 0);
            this.panelPrincipal.Controls.Add(this.labelNomCourt, 0, 1);
            this.panelPrincipal.Controls.Add(this.textBoxNomCourt, 1, 1);
            this.panelPrincipal.Controls.Add(this.labelUtilisation, 0, 2);
            this.panelPrincipal.Controls.Add(this.panelUtilisation, 1, 2);
            this.panelPrincipal.Controls.Add(this.labelConversions, 0, 3);
            this.panelPrincipal.Controls.Add(this.listBoxConversions, 1, 3);
            this.panelPrincipal.Controls.Add(this.panelBoutons, 0, 4);
            this.panelPrincipal.SetColumnSpan(this.panelBoutons, 2);
            this.panelPrincipal.Dock = DockStyle.Fill;
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.RowCount = 5;
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelPrincipal.RowStyles.Add(new RowStyle());
            this.panelPrincipal.TabIndex = 0;
            // 
            // labelNomLong
            // 
            this.labelNomLong.Anchor = AnchorStyles.Left;
            this.labelNomLong.AutoSize = true;
            this.labelNomLong.Name = "labelNomLong";
            this.labelNomLong.Text = "Nom long :";
            // 
            // textBoxNomLong
            // 
            this.textBoxNomLong.Dock = DockStyle.Fill;
            this.textBoxNomLong.MaxLength = 255;
            this.textBoxNomLong.Name = "textBoxNomLong";
            this.textBoxNomLong.TabIndex = 1;
            this.textBoxNomLong.UseSelectable = true;
            // 
            // labelNomCourt
            // 
            this.labelNomCourt.Anchor = AnchorStyles.Left;
            this.labelNomCourt.AutoSize = true;
            this.labelNomCourt.Name = "labelNomCourt";
            this.labelNomCourt.Text = "Nom court :";
            // 
            // textBoxNomCourt
            // 
            this.textBoxNomCourt.Dock = DockStyle.Fill;
            this.textBoxNomCourt.MaxLength = 20;
            this.textBoxNomCourt.Name = "textBoxNomCourt";
            this.textBoxNomCourt.TabIndex = 2;
            this.textBoxNomCourt.UseSelectable = true;
            // 
            // labelUtilisation
            // 
            this.labelUtilisation.Anchor = AnchorStyles.Left;
            this.labelUtilisation.AutoSize = true;
            this.labelUtilisation.Name = "labelUtilisation";
            this.labelUtilisation.Text = "Unité utilisée pour :";
            // 
            // panelUtilisation
            // 
            this.panelUtilisation.Controls.Add(this.checkBoxUniteAliment);
            this.panelUtilisation.Controls.Add(this.checkBoxUniteCaracteristique);
            this.panelUtilisation.Dock = DockStyle.Fill;
            this.panelUtilisation.Margin = new Padding(0);
            this.panelUtilisation.Name = "panelUtilisation";
            // 
            // checkBoxUniteAliment
            // 
            this.checkBoxUniteAliment.AutoSize = true;
            this.checkBoxUniteAliment.Name = "checkBoxUniteAliment";
            this.checkBoxUniteAliment.TabIndex = 3;
            this.checkBoxUniteAliment.Text = "les aliments";
            this.checkBoxUniteAliment.UseSelectable = true;
            // 
            // checkBoxUniteCaracteristique
            // 
            this.checkBoxUniteCaracteristique.AutoSize = true;
            this.checkBoxUniteCaracteristique.Name = "checkBoxUniteCaracteristique";
            this.checkBoxUniteCaracteristique.TabIndex = 4;
            this.checkBoxUniteCaracteristique.Text = "les caractéristiques";
            this.checkBoxUniteCaracteristique.UseSelectable = true;
            // 
            // labelConversions
            // 
            this.labelConversions.AutoSize = true;
            this.labelConversions.Name = "labelConversions";
            this.labelConversions.Text = "Conversions :";
            // 
            // listBoxConversions
            // 
            this.listBoxConversions.Dock = DockStyle.Fill;
            this.listBoxConversions.IntegralHeight = false;
            this.listBoxConversions.Name = "listBoxConversions";
            this.listBoxConversions.SelectionMode = SelectionMode.None;
            this.listBoxConversions.TabStop = false;
            // 
            // panelBoutons
            // 
            this.panelBoutons.AutoSize = true;
            this.panelBoutons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelBoutons.Controls.Add(this.boutonAnnuler);
            this.panelBoutons.Controls.Add(this.boutonEnregistrer);
            this.panelBoutons.Controls.Add(this.boutonModifier);
            this.panelBoutons.Controls.Add(this.boutonConversions);
            this.panelBoutons.Dock = DockStyle.Fill;
            this.panelBoutons.FlowDirection = FlowDirection.RightToLeft;
            this.panelBoutons.Margin = new Padding(0);
            this.panelBoutons.Name = "panelBoutons";
            this.panelBoutons.Padding = new Padding(0, 5, 0, 0);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.DialogResult = DialogResult.Cancel;
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new Size(95, 25);
            this.boutonAnnuler.TabIndex = 7;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.DialogResult = DialogResult.OK;
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new Size(95, 25);
            this.boutonEnregistrer.TabIndex = 6;
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += (sender, e) => Enregistrer();
            // 
            // boutonModifier
            // 
            this.boutonModifier.Name = "boutonModifier";
            this.boutonModifier.Size = new Size(95, 25);
            this.boutonModifier.TabIndex = 5;
            this.boutonModifier.Text = "Modifier";
            this.boutonModifier.UseSelectable = true;
            this.boutonModifier.Click += (sender, e) => Modifier();
            // 
            // UniteMesureForm
            // 
            this.ClientSize = new Size(500, 340);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "UniteMesureForm";
            this.Padding = new Padding(20, 60, 20, 10);
            this.Text = "Unité de mesure";
            this.panelUtilisation.ResumeLayout(false);
            this.panelUtilisation.PerformLayout();
            this.panelBoutons.ResumeLayout(false);
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}

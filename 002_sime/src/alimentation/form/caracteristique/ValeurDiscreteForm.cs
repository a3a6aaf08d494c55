/*
 * Edits a discrete value of a characteristic through a ValeurDiscreteVue built with the default
 * working date. Only the value and the comment are bound. The characteristic name and the
 * associated characteristics are copied into labels by GererAffichage. The save button uses a
 * named handler because it must react to a failed Enregistrer by refreshing the bound controls.
 */
using System.Drawing;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.caracteristique;
using sime.alimentation.vues.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.caracteristique
{
    /// <summary>
    /// Valeur discrète (valeur de liste) d'une caractéristique : valeur et commentaire. La
    /// caractéristique et les caractéristiques associées sont seulement affichées. La valeur lue à
    /// l'ouverture est donnée à la vue (AncienneValeur) : une valeur inchangée n'est pas prise pour
    /// un doublon d'elle-même.
    /// </summary>
    public class ValeurDiscreteForm : DraverexBusinessBdForm
    {
        #region Attributs

        private TableLayoutPanel panelPrincipal;
        private MetroLabel labelCaracteristique;
        private MetroLabel labelCaracteristiqueValeur;
        private MetroLabel labelValeur;
        private MetroTextBox textBoxValeur;
        private MetroLabel labelCaracteristiquesAssociees;
        private MetroLabel labelCaracteristiquesAssocieesValeur;
        private MetroLabel labelCommentaire;
        private MetroTextBox textBoxCommentaire;
        private FlowLayoutPanel panelBoutons;
        private MetroButton boutonModifier;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        /// <summary>
        /// The cast always succeeds, because the constructor hands the base class a
        /// ValeurDiscreteVue.
        /// </summary>
        private ValeurDiscreteVue Vue
        {
            get { return (ValeurDiscreteVue)vue; }
        }

        #endregion Attributs

        #region Constructeur

        public ValeurDiscreteForm(ValeurDiscrete valeurDiscrete)
            : base(new ValeurDiscreteVue(valeurDiscrete, Gestionnaire.DateTravailDefaut))
        {
            InitializeComponent();

            // The value is captured before any binding exists or any edit can happen, so it is the
            // value as loaded.
            Vue.AncienneValeur = Vue.ValeurDiscrete.Valeur;

            AjouterLienPropertyControl(ValeurDiscrete.CHAMP_VALEUR, textBoxValeur);
            AjouterLienPropertyControl(ValeurDiscrete.CHAMP_COMMENTAIRE, textBoxCommentaire);

            GererAffichage();
        }

        #endregion Constructeur

        #region Méthodes protégées

        /// <summary>
        /// Both information labels are refilled on every call. A null characteristic, or a null
        /// associated list, shows as empty text.
        /// </summary>
        protected override void GererAffichage()
        {
            bool modification = IsModificationAutorisee();
            ValeurDiscrete valeurDiscrete = Vue.ValeurDiscrete;
            labelCaracteristiqueValeur.Text = valeurDiscrete.Caracteristique == null ? "" : valeurDiscrete.Caracteristique.Nom;
            // The null test is on the collection, but the text shown is
            // LabelCaracteristiquesAssociees.
            labelCaracteristiquesAssocieesValeur.Text = valeurDiscrete.CaracteristiquesAssociees == null ? "" : valeurDiscrete.LabelCaracteristiquesAssociees;
            textBoxValeur.ReadOnly = !modification;
            textBoxCommentaire.ReadOnly = !modification;
            boutonModifier.Visible = !modification;
            boutonEnregistrer.Visible = modification;
            boutonAnnuler.Visible = modification;
        }

        #endregion Méthodes protégées

        #region Evènements

        /// <summary>
        /// This handler needs the boolean result of Enregistrer, which the lambda handlers on the
        /// other buttons ignore.
        /// </summary>
        private void boutonEnregistrer_Click(object sender, System.EventArgs e)
        {
            if (!Enregistrer())
            {
                // Sur un doublon, le contrôle de la vue remet l'ancienne valeur dans l'objet :
                // la zone de saisie la réaffiche.
                bindingSource.ResetBindings(false);
            }
        }

        #endregion Evènements

        #region Composants

        /// <summary>
        /// The characteristic and associated-characteristics labels have no text at design time.
        /// The multiline comment box fills the fourth row, which takes all the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPrincipal = new TableLayoutPanel();
            this.labelCaracteristique = new MetroLabel();
            this.labelCaracteristiqueValeur = new MetroLabel();
            this.labelValeur = new MetroLabel();
            this.textBoxValeur = new MetroTextBox();
            this.labelCaracteristiquesAssociees = new MetroLabel();
            this.labelCaracteristiquesAssocieesValeur = new MetroLabel();
            this.labelCommentaire = new MetroLabel();
            this.textBoxCommentaire = new MetroTextBox();
            this.panelBoutons = new FlowLayoutPanel();
            this.boutonModifier = new MetroButton();
            this.boutonEnregistrer = new MetroButton();
            this.boutonAnnuler = new MetroButton();
            this.panelPrincipal.SuspendLayout();
            this.panelBoutons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.ColumnCount = 2;
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelPrincipal.Controls.Add(this.labelCaracteristique, 0, 0);
            this.panelPrincipal.Controls.Add(this.labelCaracteristiqueValeur, 1, 0);
            this.panelPrincipal.Controls.Add(this.labelValeur, 0, 1);
            this.panelPrincipal.Controls.Add(this.textBoxValeur, 1, 1);
            this.panelPrincipal.Controls.Add(this.labelCaracteristiquesAssociees, 0, 2);
            this.panelPrincipal.Controls.Add(this.labelCaracteristiquesAssocieesValeur, 1, 2);
            this.panelPrincipal.Controls.Add(this.labelCommentaire, 0, 3);
            this.panelPrincipal.Controls.Add(this.textBoxCommentaire, 1, 3);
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
            // labelCaracteristique
            // 
            this.labelCaracteristique.Anchor = AnchorStyles.Left;
            this.labelCaracteristique.AutoSize = true;
            this.labelCaracteristique.Name = "labelCaracteristique";
            this.labelCaracteristique.Text = "Caractéristique :";
            // 
            // labelCaracteristiqueValeur
            // 
            this.labelCaracteristiqueValeur.Anchor = AnchorStyles.Left;
            this.labelCaracteristiqueValeur.AutoSize = true;
            this.labelCaracteristiqueValeur.Name = "labelCaracteristiqueValeur";
            // 
            // labelValeur
            // 
            this.labelValeur.Anchor = AnchorStyles.Left;
            this.labelValeur.AutoSize = true;
            this.labelValeur.Name = "labelValeur";
            this.labelValeur.Text = "Valeur :";
            // 
            // textBoxValeur
            // 
            this.textBoxValeur.Dock = DockStyle.Fill;
            this.textBoxValeur.MaxLength = 255;
            this.textBoxValeur.Name = "textBoxValeur";
            this.textBoxValeur.TabIndex = 1;
            this.textBoxValeur.UseSelectable = true;
            // 
            // labelCaracteristiquesAssociees
            // 
            this.labelCaracteristiquesAssociees.Anchor = AnchorStyles.Left;
            this.labelCaracteristiquesAssociees.AutoSize = true;
            this.labelCaracteristiquesAssociees.Name = "labelCaracteristiquesAssociees";
            this.labelCaracteristiquesAssociees.Text = "Caractéristiques associées :";
            // 
            // labelCaracteristiquesAssocieesValeur
            // 
            this.labelCaracteristiquesAssocieesValeur.Anchor = AnchorStyles.Left;
            this.labelCaracteristiquesAssocieesValeur.AutoSize = true;
            this.labelCaracteristiquesAssocieesValeur.Name = "labelCaracteristiquesAssocieesValeur";
            // 
            // labelCommentaire
            // 
            this.labelCommentaire.AutoSize = true;
            this.labelCommentaire.Name = "labelCommentaire";
            this.labelCommentaire.Text = "Commentaire :";
            // 
            // textBoxCommentaire
            // 
            this.textBoxCommentaire.Dock = DockStyle.Fill;
            this.textBoxCommentaire.Multiline = true;
            this.textBoxCommentaire.Name = "textBoxCommentaire";
            this.textBoxCommentaire.ScrollBars = ScrollBars.Vertical;
            this.textBoxCommentaire.TabIndex = 2;
            this.textBoxCommentaire.UseSelectable = true;
            // 
            // panelBoutons
            // 
            this.panelBoutons.AutoSize = true;
            this.panelBoutons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelBoutons.Controls.Add(this.boutonAnnuler);
            this.panelBoutons.Controls.Add(this.boutonEnregistrer);
            this.panelBoutons.Controls.Add(this.boutonModifier);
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
            this.boutonAnnuler.TabIndex = 5;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.DialogResult = DialogResult.OK;
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new Size(95, 25);
            this.boutonEnregistrer.TabIndex = 4;
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += new System.EventHandler(this.boutonEnregistrer_Click);
            // 
            // boutonModifier
            // 
            this.boutonModifier.Name = "boutonModifier";
            this.boutonModifier.Size = new Size(95, 25);
            this.boutonModifier.TabIndex = 3;
            this.boutonModifier.Text = "Modifier";
            this.boutonModifier.UseSelectable = true;
            this.boutonModifier.Click += (sender, e) => Modifier();
            // 
            // ValeurDiscreteForm
            // 
            this.ClientSize = new Size(520, 320);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "ValeurDiscreteForm";
            this.Padding = new Padding(20, 60, 20, 10);
            this.Text = "Valeur discrète";
            this.panelBoutons.ResumeLayout(false);
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}

/*
 * Window for a number type, with text boxes for the name, the regular expression and the comment,
 * bound to the fields of a TypeNumeroVue built from the given TypeNumero. The base form owns the
 * vue and the Modifier, Enregistrer and Annuler actions. This class lays out the controls and,
 * through GererAffichage, switches between a read-only mode with only Modifier and an edit mode
 * with Enregistrer and Annuler.
 */
using System.Drawing;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.numerotation;
using sime.alimentation.vues.numerotation;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.numerotation
{
    /// <summary>
    /// Type de numéro : nom, expression régulière que doivent respecter les numéros de ce type et
    /// commentaire. Le contrôle (nom obligatoire et unique) est celui de la vue.
    /// </summary>
    public class TypeNumeroForm : DraverexBusinessBdForm
    {
        #region Attributs

        private TableLayoutPanel panelPrincipal;
        private MetroLabel labelNom;
        private MetroTextBox textBoxNom;
        private MetroLabel labelExpressionReguliere;
        private MetroTextBox textBoxExpressionReguliere;
        private MetroLabel labelCommentaire;
        private MetroTextBox textBoxCommentaire;
        private FlowLayoutPanel panelBoutons;
        private MetroButton boutonModifier;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        /// <summary>
        /// The cast holds because the constructor always hands the base a TypeNumeroVue.
        /// </summary>
        private TypeNumeroVue Vue
        {
            get { return (TypeNumeroVue)vue; }
        }

        #endregion Attributs

        #region Constructeur

        public TypeNumeroForm(TypeNumero typeNumero)
            : base(new TypeNumeroVue(typeNumero))
        {
            InitializeComponent();

            // Each field constant of TypeNumero is linked to its text box through the base form.
            AjouterLienPropertyControl(TypeNumero.CHAMP_NOM, textBoxNom);
            AjouterLienPropertyControl(TypeNumero.CHAMP_EXPRESSION_REGULIERE, textBoxExpressionReguliere);
            AjouterLienPropertyControl(TypeNumero.CHAMP_COMMENTAIRE, textBoxCommentaire);

            // Runs only after InitializeComponent, because it touches the controls; it sets the
            // first mode from IsModificationAutorisee.
            GererAffichage();
        }

        #endregion Constructeur

        #region Méthodes protégées

        protected override void GererAffichage()
        {
            // The two modes exclude each other: Modifier is visible exactly when the boxes are
            // read-only, and Enregistrer and Annuler exactly when they are editable.
            bool modification = IsModificationAutorisee();
            textBoxNom.ReadOnly = !modification;
            textBoxExpressionReguliere.ReadOnly = !modification;
            textBoxCommentaire.ReadOnly = !modification;
            boutonModifier.Visible = !modification;
            boutonEnregistrer.Visible = modification;
            boutonAnnuler.Visible = modification;
        }

        #endregion Méthodes protégées

        #region Composants

        /// <summary>
        /// The buttons are added in reverse order because panelBoutons flows right to left, which
        /// puts Annuler at the far right.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPrincipal = new TableLayoutPanel();
            this.labelNom = new MetroLabel();
            this.textBoxNom = new MetroTextBox();
            this.labelExpressionReguliere = new MetroLabel();
            this.textBoxExpressionReguliere = new MetroTextBox();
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
            this.panelPrincipal.Controls.Add(this.labelNom, 0, 0);
            this.panelPrincipal.Controls.Add(this.textBoxNom, 1, 0);
            this.panelPrincipal.Controls.Add(this.labelExpressionReguliere, 0, 1);
            this.panelPrincipal.Controls.Add(this.textBoxExpressionReguliere, 1, 1);
            this.panelPrincipal.Controls.Add(this.labelCommentaire, 0, 2);
            this.panelPrincipal.Controls.Add(this.textBoxCommentaire, 1, 2);
            this.panelPrincipal.Controls.Add(this.panelBoutons, 0, 3);
            this.panelPrincipal.SetColumnSpan(this.panelBoutons, 2);
            this.panelPrincipal.Dock = DockStyle.Fill;
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.RowCount = 4;
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelPrincipal.RowStyles.Add(new RowStyle());
            this.panelPrincipal.TabIndex = 0;
            // 
            // labelNom
            // 
            this.labelNom.Anchor = AnchorStyles.Left;
            this.labelNom.AutoSize = true;
            this.labelNom.Name = "labelNom";
            this.labelNom.Text = "Nom :";
            // 
            // textBoxNom
            // 
            this.textBoxNom.Dock = DockStyle.Fill;
            this.textBoxNom.MaxLength = 100;
            this.textBoxNom.Name = "textBoxNom";
            this.textBoxNom.TabIndex = 1;
            this.textBoxNom.UseSelectable = true;
            // 
            // labelExpressionReguliere
            // 
            this.labelExpressionReguliere.Anchor = AnchorStyles.Left;
            this.labelExpressionReguliere.AutoSize = true;
            this.labelExpressionReguliere.Name = "labelExpressionReguliere";
            this.labelExpressionReguliere.Text = "Expression régulière :";
            // 
            // textBoxExpressionReguliere
            // 
            this.textBoxExpressionReguliere.Dock = DockStyle.Fill;
            this.textBoxExpressionReguliere.MaxLength = 255;
            this.textBoxExpressionReguliere.Name = "textBoxExpressionReguliere";
            this.textBoxExpressionReguliere.TabIndex = 2;
            this.textBoxExpressionReguliere.UseSelectable = true;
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
            this.textBoxCommentaire.TabIndex = 3;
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
            this.boutonAnnuler.TabIndex = 6;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.DialogResult = DialogResult.OK;
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new Size(95, 25);
            this.boutonEnregistrer.TabIndex = 5;
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += (sender, e) => Enregistrer();
            // 
            // boutonModifier
            // 
            this.boutonModifier.Name = "boutonModifier";
            this.boutonModifier.Size = new Size(95, 25);
            this.boutonModifier.TabIndex = 4;
            this.boutonModifier.Text = "Modifier";
            this.boutonModifier.UseSelectable = true;
            this.boutonModifier.Click += (sender, e) => Modifier();
            // 
            // TypeNumeroForm
            // 
            this.ClientSize = new Size(500, 300);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "TypeNumeroForm";
            this.Padding = new Padding(20, 60, 20, 10);
            this.Text = "Type de numéro";
            this.panelBoutons.ResumeLayout(false);
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}

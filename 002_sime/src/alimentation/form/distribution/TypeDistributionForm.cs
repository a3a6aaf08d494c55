/*
 * Edits a distribution type through a TypeDistributionVue. The name, display-first flag and
 * comment are bound to the object's fields. GererAffichage makes them read-only, and hides the
 * save button, when modification is not allowed. The form has no Modifier button, so in read state
 * only Annuler stays visible. The controls and labels come from FormHelper factory methods. The
 * labels are not kept in fields because nothing changes them afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.distribution;
using sime.alimentation.vues.distribution;
using sime.commun.helper;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.distribution
{
    /// <summary>
    /// Type de distribution : nom, affichage en premier et commentaire. Le contrôle (nom
    /// obligatoire et unique) est celui de la vue.
    /// </summary>
    public class TypeDistributionForm : DraverexBusinessBdForm
    {
        #region Attributs

        private TableLayoutPanel panelPrincipal;
        private MetroTextBox textBoxNom;
        private MetroCheckBox checkBoxAffichageEnPremier;
        private MetroTextBox textBoxCommentaire;
        private FlowLayoutPanel panelBoutons;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        #endregion Attributs

        #region Constructeur

        /// <summary>
        /// The form has no typed Vue accessor. It reaches the vue only through the inherited
        /// bindings and save logic.
        /// </summary>
        public TypeDistributionForm(TypeDistribution typeDistribution)
            : base(new TypeDistributionVue(typeDistribution))
        {
            InitializeComponent();

            AjouterLienPropertyControl(TypeDistribution.CHAMP_NOM, textBoxNom);
            AjouterLienPropertyControl(TypeDistribution.CHAMP_IS_AFFICHAGE_EN_PREMIER, checkBoxAffichageEnPremier);
            AjouterLienPropertyControl(TypeDistribution.CHAMP_COMMENTAIRE, textBoxCommentaire);

            GererAffichage();
        }

        #endregion Constructeur

        #region Méthodes protégées

        protected override void GererAffichage()
        {
            bool modification = IsModificationAutorisee();
            textBoxNom.ReadOnly = !modification;
            checkBoxAffichageEnPremier.Enabled = modification;
            textBoxCommentaire.ReadOnly = !modification;
            boutonEnregistrer.Visible = modification;
        }

        #endregion Méthodes protégées

        #region Composants

        /// <summary>
        /// The first three rows are fixed at 30 pixels, so the multiline comment box is confined to
        /// a 30-pixel row while the button row takes the rest. CancelButton makes the Escape key
        /// act like Annuler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPrincipal = FormHelper.GetTableLayoutPanel("panelPrincipal");
            this.textBoxNom = FormHelper.GetMetroTextBox("textBoxNom", 1);
            this.checkBoxAffichageEnPremier = new MetroCheckBox { Name = "checkBoxAffichageEnPremier", TabIndex = 2, Text = "Afficher en premier", AutoSize = true, UseSelectable = true };
            this.textBoxCommentaire = FormHelper.GetMetroTextBox("textBoxCommentaire", 3);
            this.panelBoutons = new FlowLayoutPanel { Name = "panelBoutons", AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            this.boutonAnnuler = new MetroButton { Name = "boutonAnnuler", Size = new Size(95, 25), TabIndex = 5, Text = "Annuler", DialogResult = DialogResult.Cancel, UseSelectable = true };
            this.boutonEnregistrer = new MetroButton { Name = "boutonEnregistrer", Size = new Size(95, 25), TabIndex = 4, Text = "Enregistrer", DialogResult = DialogResult.OK, UseSelectable = true };
            this.panelPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.AutoSize = false;
            this.panelPrincipal.ColumnCount = 2;
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelNom", "Nom :"), 0, 0);
            this.panelPrincipal.Controls.Add(this.textBoxNom, 1, 0);
            this.panelPrincipal.Controls.Add(this.checkBoxAffichageEnPremier, 1, 1);
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelCommentaire", "Commentaire :"), 0, 2);
            this.panelPrincipal.Controls.Add(this.textBoxCommentaire, 1, 2);
            this.panelPrincipal.Controls.Add(this.panelBoutons, 0, 3);
            this.panelPrincipal.SetColumnSpan(this.panelBoutons, 2);
            this.panelPrincipal.RowCount = 4;
            for (int i = 0; i < 3; i++)
            {
                this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            }
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.textBoxCommentaire.Multiline = true;
            this.textBoxNom.MaxLength = 255;
            // 
            // panelBoutons
            // 
            this.panelBoutons.Controls.Add(this.boutonAnnuler);
            this.panelBoutons.Controls.Add(this.boutonEnregistrer);
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            this.boutonEnregistrer.Click += (sender, e) => Enregistrer();
            // 
            // TypeDistributionForm
            // 
            this.CancelButton = this.boutonAnnuler;
            this.ClientSize = new Size(460, 170);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "TypeDistributionForm";
            this.Padding = new Padding(20, 20, 20, 10);
            this.Text = "Type de distribution";
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Composants
    }
}

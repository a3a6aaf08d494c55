/*
 * Edits a raw material's family and name in a small dialog whose view wraps the object together
 * with the default work date. The constructor builds the controls and fills the family combo box
 * from the view's family list, with the current family selected. It then binds both controls to
 * their fields and sets the enabled state once. Saving and cancelling go through the base form's
 * Enregistrer and Annuler.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.aliment;
using sime.alimentation.vues.aliment.objet;
using sime.commun.helper;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.aliment.objet
{
    /// <summary>
    /// Matière première : famille d'aliments et nom. Le contrôle (famille et nom obligatoires) est
    /// celui de la vue.
    /// </summary>
    public class MatierePremiereForm : DraverexBusinessBdForm
    {
        #region Attributs

        private TableLayoutPanel panelPrincipal;
        private MetroComboBox comboBoxCategorie;
        private MetroTextBox textBoxNom;
        private FlowLayoutPanel panelBoutons;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        private MatierePremiereVue Vue
        {
            get { return (MatierePremiereVue)vue; }
        }

        #endregion Attributs

        #region Constructeur

        public MatierePremiereForm(MatierePremiere matierePremiere)
            : base(new MatierePremiereVue(matierePremiere, Gestionnaire.DateTravailDefaut))
        {
            InitializeComponent();

            FormHelper.InitComboBox(comboBoxCategorie, Vue.CategoriesAliments.ToArray<object>(), true, Vue.MatierePremiere.Categorie);
            AjouterLienPropertyControl(MatierePremiere.CHAMP_CATEGORIE, comboBoxCategorie);
            AjouterLienPropertyControl(MatierePremiere.CHAMP_NOM, textBoxNom);

            GererAffichage();
        }

        #endregion Constructeur

        #region Méthodes protégées

        /// <summary>
        /// Without modification rights both fields lock and the save button is hidden. Annuler
        /// stays available, and Escape also reaches it through CancelButton.
        /// </summary>
        protected override void GererAffichage()
        {
            bool modification = IsModificationAutorisee();
            comboBoxCategorie.Enabled = modification;
            textBoxNom.ReadOnly = !modification;
            boutonEnregistrer.Visible = modification;
        }

        #endregion Méthodes protégées

        #region Composants

        /// <summary>
        /// Labels take their natural width and fields fill the rest, while the third row absorbs
        /// the leftover height for the buttons. The buttons flow right to left, so Annuler, added
        /// first, sits at the far right.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPrincipal = FormHelper.GetTableLayoutPanel("panelPrincipal");
            this.comboBoxCategorie = new MetroComboBox { Name = "comboBoxCategorie", TabIndex = 1, Dock = DockStyle.Fill, UseSelectable = true };
            this.textBoxNom = FormHelper.GetMetroTextBox("textBoxNom", 2);
            this.panelBoutons = new FlowLayoutPanel { Name = "panelBoutons", AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            this.boutonAnnuler = new MetroButton { Name = "boutonAnnuler", Size = new Size(95, 25), TabIndex = 4, Text = "Annuler", DialogResult = DialogResult.Cancel, UseSelectable = true };
            this.boutonEnregistrer = new MetroButton { Name = "boutonEnregistrer", Size = new Size(95, 25), TabIndex = 3, Text = "Enregistrer", DialogResult = DialogResult.OK, UseSelectable = true };
            this.panelPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.AutoSize = false;
            this.panelPrincipal.ColumnCount = 2;
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelCategorie", "Famille :"), 0, 0);
            this.panelPrincipal.Controls.Add(this.comboBoxCategorie, 1, 0);
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelNom", "Nom :"), 0, 1);
            this.panelPrincipal.Controls.Add(this.textBoxNom, 1, 1);
            this.panelPrincipal.Controls.Add(this.panelBoutons, 0, 2);
            this.panelPrincipal.SetColumnSpan(this.panelBoutons, 2);
            this.panelPrincipal.RowCount = 3;
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.textBoxNom.MaxLength = 255;
            // 
            // panelBoutons
            // 
            this.panelBoutons.Controls.Add(this.boutonAnnuler);
            this.panelBoutons.Controls.Add(this.boutonEnregistrer);
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            this.boutonEnregistrer.Click += (sender, e) => Enregistrer();
            // 
            // MatierePremiereForm
            // 
            this.CancelButton = this.boutonAnnuler;
            this.ClientSize = new Size(460, 160);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "MatierePremiereForm";
            this.Padding = new Padding(20, 20, 20, 10);
            this.Text = "Matière première";
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Composants
    }
}

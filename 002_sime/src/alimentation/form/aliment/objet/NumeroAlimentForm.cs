/*
 * Edits one number of a food: the type of number and its value. The view receives the number and
 * an optional list of types, and the combo box is filled from the view's TypesNumero with the
 * number's current type selected. Both controls are bound to their fields before the enabled state
 * is applied. The confirm button is labelled "Valider" and calls Enregistrer with false, unlike
 * the other forms, which call it with no argument.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.numerotation;
using sime.alimentation.vues.aliment;
using sime.commun.helper;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.aliment.objet
{
    /// <summary>
    /// Numéro d'un aliment : type de numéro (parmi ceux que l'aliment n'a pas encore) et valeur.
    /// Le numéro est contrôlé par la vue puis enregistré avec son aliment, pas seul.
    /// </summary>
    public class NumeroAlimentForm : DraverexBusinessBdForm
    {
        #region Attributs

        private TableLayoutPanel panelPrincipal;
        private MetroComboBox comboBoxTypeNumero;
        private MetroTextBox textBoxValeur;
        private FlowLayoutPanel panelBoutons;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        private NumeroAlimentVue Vue
        {
            get { return (NumeroAlimentVue)vue; }
        }

        /// <summary>
        /// Lets the caller read the edited number back from the view after the dialog closes.
        /// </summary>
        public NumeroAliment NumeroAliment
        {
            get { return Vue.NumeroAliment; }
        }

        #endregion Attributs

        #region Constructeur

        /// <summary>
        /// typesNumero is optional and is passed to the view unchanged.
        /// </summary>
        public NumeroAlimentForm(NumeroAliment numeroAliment, IList<TypeNumero> typesNumero = null)
            : base(new NumeroAlimentVue(numeroAliment, typesNumero))
        {
            InitializeComponent();

            AjouterLienPropertyControl(NumeroAliment.CHAMP_TYPE_NUMERO, comboBoxTypeNumero);
            FormHelper.InitComboBox(comboBoxTypeNumero, Vue.TypesNumero.ToArray<object>(), true, numeroAliment.TypeNumero);
            AjouterLienPropertyControl(NumeroAliment.CHAMP_VALEUR, textBoxValeur);

            GererAffichage();
        }

        #endregion Constructeur

        #region Méthodes protégées

        /// <summary>
        /// Read-only mode locks both inputs and hides the confirm button, leaving only Annuler.
        /// </summary>
        protected override void GererAffichage()
        {
            bool modification = IsModificationAutorisee();
            comboBoxTypeNumero.Enabled = modification;
            textBoxValeur.ReadOnly = !modification;
            boutonEnregistrer.Visible = modification;
        }

        #endregion Méthodes protégées

        #region Composants

        /// <summary>
        /// The confirm button gets TabIndex 3 and Annuler gets 4, so tabbing reaches confirm first
        /// even though Annuler is drawn to its right.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPrincipal = FormHelper.GetTableLayoutPanel("panelPrincipal");
            this.comboBoxTypeNumero = new MetroComboBox { Name = "comboBoxTypeNumero", TabIndex = 1, Dock = DockStyle.Fill, UseSelectable = true };
            this.textBoxValeur = FormHelper.GetMetroTextBox("textBoxValeur", 2);
            this.panelBoutons = new FlowLayoutPanel { Name = "panelBoutons", AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            this.boutonAnnuler = new MetroButton { Name = "boutonAnnuler", Size = new Size(95, 25), TabIndex = 4, Text = "Annuler", DialogResult = DialogResult.Cancel, UseSelectable = true };
            this.boutonEnregistrer = new MetroButton { Name = "boutonEnregistrer", Size = new Size(95, 25), TabIndex = 3, Text = "Valider", DialogResult = DialogResult.OK, UseSelectable = true };
            this.panelPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.AutoSize = false;
            this.panelPrincipal.ColumnCount = 2;
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelTypeNumero", "Type de numéro :"), 0, 0);
            this.panelPrincipal.Controls.Add(this.comboBoxTypeNumero, 1, 0);
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelValeur", "Numéro :"), 0, 1);
            this.panelPrincipal.Controls.Add(this.textBoxValeur, 1, 1);
            this.panelPrincipal.Controls.Add(this.panelBoutons, 0, 2);
            this.panelPrincipal.SetColumnSpan(this.panelBoutons, 2);
            this.panelPrincipal.RowCount = 3;
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // panelBoutons
            // 
            this.panelBoutons.Controls.Add(this.boutonAnnuler);
            this.panelBoutons.Controls.Add(this.boutonEnregistrer);
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            this.boutonEnregistrer.Click += (sender, e) => Enregistrer(false);
            // 
            // NumeroAlimentForm
            // 
            this.CancelButton = this.boutonAnnuler;
            this.ClientSize = new Size(420, 160);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "NumeroAlimentForm";
            this.Padding = new Padding(20, 20, 20, 10);
            this.Text = "Numéro de l'aliment";
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Composants
    }
}

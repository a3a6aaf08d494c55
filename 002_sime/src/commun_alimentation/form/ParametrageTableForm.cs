using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.vues.business.objet;

namespace sime.commun_alimentation.form
{
    /// <summary>
    /// Table de paramétrage : code, commentaire et valeurs (clé, valeur). Les valeurs ajoutées ou
    /// retirées dans le tableau le sont dans la table, enregistrées avec elle. Le contrôle (code
    /// obligatoire et unique, clés obligatoires et uniques) est celui de la vue.
    /// </summary>
    public class ParametrageTableForm : DraverexBusinessBdForm
    {
        #region Attributs

        private TableLayoutPanel panelPrincipal;
        private MetroTextBox textBoxCode;
        private MetroTextBox textBoxCommentaire;
        private DataGridView dataGridViewValeurs;
        private FlowLayoutPanel panelBoutons;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        private ParametrageTableVue Vue
        {
            get { return (ParametrageTableVue)vue; }
        }

        #endregion Attributs

        #region Constructeur

        public ParametrageTableForm(ParametrageTable table)
            : base(new ParametrageTableVue(table))
        {
            InitializeComponent();

            AjouterLienPropertyControl(ParametrageTable.CHAMP_CODE, textBoxCode);
            AjouterLienPropertyControl(ParametrageTable.CHAMP_COMMENTAIRE, textBoxCommentaire);
            AjouterLienPropertyControl(ParametrageTable.CHAMP_VALEURS, dataGridViewValeurs);

            BindingList<ParametrageValeur> valeurs = new BindingList<ParametrageValeur>(Vue.Table.Valeurs.OrderBy(v => v.Cle).ToList());
            valeurs.AddingNew += (sender, e) =>
            {
                ParametrageValeur valeur = new ParametrageValeur { Table = Vue.Table };
                Vue.Table.Valeurs.Add(valeur);
                e.NewObject = valeur;
            };
            dataGridViewValeurs.UserDeletingRow += (sender, e) =>
            {
                ParametrageValeur valeur = e.Row.DataBoundItem as ParametrageValeur;
                if (valeur != null)
                {
                    Vue.Table.Valeurs.Remove(valeur);
                }
            };
            dataGridViewValeurs.DataSource = valeurs;

            GererAffichage();
        }

        #endregion Constructeur

        #region Méthodes protégées

        protected override void GererAffichage()
        {
            bool modification = IsModificationAutorisee();
            textBoxCode.ReadOnly = !modification;
            textBoxCommentaire.ReadOnly = !modification;
            dataGridViewValeurs.ReadOnly = !modification;
            dataGridViewValeurs.AllowUserToAddRows = modification;
            dataGridViewValeurs.AllowUserToDeleteRows = modification;
            boutonEnregistrer.Visible = modification;
        }

        #endregion Méthodes protégées

        #region Composants

        private void InitializeComponent()
        {
            this.panelPrincipal = FormHelper.GetTableLayoutPanel("panelPrincipal");
            this.textBoxCode = FormHelper.GetMetroTextBox("textBoxCode", 1);
            this.textBoxCommentaire = FormHelper.GetMetroTextBox("textBoxCommentaire", 2);
            this.dataGridViewValeurs = new DataGridView { Name = "dataGridViewValeurs", TabIndex = 3, Dock = DockStyle.Fill, AutoGenerateColumns = false, RowHeadersWidth = 25 };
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
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelCode", "Code :"), 0, 0);
            this.panelPrincipal.Controls.Add(this.textBoxCode, 1, 0);
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelCommentaire", "Commentaire :"), 0, 1);
            this.panelPrincipal.Controls.Add(this.textBoxCommentaire, 1, 1);
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelValeurs", "Valeurs :", AnchorStyles.Left | AnchorStyles.Top), 0, 2);
            this.panelPrincipal.Controls.Add(this.dataGridViewValeurs, 1, 2);
            this.panelPrincipal.Controls.Add(this.panelBoutons, 0, 3);
            this.panelPrincipal.SetColumnSpan(this.panelBoutons, 2);
            this.panelPrincipal.RowCount = 4;
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelPrincipal.RowStyles.Add(new RowStyle());
            this.textBoxCode.MaxLength = 100;
            this.textBoxCommentaire.Multiline = true;
            // 
            // dataGridViewValeurs
            // 
            this.dataGridViewValeurs.Columns.Add(new DataGridViewTextBoxColumn { Name = "colonneCle", HeaderText = "Clé", DataPropertyName = ParametrageValeur.CHAMP_CLE, Width = 160 });
            this.dataGridViewValeurs.Columns.Add(new DataGridViewTextBoxColumn { Name = "colonneValeur", HeaderText = "Valeur", DataPropertyName = "Valeur", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // 
            // panelBoutons
            // 
            this.panelBoutons.Controls.Add(this.boutonAnnuler);
            this.panelBoutons.Controls.Add(this.boutonEnregistrer);
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            this.boutonEnregistrer.Click += (sender, e) => { dataGridViewValeurs.EndEdit(); Enregistrer(); };
            // 
            // ParametrageTableForm
            // 
            this.CancelButton = this.boutonAnnuler;
            this.ClientSize = new Size(560, 420);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "ParametrageTableForm";
            this.Padding = new Padding(20, 20, 20, 10);
            this.Text = "Table de paramétrage";
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Composants
    }
}

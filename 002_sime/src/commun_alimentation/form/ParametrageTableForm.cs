/*
 * Edits a parameter table: its code, its comment and a two-column grid of key/value pairs. The
 * grid is not data-bound. The constructor adds one row per ParametrageValeur, sorted by key, and
 * keeps that object in the row's Tag. Clicking Enregistrer runs LireValeurs first, which rebuilds
 * the table's Valeurs from the rows, and then the base Enregistrer. GererAffichage turns every
 * input to read-only and hides the save button when modification is not allowed.
 */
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
            // The cast holds because the constructor always builds a ParametrageTableVue.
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
            // The grid is linked like the text boxes, but its rows are filled and read by hand
            // here.
            AjouterLienPropertyControl(ParametrageTable.CHAMP_VALEURS, dataGridViewValeurs);

            // Tableau sans liaison de données (Mono ne gère pas la ligne d'ajout d'un tableau lié) :
            // chaque ligne garde sa valeur ; les lignes sont reportées dans la table à l'enregistrement.
            foreach (ParametrageValeur valeur in Vue.Table.Valeurs.OrderBy(v => v.Cle))
            {
                // Rows.Add returns the new row's index, which is used to tag that row. For
                // example, values with keys "B" and "A" appear as rows "A", then "B".
                dataGridViewValeurs.Rows[dataGridViewValeurs.Rows.Add(valeur.Cle, valeur.Valeur)].Tag = valeur;
            }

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
            // The empty new-row line at the bottom of the grid appears only in edit mode, so
            // values can be added only then.
            dataGridViewValeurs.AllowUserToAddRows = modification;
            dataGridViewValeurs.AllowUserToDeleteRows = modification;
            boutonEnregistrer.Visible = modification;
        }

        #endregion Méthodes protégées

        #region Méthodes privées

        /// <summary>
        /// Les valeurs de la table deviennent celles des lignes du tableau : une nouvelle ligne ajoute une valeur,
        /// une ligne supprimée retire la sienne (l'ensemble est refait : une valeur enregistrée depuis son ajout a
        /// changé d'identifiant, donc de code de hachage).
        /// </summary>
        private void LireValeurs()
        {
            // Commits the cell still being edited; without it, the last value typed is not in the
            // row when it is read.
            dataGridViewValeurs.EndEdit();
            Vue.Table.Valeurs.Clear();
            // The placeholder new row is left out, so an empty line never becomes a value.
            foreach (DataGridViewRow ligne in dataGridViewValeurs.Rows.Cast<DataGridViewRow>().Where(l => !l.IsNewRow))
            {
                // A row typed by the user has no Tag and gets a fresh value attached to this
                // table. A loaded row keeps its own object.
                ParametrageValeur valeur = (ParametrageValeur)ligne.Tag ?? new ParametrageValeur { Table = Vue.Table };
                // Storing the new object back in the Tag means a second save, for example after a
                // failed one, reuses it and adds no duplicate.
                ligne.Tag = valeur;
                // Column 0 is the key and column 1 is the value, matching the column order set in
                // InitializeComponent.
                valeur.Cle = ligne.GetValue(0);
                valeur.Valeur = ligne.GetValue(1);
                Vue.Table.Valeurs.Add(valeur);
            }
        }

        #endregion Méthodes privées

        #region Composants

        /// <summary>
        /// Save runs LireValeurs before Enregistrer so that the table carries the grid's rows. Both
        /// buttons also set a DialogResult.
        /// </summary>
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
            this.boutonEnregistrer.Click += (sender, e) => { LireValeurs(); Enregistrer(); };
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

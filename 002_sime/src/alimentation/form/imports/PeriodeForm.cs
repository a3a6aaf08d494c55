using sime.commun.helper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MetroFramework.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace sime.alimentation.form.imports
{
    public partial class PeriodeForm : MetroForm
    {
        #region Fields

        /// <summary>
        /// Dictionnaire des numeros
        /// </summary>
        private IDictionary<object, string> elements;

        /// <summary>
        /// Label des colonnes de période.
        /// </summary>
        private string labelPeriodes;

        /// <summary>
        /// Indique s'il faut afficher une checkbox dans chaque ligne du tableau.
        /// </summary>
        private bool isCheckbox;

        /// <summary>
        /// Libellé de la checkbox.
        /// </summary>
        private string labelCheckbox;

        #endregion

        #region Properties

        /// <summary>
        /// Accesseur de la date de debut.
        /// </summary>
        public DateTime DateDebut
        {
            // The time part is dropped, so Valider compares whole days only: a start at 10:00 and
            // an end at 08:00 on the same day count as equal and are accepted.
            get { return dateDebut.Value.Date; }
        }

        /// <summary>
        /// Accesseur de la date de fin.
        /// </summary>
        public DateTime DateFin
        {
            // Still returns the picker's value when the end date is marked unknown, so callers
            // must check IsDateFinInconnue first.
            get { return dateFin.Value.Date; }
        }

        /// <summary>
        /// Accesseur de la date de fin inconnue.
        /// </summary>
        public bool IsDateFinInconnue
        {
            get { return checkBoxDateFinInconnue.Checked; }
        }

        /// <summary>
        /// Accesseur des numeros.
        /// </summary>
        public IDictionary<object, string> Numeros
        {
            // Builds a new dictionary on each read, keyed by each row's Tag. Rows come from the
            // keys of elements, so there are no duplicate keys for Add to reject.
            get
            {
                IDictionary<object, string> dictionaryResultat = new Dictionary<object, string>();

                foreach (DataGridViewRow ligneCourante in dgvNumeros.Rows)
                {
                    // Column 1 is the editable numbers column; AfficherNumeros must keep that
                    // column order.
                    dictionaryResultat.Add(ligneCourante.Tag, ligneCourante.GetValue(1));
                }

                return dictionaryResultat;
            }
        }

        public IDictionary<object, bool> Checkboxes
        {
            // Every row gets an entry. When isCheckbox is false, each is false, because column 2
            // does not exist then.
            get
            {
                IDictionary<object, bool> dictionaryResultat = new Dictionary<object, bool>();

                foreach (DataGridViewRow ligneCourante in dgvNumeros.Rows)
                {
                    dictionaryResultat.Add(ligneCourante.Tag, (isCheckbox ? ligneCourante.GetValueCheckbox(2) : false));
                }

                return dictionaryResultat;
            }
        }

        public bool IsNumerosMultiples { get; private set; }

        #endregion

        #region CTOR + Initialisation

        /// <summary>
        /// Construit un exemplaire de PeriodeForm.
        /// </summary>
        /// <param name="dateDebut">La date de début.</param>
        public PeriodeForm(DateTime dateDebut, IDictionary<object, string> elements, string labelPeriodes, bool isNumerosMultiples, bool isCheckbox = false, string labelCheckbox = "")
        {
            InitializeComponent();

            this.dateDebut.Value = dateDebut;
            this.elements = elements;
            this.labelPeriodes = labelPeriodes;
            this.IsNumerosMultiples = isNumerosMultiples;
            // The hint row collapses to zero height, and the 100% row holding the grid takes the
            // freed 30 pixels.
            if(!isNumerosMultiples)
            {
                this.labelNumerosMultiples.Visible = false;
                int rowLabelNumerosMultiples = this.panelPrincipal.GetRow(this.labelNumerosMultiples);
                this.panelPrincipal.RowStyles[rowLabelNumerosMultiples].SizeType = SizeType.AutoSize;
                this.panelPrincipal.RowStyles[rowLabelNumerosMultiples].Height = 0;
            }
            // These must be set before AfficherNumeros, which reads them to build the optional
            // third column.
            this.isCheckbox = isCheckbox;
            this.labelCheckbox = labelCheckbox;

            // Runs after InitializeComponent, since dgvNumeros must exist. elements and
            // labelPeriodes must not be null: the loop and ToUpper would throw.
            AfficherNumeros();
        }

        #endregion

        #region Gestion des évènements

        private void checkBoxDateFinInconnue_CheckedChanged(object sender, EventArgs e)
        {
            GererAffichageDateFinInconnue();
        }

        private void boutonValider_Click(object sender, EventArgs e)
        {
            Valider();
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Gère l'affichage de la date de fin en fonction de l'état de la checkbox Date de fin inconnu.
        /// </summary>
        private void GererAffichageDateFinInconnue()
        {
            // Hiding the picker does not clear its value; DateFin still returns it.
            dateFin.Visible = !checkBoxDateFinInconnue.Checked;
        }

        /// <summary>
        /// Affiche les numéros dans le tableau.
        /// </summary>
        private void AfficherNumeros()
        {
            // Ajout d'une première colonne pour le label des périodes
            DataGridViewTextBoxColumn colonneLabel = new DataGridViewTextBoxColumn();
            colonneLabel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colonneLabel.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colonneLabel.HeaderText = labelPeriodes.ToUpper();
            colonneLabel.ReadOnly = true;
            dgvNumeros.Columns.Add(colonneLabel);

            // Ajout d'une deuxième colonne pour les numéros
            DataGridViewTextBoxColumn colonneNumero = new DataGridViewTextBoxColumn();
            colonneNumero.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colonneNumero.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colonneNumero.HeaderText = "NUMEROS";
            dgvNumeros.Columns.Add(colonneNumero);

            // Ajout d'une troisième colonne éventuelle avec des checkboxes
            if (isCheckbox)
            {
                DataGridViewCheckBoxColumn colonneCheckbox = new DataGridViewCheckBoxColumn();
                colonneCheckbox.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                colonneCheckbox.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                colonneCheckbox.HeaderText = this.labelCheckbox;
                dgvNumeros.Columns.Add(colonneCheckbox);
            }

            // Ajout des lignes
            foreach (KeyValuePair<object, string> numeroCourant in elements)
            {
                // One row per entry of elements, in enumeration order.
                dgvNumeros.AddRow(numeroCourant.Key, numeroCourant.Key.ToString(), numeroCourant.Value);
            }
        }

        /// <summary>
        /// Valide la fenêtre, notemment en contrôlant les champs obligatoires.
        /// </summary>
        private void Valider()
        {
            // Equal start and end days are accepted. The end date is not checked at all when it is
            // marked unknown.
            if (!IsDateFinInconnue && DateDebut > DateFin)
            {
                sime.commun.helper.AfficheurMessage.Instance.AfficherMessageErreur("La date de fin doit être supérieure ou égale à la date de début.", this);
                // The Valider button carries DialogResult.OK, which would close the dialog;
                // resetting to None keeps it open so the date can be corrected.
                DialogResult = DialogResult.None;
            }
            else
            {
                // DialogResult stays OK from the button, so the caller can read the properties
                // after ShowDialog returns.
                Close();
            }
        }


        #endregion
    }
}

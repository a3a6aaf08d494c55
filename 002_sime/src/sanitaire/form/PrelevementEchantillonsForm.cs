/*
 * Shows the caller's samples in a grid. Only the sample number and the lab internal reference can
 * be edited; the other columns are read-only. load wraps Prelevs in a BindingList, so the grid
 * edits the caller's own Prelevement objects. On save, only samples that already have an Id are
 * written through one PrelevementDAO and then flushed together. Unsaved samples keep their edited
 * values for the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Forms;
using MetroFramework.Controls;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Samples of a sample entry (its lot, or the sample alone): sample number, type and location
    /// values. Saved samples are saved here; a new sample (the one the sample form holds) keeps the
    /// numbers typed and is saved by the sample form.
    /// </summary>
    public class PrelevementEchantillonsForm : MetroForm
    {
        private DataGridView dataGridViewPrelevements;
        private MetroTextBox.MetroTextButton btnAnnuler;
        private MetroTextBox.MetroTextButton btnEnregistrer;
        private IContainer components = null;

        private List<Prelevement> prelevs = new List<Prelevement>();

        public List<Prelevement> Prelevs
        {
            get { return prelevs; }
            set { prelevs = value; }
        }

        public PrelevementEchantillonsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call after Prelevs is set.
        /// </summary>
        public void load()
        {
            // BindingList wraps the list without copying it, so edits land on the objects the
            // caller holds. Closing with Fermer does not undo edits the grid has already
            // committed.
            dataGridViewPrelevements.DataSource = new BindingList<Prelevement>(prelevs);
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so its value reaches the object before
            // saving.
            dataGridViewPrelevements.EndEdit();
            PrelevementDAO prelevementDAO = new PrelevementDAO();
            // Id 0 marks a sample not saved yet, and such samples are skipped here.
            foreach (Prelevement prelevement in prelevs)
                if (prelevement.Id != 0)
                    prelevementDAO.saveSansRefresh(prelevement);
            // A single flush follows all the saves instead of one flush per sample.
            prelevementDAO.flushAndClear();
            Close();
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a bound text column with a fixed width of 120.
        /// </summary>
        private DataGridViewTextBoxColumn colonne(string propriete, string titre, bool lectureSeule)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = propriete;
            c.HeaderText = titre;
            c.ReadOnly = lectureSeule;
            c.Width = 120;
            return c;
        }

        private void InitializeComponent()
        {
            this.dataGridViewPrelevements = new DataGridView();
            this.btnAnnuler = new MetroTextBox.MetroTextButton();
            this.btnEnregistrer = new MetroTextBox.MetroTextButton();
            ((ISupportInitialize)(this.dataGridViewPrelevements)).BeginInit();
            this.SuspendLayout();

            this.dataGridViewPrelevements.AutoGenerateColumns = false;
            this.dataGridViewPrelevements.AllowUserToAddRows = false;
            this.dataGridViewPrelevements.AllowUserToDeleteRows = false;
            this.dataGridViewPrelevements.Columns.Add(colonne("NumEchantillon", "Num. échantillon", false));
            this.dataGridViewPrelevements.Columns.Add(colonne("Numero_origine", "Animal", true));
            this.dataGridViewPrelevements.Columns.Add(colonne("TypePrelevLibelle", "Type", true));
            this.dataGridViewPrelevements.Columns.Add(colonne("LocVal1", "Localisation 1", true));
            this.dataGridViewPrelevements.Columns.Add(colonne("LocVal2", "Localisation 2", true));
            this.dataGridViewPrelevements.Columns.Add(colonne("RefInterneLabo", "Réf. interne labo", false));
            this.dataGridViewPrelevements.Location = new System.Drawing.Point(23, 70);
            this.dataGridViewPrelevements.Size = new System.Drawing.Size(770, 330);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Location = new System.Drawing.Point(573, 415);
            this.btnEnregistrer.Size = new System.Drawing.Size(100, 27);
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            this.btnAnnuler.Text = "Fermer";
            this.btnAnnuler.Location = new System.Drawing.Point(693, 415);
            this.btnAnnuler.Size = new System.Drawing.Size(100, 27);
            this.btnAnnuler.Click += new EventHandler(this.btnAnnuler_Click);

            this.ClientSize = new System.Drawing.Size(820, 460);
            this.Controls.Add(this.dataGridViewPrelevements);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.Name = "PrelevementEchantillonsForm";
            this.Resizable = false;
            this.Text = "Echantillons";
            ((ISupportInitialize)(this.dataGridViewPrelevements)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

namespace sime.sanitaire.form
{
    partial class TraitementOpTabForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvTraits = new MetroFramework.Controls.MetroGrid();
            this.btnAjouter = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnModifier = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnSupprimer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnFermer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTraits)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTraits
            // 
            this.dgvTraits.AllowUserToAddRows = false;
            this.dgvTraits.AllowUserToDeleteRows = false;
            this.dgvTraits.ReadOnly = true;
            this.dgvTraits.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTraits.MultiSelect = false;
            this.dgvTraits.Location = new System.Drawing.Point(23, 70);
            this.dgvTraits.Name = "dgvTraits";
            this.dgvTraits.Size = new System.Drawing.Size(754, 300);
            this.dgvTraits.TabIndex = 0;
            this.dgvTraits.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTraits_CellDoubleClick);
            // 
            // btnAjouter
            // 
            this.btnAjouter.Location = new System.Drawing.Point(23, 380);
            this.btnAjouter.Name = "btnAjouter";
            this.btnAjouter.Size = new System.Drawing.Size(90, 25);
            this.btnAjouter.TabIndex = 1;
            this.btnAjouter.Text = "Ajouter";
            this.btnAjouter.Click += new System.EventHandler(this.btnAjouter_Click);
            // 
            // btnModifier
            // 
            this.btnModifier.Location = new System.Drawing.Point(123, 380);
            this.btnModifier.Name = "btnModifier";
            this.btnModifier.Size = new System.Drawing.Size(90, 25);
            this.btnModifier.TabIndex = 2;
            this.btnModifier.Text = "Modifier";
            this.btnModifier.Click += new System.EventHandler(this.btnModifier_Click);
            // 
            // btnSupprimer
            // 
            this.btnSupprimer.Location = new System.Drawing.Point(223, 380);
            this.btnSupprimer.Name = "btnSupprimer";
            this.btnSupprimer.Size = new System.Drawing.Size(90, 25);
            this.btnSupprimer.TabIndex = 3;
            this.btnSupprimer.Text = "Supprimer";
            this.btnSupprimer.Click += new System.EventHandler(this.btnSupprimer_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.Location = new System.Drawing.Point(687, 380);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(90, 25);
            this.btnFermer.TabIndex = 4;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // TraitementOpTabForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 420);
            this.Controls.Add(this.dgvTraits);
            this.Controls.Add(this.btnAjouter);
            this.Controls.Add(this.btnModifier);
            this.Controls.Add(this.btnSupprimer);
            this.Controls.Add(this.btnFermer);
            this.Name = "TraitementOpTabForm";
            this.Text = "Tableau des traitements";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTraits)).EndInit();
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroGrid dgvTraits;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAjouter;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnModifier;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnSupprimer;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnFermer;
    }
}

namespace sime.sanitaire.form
{
    partial class EvenementRepeteForm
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
            this.components = new System.ComponentModel.Container();
            this.labelFrequence = new MetroFramework.Controls.MetroLabel();
            this.comboBoxFrequence = new MetroFramework.Controls.MetroComboBox();
            this.labelRepet = new MetroFramework.Controls.MetroLabel();
            this.textBoxRepet = new MetroFramework.Controls.MetroTextBox();
            this.btnGenerer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.dgvEvents = new MetroFramework.Controls.MetroGrid();
            this.btnEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFrequence
            // 
            this.labelFrequence.Location = new System.Drawing.Point(23, 72);
            this.labelFrequence.Name = "labelFrequence";
            this.labelFrequence.Size = new System.Drawing.Size(85, 19);
            this.labelFrequence.Text = "Fréquence :";
            // 
            // comboBoxFrequence
            // 
            this.comboBoxFrequence.Location = new System.Drawing.Point(113, 70);
            this.comboBoxFrequence.Name = "comboBoxFrequence";
            this.comboBoxFrequence.Size = new System.Drawing.Size(180, 25);
            this.comboBoxFrequence.TabIndex = 0;
            // 
            // labelRepet
            // 
            this.labelRepet.Location = new System.Drawing.Point(310, 72);
            this.labelRepet.Name = "labelRepet";
            this.labelRepet.Size = new System.Drawing.Size(95, 19);
            this.labelRepet.Text = "Répétitions :";
            // 
            // textBoxRepet
            // 
            this.textBoxRepet.Location = new System.Drawing.Point(410, 70);
            this.textBoxRepet.Name = "textBoxRepet";
            this.textBoxRepet.Size = new System.Drawing.Size(50, 23);
            this.textBoxRepet.TabIndex = 1;
            // 
            // btnGenerer
            // 
            this.btnGenerer.Location = new System.Drawing.Point(480, 70);
            this.btnGenerer.Name = "btnGenerer";
            this.btnGenerer.Size = new System.Drawing.Size(90, 25);
            this.btnGenerer.TabIndex = 2;
            this.btnGenerer.Text = "Générer";
            this.btnGenerer.Click += new System.EventHandler(this.btnGenerer_Click);
            // 
            // dgvEvents
            // 
            this.dgvEvents.AllowUserToAddRows = false;
            this.dgvEvents.AllowUserToDeleteRows = false;
            this.dgvEvents.Location = new System.Drawing.Point(23, 105);
            this.dgvEvents.Name = "dgvEvents";
            this.dgvEvents.Size = new System.Drawing.Size(554, 260);
            this.dgvEvents.TabIndex = 3;
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.Location = new System.Drawing.Point(386, 375);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new System.Drawing.Size(90, 25);
            this.btnEnregistrer.TabIndex = 4;
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new System.EventHandler(this.btnEnregistrer_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Location = new System.Drawing.Point(487, 375);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(90, 25);
            this.btnAnnuler.TabIndex = 5;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            // 
            // errorProviderForm
            // 
            this.errorProviderForm.ContainerControl = this;
            // 
            // EvenementRepeteForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.labelFrequence);
            this.Controls.Add(this.comboBoxFrequence);
            this.Controls.Add(this.labelRepet);
            this.Controls.Add(this.textBoxRepet);
            this.Controls.Add(this.btnGenerer);
            this.Controls.Add(this.dgvEvents);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.Name = "EvenementRepeteForm";
            this.Text = "Répétition de l'évènement";
            ((System.ComponentModel.ISupportInitialize)(this.dgvEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroLabel labelFrequence;
        private MetroFramework.Controls.MetroComboBox comboBoxFrequence;
        private MetroFramework.Controls.MetroLabel labelRepet;
        private MetroFramework.Controls.MetroTextBox textBoxRepet;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnGenerer;
        private MetroFramework.Controls.MetroGrid dgvEvents;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnEnregistrer;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAnnuler;
        private System.Windows.Forms.ErrorProvider errorProviderForm;
    }
}

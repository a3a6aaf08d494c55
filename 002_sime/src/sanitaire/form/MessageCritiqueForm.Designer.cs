namespace sime.sanitaire.form
{
    partial class MessageCritiqueForm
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
            this.labelMessage = new MetroFramework.Controls.MetroLabel();
            this.btnOui = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnNon = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(23, 70);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(454, 80);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Ce traitement utilise un antibiotique critique." + System.Environment.NewLine +
                "Son usage est réservé aux cas où aucun autre antibiotique n'est efficace et doit être justifié." + System.Environment.NewLine +
                "Confirmez-vous son utilisation ?";
            // 
            // btnOui
            // 
            this.btnOui.Location = new System.Drawing.Point(296, 165);
            this.btnOui.Name = "btnOui";
            this.btnOui.Size = new System.Drawing.Size(85, 25);
            this.btnOui.TabIndex = 1;
            this.btnOui.Text = "Oui";
            this.btnOui.Click += new System.EventHandler(this.btnOui_Click);
            // 
            // btnNon
            // 
            this.btnNon.Location = new System.Drawing.Point(392, 165);
            this.btnNon.Name = "btnNon";
            this.btnNon.Size = new System.Drawing.Size(85, 25);
            this.btnNon.TabIndex = 2;
            this.btnNon.Text = "Non";
            this.btnNon.Click += new System.EventHandler(this.btnNon_Click);
            // 
            // MessageCritiqueForm
            // 
            this.ClientSize = new System.Drawing.Size(500, 210);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.btnOui);
            this.Controls.Add(this.btnNon);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageCritiqueForm";
            this.Resizable = false;
            this.Text = "Utilisation d'antibiotique critique";
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroLabel labelMessage;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnOui;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnNon;
    }
}

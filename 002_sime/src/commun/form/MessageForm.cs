/*
 * A dialog shows caller-filled text and a link. A click on the link starts the process for url,
 * and Fermer or Enter closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace sime.commun.form
{
    /// <summary>
    /// Message à l'utilisateur avec un lien : l'appelant remplit le titre (Text), le texte
    /// (labelText), le texte du lien (linkLabel) et son adresse (url), qu'un clic sur le lien ouvre.
    /// </summary>
    public class MessageForm : MetroForm
    {
        public Label labelText;
        public LinkLabel linkLabel;
        public string url;
        private Button btnFermer;

        public MessageForm()
        {
            InitializeComponent();
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With url null or empty, a click on the link does nothing.
            if (!string.IsNullOrEmpty(url))
            {
                System.Diagnostics.Process.Start(url);
            }
        }

        private void InitializeComponent()
        {
            this.labelText = new Label();
            this.linkLabel = new LinkLabel();
            this.btnFermer = new Button();
            this.SuspendLayout();
            this.labelText.Location = new Point(20, 60);
            this.labelText.Name = "labelText";
            this.labelText.Size = new Size(400, 90);
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new Point(20, 160);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            this.btnFermer.Location = new Point(340, 190);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new Size(80, 25);
            this.btnFermer.Text = "Fermer";
            this.btnFermer.DialogResult = DialogResult.OK;
            this.AcceptButton = this.btnFermer;
            this.ClientSize = new Size(440, 230);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.btnFermer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Message";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

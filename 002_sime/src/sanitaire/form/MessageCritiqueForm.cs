using System;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Avertissement à l'utilisation d'un antibiotique critique : l'utilisateur confirme (Oui) ou
    /// refuse (Non) ; sa réponse est lue dans reponse après ShowDialog.
    /// </summary>
    public partial class MessageCritiqueForm : MetroFramework.Forms.MetroForm
    {
        public bool reponse = false;

        public MessageCritiqueForm()
        {
            InitializeComponent();
        }

        private void btnOui_Click(object sender, EventArgs e)
        {
            reponse = true;
            Close();
        }

        private void btnNon_Click(object sender, EventArgs e)
        {
            reponse = false;
            Close();
        }
    }
}

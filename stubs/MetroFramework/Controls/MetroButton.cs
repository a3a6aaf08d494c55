// Stand-in for MetroFramework.Controls.MetroButton, as the Sime program's forms use it: an ordinary
// WinForms Button. The Metro flags are kept as set; BackColor and ForeColor set by the forms show as
// usual. In a modal MetroForm its DialogResult is applied after the Click handlers, as on Windows
// (see MetroForm).
using System;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        public bool UseSelectable { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }

        protected override void OnClick(EventArgs e)
        {
            MetroForm fenetre = FindForm() as MetroForm;
            DialogResult resultat = DialogResult;
            if (fenetre == null || !fenetre.Modal || resultat == DialogResult.None)
            {
                base.OnClick(e);
                return;
            }
            fenetre.Cliquer(resultat, () =>
            {
                DialogResult = DialogResult.None;
                try
                {
                    base.OnClick(e);
                }
                finally
                {
                    DialogResult = resultat;
                }
            });
        }
    }
}

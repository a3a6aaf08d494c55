// Stand-in for MetroFramework.Controls.MetroButton, as the Sime program's forms use it: an ordinary
// WinForms Button. The Metro flags are kept as set; BackColor and ForeColor set by the forms show as
// usual.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        public bool UseSelectable { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }
    }
}

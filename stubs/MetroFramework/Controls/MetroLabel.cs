// Stand-in for MetroFramework.Controls.MetroLabel, as the Sime program's forms use it: an ordinary
// WinForms Label; the Metro settings are kept as set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroLabel : Label
    {
        public MetroLabelWeight FontWeight { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }
    }
}

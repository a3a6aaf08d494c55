// Stand-in for MetroFramework.Controls.MetroCheckBox, as the Sime program's forms use it: an ordinary
// WinForms CheckBox; the Metro settings are kept as set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroCheckBox : CheckBox
    {
        public bool UseSelectable { get; set; }
        public MetroCheckBoxSize FontSize { get; set; }
        public MetroCheckBoxWeight FontWeight { get; set; }
    }
}

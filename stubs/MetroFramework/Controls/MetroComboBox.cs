// Stand-in for MetroFramework.Controls.MetroComboBox, as the Sime program uses it: an ordinary
// WinForms ComboBox, open to subclassing (DraverexComboBox overrides its key and focus handlers).
// The Metro settings are kept as set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroComboBox : ComboBox
    {
        public bool UseSelectable { get; set; }
        public MetroComboBoxSize FontSize { get; set; }
        public MetroComboBoxWeight FontWeight { get; set; }
    }
}

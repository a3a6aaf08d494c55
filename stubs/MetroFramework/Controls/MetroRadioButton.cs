// Stand-in for MetroFramework.Controls.MetroRadioButton, as the Sime program's forms use it: an
// ordinary WinForms RadioButton. Its size and weight settings take the check-box enums, as in the
// program's Designer code; they are kept as set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroRadioButton : RadioButton
    {
        public bool UseSelectable { get; set; }
        public MetroCheckBoxSize FontSize { get; set; }
        public MetroCheckBoxWeight FontWeight { get; set; }
    }
}

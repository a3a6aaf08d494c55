// Stand-in for MetroFramework.Controls.MetroTabControl, as the Sime program's forms use it: an
// ordinary WinForms TabControl; the Metro setting is kept as set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTabControl : TabControl
    {
        public bool UseSelectable { get; set; }
    }
}

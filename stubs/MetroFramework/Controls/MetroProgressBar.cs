// Stand-in for MetroFramework.Controls.MetroProgressBar, as the Sime program's ProgressBarForm uses
// it: an ordinary WinForms ProgressBar.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroProgressBar : ProgressBar
    {
    }
}

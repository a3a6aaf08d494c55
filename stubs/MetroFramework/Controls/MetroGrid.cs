// Stand-in for MetroFramework.Controls.MetroGrid, as the Sime program's forms use it: an ordinary
// WinForms DataGridView (data binding, columns, styles and editing all come from it).
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroGrid : DataGridView
    {
    }
}

// Stand-in for MetroFramework.MetroMessageBox, used by the Sime program's AfficheurMessage to show
// information, error and warning messages. It shows the ordinary WinForms message box.
using System.Windows.Forms;

namespace MetroFramework
{
    public static class MetroMessageBox
    {
        /// <summary>Shows a modal message box over <paramref name="owner"/> (may be null) and returns the button chosen.</summary>
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, message, title, buttons, icon);
        }
    }
}

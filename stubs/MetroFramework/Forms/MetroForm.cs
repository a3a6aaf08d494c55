// Stand-in for MetroFramework.Forms.MetroForm, the base of the Sime program's windows.
// It is a plain WinForms Form with the native frame and title bar (nothing is drawn by hand, so
// the top padding the forms keep for a drawn title is just blank space). Resizable=false makes the
// window a fixed-size dialog; BorderStyle is kept as set.
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        private bool resizable = true;

        /// <summary>Border of the window as the Designer sets it (always MetroFormBorderStyle.FixedSingle in the program).</summary>
        public BorderStyle BorderStyle { get; set; } = MetroFormBorderStyle.None;

        /// <summary>False gives a fixed-size dialog frame; true (the default) a sizable window.</summary>
        public bool Resizable
        {
            get { return resizable; }
            set
            {
                resizable = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            }
        }
    }
}

// Stand-in for MetroFramework.Controls.MetroTextBox, as the Sime program's forms use it: an ordinary
// WinForms TextBox (Text, Lines, PasswordChar, DataBindings, BackColor... all work as usual).
// CustomButton exists from construction because the Designer code sets its properties; the forms
// always hide it, so it is never placed on screen. The nested MetroTextButton is also used on its
// own by the forms as a plain push button (Enregistrer, Annuler...).
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTextBox : TextBox
    {
        /// <summary>A plain Button with the Metro settings the Designer code assigns.</summary>
        public class MetroTextButton : Button
        {
            public MetroColorStyle Style { get; set; }
            public MetroThemeStyle Theme { get; set; }
            public bool UseSelectable { get; set; }
        }

        /// <summary>The text box's side button; never null, never shown.</summary>
        public MetroTextButton CustomButton { get; } = new MetroTextButton();

        public bool UseSelectable { get; set; }
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }
        public bool UseCustomBackColor { get; set; }
    }
}

// Stand-in for MetroFramework.Controls.MetroDateTime, as the Sime program's forms use it: an ordinary
// WinForms DateTimePicker; the Metro size setting is kept as set. (Under Mono the program's start gives
// every date picker its focus on a click and a calendar font in which the days are drawn.)
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroDateTime : DateTimePicker
    {
        public MetroDateTimeSize FontSize { get; set; }
    }
}

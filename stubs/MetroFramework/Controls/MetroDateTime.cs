// Stand-in for MetroFramework.Controls.MetroDateTime, as the Sime program's forms use it: an ordinary
// WinForms DateTimePicker; the Metro size setting is kept as set. Under Mono the drop-down calendar
// gets a monospaced font: in the default one Mono draws no day grid (its cells are too small).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroDateTime : DateTimePicker
    {
        public MetroDateTimeSize FontSize { get; set; }

        public MetroDateTime()
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                CalendarFont = new Font(FontFamily.GenericMonospace, 9f);
            }
        }
    }
}

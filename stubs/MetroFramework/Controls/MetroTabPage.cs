// Stand-in for MetroFramework.Controls.MetroTabPage, as the Sime program's forms use it: an ordinary
// WinForms TabPage (AutoScroll gives the scroll bars). The Metro scroll-bar settings are kept as set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTabPage : TabPage
    {
        public bool HorizontalScrollbar { get; set; }
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbar { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }
}

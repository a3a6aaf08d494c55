using System.Drawing;
using System.Windows.Forms;

namespace sime
{
    /// <summary>
    /// Sous Mono, installé une fois au démarrage, pour tous les sélecteurs de date du programme
    /// (DateTimePicker, MetroDateTime, DRAVEREXDateTimePicker, calendrier des cellules date) :
    /// - un clic leur donne le focus clavier : Mono le perd quand le clic fait quitter l'édition
    ///   d'une cellule de tableau, et les chiffres tapés ensuite étaient perdus ;
    /// - leur calendrier prend une police monospace : Mono fait ses cases de la hauteur de la police
    ///   et n'y dessine un jour que si sa ligne y tient, ce qui n'est pas le cas dans la police par
    ///   défaut (DejaVu Sans) ; la police monospace (Nimbus Mono PS, paquet fonts-urw-base35) y tient.
    /// </summary>
    public class FiltreSelecteursDate : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_LBUTTONDOWN = 0x201;

        private static readonly Font POLICE_CALENDRIER = new Font(FontFamily.GenericMonospace, 9f);

        public bool PreFilterMessage(ref Message m)
        {
            DateTimePicker selecteur = m.Msg == WM_LBUTTONDOWN || m.Msg == WM_KEYDOWN ?
                Control.FromHandle(m.HWnd) as DateTimePicker : null;
            if (selecteur != null)
            {
                selecteur.CalendarFont = POLICE_CALENDRIER;
                if (m.Msg == WM_LBUTTONDOWN && !selecteur.Focused)
                {
                    selecteur.Focus();
                }
            }
            return false;
        }
    }
}

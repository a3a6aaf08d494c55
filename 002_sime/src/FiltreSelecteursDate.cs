using System.Drawing;
using System.Globalization;
using System.Reflection;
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
    ///   défaut (DejaVu Sans) ; la police monospace (Nimbus Mono PS, paquet fonts-urw-base35) y tient ;
    /// - le séparateur de date de la culture (« / ») tapé passe à la partie suivante, comme la flèche
    ///   droite et comme sous Windows : Mono l'ignore, et une date tapée d'un trait (« 21/12/2026 »)
    ///   mettait tous ses chiffres dans le jour ;
    /// - un caractère tapé sans partie choisie (sélecteur entré au clavier, ou dont le format vient de
    ///   changer, comme les sélecteurs vides que leur Enter passe à "dd/MM/yyyy") va au jour, comme sous
    ///   Windows : Mono le perdait, et le séparateur suivant choisissait le jour au lieu du mois.
    /// </summary>
    public class FiltreSelecteursDate : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_CHAR = 0x102;
        private const int WM_LBUTTONDOWN = 0x201;

        private static readonly Font POLICE_CALENDRIER = new Font(FontFamily.GenericMonospace, 9f);
        private static readonly MethodInfo PARTIE_SUIVANTE =
            typeof(DateTimePicker).GetMethod("SelectNextPart", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly MethodInfo PARTIE_CHOISIE =
            typeof(DateTimePicker).GetMethod("GetSelectedPartIndex", BindingFlags.Instance | BindingFlags.NonPublic);

        public bool PreFilterMessage(ref Message m)
        {
            DateTimePicker selecteur = m.Msg == WM_LBUTTONDOWN || m.Msg == WM_KEYDOWN || m.Msg == WM_CHAR ?
                Control.FromHandle(m.HWnd) as DateTimePicker : null;
            if (selecteur != null)
            {
                if (m.Msg == WM_CHAR && (int)PARTIE_CHOISIE.Invoke(selecteur, null) < 0)
                {
                    PARTIE_SUIVANTE.Invoke(selecteur, null);
                }
                if (m.Msg == WM_CHAR && ((char)m.WParam).ToString() == CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator)
                {
                    PARTIE_SUIVANTE.Invoke(selecteur, null);
                    return true;
                }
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

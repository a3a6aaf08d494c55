using System;
using System.Windows.Forms;

namespace sime
{
    /// <summary>
    /// Point d'entrée de l'application.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Vrai une fois l'application lancée (les vues ne chargent leurs données qu'à ce moment-là).
        /// </summary>
        public static bool IsRunning { get; private set; }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            IsRunning = true;
        }
    }
}

/*
 * Shows modal WinForms message boxes through one shared instance, which also holds a main window
 * that the application sets. Each public method puts FenetrePrincipale in place of a missing
 * parent window and a fixed default in place of a blank title. It then hands the text to a private
 * helper that calls MessageBox.Show with the matching icon. The information, error and warning
 * boxes have only an OK button; the choice method lets the caller pick the buttons and returns the
 * one pressed. A second set of private helpers shows the same boxes through MetroFramework's
 * MetroMessageBox, owned by a given window.
 */
using System.Windows.Forms;
using MetroFramework;

namespace sime.commun.helper
{
    public class AfficheurMessage
    {
        private IWin32Window _fenetrePrincipale;

        /// <summary>
        /// Private, so Instance is the only way to get an object, and every caller shares the same
        /// FenetrePrincipale.
        /// </summary>
        private AfficheurMessage()
        {
        }

        public static AfficheurMessage Instance
        {
            // The runtime initializes the holder's static field once, so every read returns the
            // same object.
            get { return SingletonHolder.instance; }
        }

        public IWin32Window FenetrePrincipale
        {
            get { return _fenetrePrincipale; }
            set { _fenetrePrincipale = value; }
        }

        public void AfficherMessageInformation(string message, IWin32Window fenetreParente = null, string titre = null)
        {
            fenetreParente = fenetreParente == null ? FenetrePrincipale : fenetreParente;
            // A null, empty or whitespace-only title such as "  " becomes "Information"; the
            // message text is passed on unchanged.
            titre = string.IsNullOrWhiteSpace(titre) ? "Information" : titre;

            MessageBoxInformation(message, titre);
        }

        public void AfficherMessageErreur(string message, IWin32Window fenetreParente = null, string titre = null)
        {
            fenetreParente = fenetreParente == null ? FenetrePrincipale : fenetreParente;
            titre = string.IsNullOrWhiteSpace(titre) ? "Erreur" : titre;

            MessageBoxErreur(message, titre);
        }

        public void AfficherMessageAvertissement(string message, IWin32Window fenetreParente = null,
            string titre = null)
        {
            fenetreParente = fenetreParente == null ? FenetrePrincipale : fenetreParente;
            titre = string.IsNullOrWhiteSpace(titre) ? "Avertissement" : titre;

            MessageBoxAvertissement(message, titre);
        }

        /// <summary>
        /// Blocks until the user closes the box, then returns the DialogResult of the button
        /// pressed; with the default OKCancel this is OK or Cancel.
        /// </summary>
        public DialogResult AfficherMessageAvertissementChoix(string message, IWin32Window fenetreParente = null,
            MessageBoxButtons boutons = MessageBoxButtons.OKCancel, string titre = null)
        {
            fenetreParente = fenetreParente == null ? FenetrePrincipale : fenetreParente;
            titre = string.IsNullOrWhiteSpace(titre) ? "Avertissement" : titre;
           
            return MessageBoxAvertissementChoix(message, titre, boutons);
        }

        #region Messages en MetroMessageBox

        private void MetroMessageBoxInformation(IWin32Window fenetreParente, string message, string titre)
        {
            MetroMessageBox.Show(fenetreParente, message, titre, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void MetroMessageBoxErreur(IWin32Window fenetreParente, string message, string titre)
        {
            MetroMessageBox.Show(fenetreParente, message, titre, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void MetroMessageBoxAvertissement(IWin32Window fenetreParente, string message, string titre)
        {
            MetroMessageBox.Show(fenetreParente, message, titre, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Unlike the other Metro helpers, this one takes its buttons from the caller and returns
        /// the result.
        /// </summary>
        private DialogResult MetroMessageBoxAvertissementChoix(IWin32Window fenetreParente, string message, string titre, MessageBoxButtons boutons)
        {
            return MetroMessageBox.Show(fenetreParente, message, titre, boutons, MessageBoxIcon.Exclamation);
        }

        #endregion

        #region Messages en MessageBox

        private void MessageBoxInformation(string message,  string titre)
        {
            MessageBox.Show(message,  titre, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void MessageBoxErreur(string message, string titre)
        {
            MessageBox.Show(message, titre, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void MessageBoxAvertissement(string message, string titre)
        {
            MessageBox.Show(message, titre, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private DialogResult MessageBoxAvertissementChoix(string message, string titre, MessageBoxButtons boutons)
        {
            return MessageBox.Show(message, titre, boutons, MessageBoxIcon.Exclamation);
        }

        #endregion

        private static class SingletonHolder
        {
            public static AfficheurMessage instance = new AfficheurMessage();
        }
    }
}

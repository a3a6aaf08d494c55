using System;
using System.Windows.Forms;

using Spring.Context.Support;

using sime.commun.form;
using sime.commun.helper;

namespace sime
{
    /// <summary>
    /// Point d'entrée de l'application : connexion, chargement de l'utilisateur, fenêtre principale.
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
            // Comme sous Windows, une exception non traitée d'une fenêtre est montrée dans la fenêtre
            // d'erreur standard (Ignorer / Abandonner) au lieu d'arrêter le programme (Mono l'arrête).
            Application.ThreadException += (sender, e) =>
            {
                using (ThreadExceptionDialog dialogue = new ThreadExceptionDialog(e.Exception))
                {
                    if (dialogue.ShowDialog() == DialogResult.Abort)
                        Application.Exit();
                }
            };

            // Sous Mono, un clic donne le focus à tout sélecteur de date, le séparateur tapé passe à la partie suivante, et son calendrier dessine ses jours.
            if (Type.GetType("Mono.Runtime") != null)
            {
                Application.AddMessageFilter(new FiltreSelecteursDate());
            }

            // Le contexte Spring (objets, DAO, fabriques de sessions) précède tout accès aux services.
            ContextRegistry.GetContext();

            string login;
            using (AuthentificationForm authentification = new AuthentificationForm())
            {
                if (authentification.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                login = authentification.Login;
            }

            IsRunning = true;
            Gestionnaire.SetUtilisateur(login);
            if (Gestionnaire.UtilisateurConnecte == null || Gestionnaire.UtilisateurConnecteAlimentation == null)
            {
                AfficheurMessage.Instance.AfficherMessageErreur("L'utilisateur " + login + " n'est pas déclaré dans SIME.");
                return;
            }

            SimePrincipal simePrincipal = new SimePrincipal();
            AfficheurMessage.Instance.FenetrePrincipale = simePrincipal;
            Gestionnaire.InitDonneesUtilisateur(simePrincipal);
            // Les notifications (produits périmés, traitements à valider) des sites de l'utilisateur,
            // dès que la fenêtre principale paraît ; la fenêtre ne s'ouvre que s'il y en a.
            simePrincipal.Shown += (sender, e) => new GestionnaireNotifications().lancerNotifications();
            Application.Run(simePrincipal);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

using MetroFramework.Forms;

using sime.commun.helper;

namespace sime.commun.form
{
    /// <summary>
    /// Fenêtre principale (conteneur MDI) : menu selon les rôles de l'utilisateur connecté, site de
    /// travail affiché et modifiable.
    /// </summary>
    public class SimePrincipal : MetroForm
    {
        #region Attributs

        private MenuStrip menuPrincipal;
        private ToolStripMenuItem menuFichier;
        private ToolStripMenuItem menuSiteTravail;
        private ToolStripMenuItem menuQuitter;
        private StatusStrip barreEtat;
        private ToolStripStatusLabel labelUtilisateur;
        private ToolStripStatusLabel labelSiteTravail;

        #endregion Attributs

        #region Constructeur

        public SimePrincipal()
        {
            InitializeComponent();
        }

        #endregion Constructeur

        #region Méthodes publiques

        /// <summary>
        /// Construit le menu selon les rôles de l'utilisateur connecté.
        /// </summary>
        public void AfficherMenu()
        {
            labelUtilisateur.Text = Gestionnaire.UtilisateurConnecteAlimentation.ToString();
        }

        /// <summary>
        /// Affiche le site de travail de l'utilisateur connecté.
        /// </summary>
        public void AfficherSiteTravail()
        {
            var siteTravail = Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail;
            labelSiteTravail.Text = "Site de travail : " + (siteTravail.IsMultiSites ? "tous mes sites" : siteTravail.Site.ToString());
        }

        #endregion Méthodes publiques

        #region Composants

        private void InitializeComponent()
        {
            this.menuPrincipal = new MenuStrip();
            this.menuFichier = new ToolStripMenuItem();
            this.menuSiteTravail = new ToolStripMenuItem();
            this.menuQuitter = new ToolStripMenuItem();
            this.barreEtat = new StatusStrip();
            this.labelUtilisateur = new ToolStripStatusLabel();
            this.labelSiteTravail = new ToolStripStatusLabel();
            this.menuPrincipal.SuspendLayout();
            this.barreEtat.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuPrincipal
            // 
            this.menuPrincipal.Items.AddRange(new ToolStripItem[] { this.menuFichier });
            this.menuPrincipal.Name = "menuPrincipal";
            this.menuPrincipal.Dock = DockStyle.Top;
            // 
            // menuFichier
            // 
            this.menuFichier.DropDownItems.AddRange(new ToolStripItem[] { this.menuSiteTravail, new ToolStripSeparator(), this.menuQuitter });
            this.menuFichier.Name = "menuFichier";
            this.menuFichier.Text = "Fichier";
            // 
            // menuSiteTravail
            // 
            this.menuSiteTravail.Name = "menuSiteTravail";
            this.menuSiteTravail.Text = "Site de travail...";
            // 
            // menuQuitter
            // 
            this.menuQuitter.Name = "menuQuitter";
            this.menuQuitter.Text = "Quitter";
            this.menuQuitter.Click += (sender, e) => Close();
            // 
            // barreEtat
            // 
            this.barreEtat.Items.AddRange(new ToolStripItem[] { this.labelUtilisateur, this.labelSiteTravail });
            this.barreEtat.Name = "barreEtat";
            // 
            // labelUtilisateur
            // 
            this.labelUtilisateur.Name = "labelUtilisateur";
            this.labelUtilisateur.Spring = true;
            this.labelUtilisateur.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelSiteTravail
            // 
            this.labelSiteTravail.Name = "labelSiteTravail";
            // 
            // SimePrincipal
            // 
            this.ClientSize = new Size(1200, 760);
            this.Controls.Add(this.barreEtat);
            this.Controls.Add(this.menuPrincipal);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuPrincipal;
            this.Name = "SimePrincipal";
            this.Padding = new Padding(0);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SIME";
            this.WindowState = FormWindowState.Maximized;
            this.menuPrincipal.ResumeLayout(false);
            this.menuPrincipal.PerformLayout();
            this.barreEtat.ResumeLayout(false);
            this.barreEtat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}

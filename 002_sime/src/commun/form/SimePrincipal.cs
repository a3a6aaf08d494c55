/*
 * The main MDI window builds its menus and status bar from the connected user's roles, which it
 * reads through Gestionnaire. AfficherMenu clears and refills every menu, so it can run again
 * whenever the roles may have changed. AfficherSiteTravail refreshes the status bar. Changing the
 * working site calls both again. Menu items open their windows as MDI children: Draverex modules,
 * administration tables wrapped in a new form, or site windows that first ask for a site when the
 * user works on all their sites. InitializeComponent leaves the module menus empty until
 * AfficherMenu runs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Forms;

using sime.alimentation.form.administration.business;
using sime.alimentation.form.administration.util;
using sime.alimentation.form.aliment.tvlv;
using sime.alimentation.form.analyses;
using sime.alimentation.form.distribution;
using sime.alimentation.form.distribution.regime;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.form;
using sime.commun_alimentation.form.selection;
using sime.sanitaire.form;

namespace sime.commun.form
{
    /// <summary>
    /// Fenêtre principale (conteneur MDI) : menu selon les rôles de l'utilisateur connecté, site de
    /// travail affiché et modifiable.
    /// </summary>
    public partial class SimePrincipal : MetroForm
    {
        #region Attributs

        private MenuStrip menuPrincipal;
        private ToolStripMenuItem menuFichier;
        private ToolStripMenuItem menuSiteTravail;
        private ToolStripMenuItem menuQuitter;
        private ToolStripMenuItem menuSanitaire;
        private ToolStripMenuItem menuAlimentation;
        private ToolStripMenuItem menuAdministration;
        private ToolStripMenuItem menuOutils;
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
            // Requires a connected user; it is dereferenced just below.
            Utilisateur_Alimentation utilisateur = Gestionnaire.UtilisateurConnecteAlimentation;
            labelUtilisateur.Text = utilisateur.ToString();

            AfficherMenuSanitaire();

            // True for a super user or for a food manager on at least one site.
            bool gestionnaireAlimentation = Gestionnaire.IsSuper || Gestionnaire.SitesGestionnaireAlimentation.Count > 0;
            // Le module des distributions donne aussi sa saisie aux animaliers du site de travail.
            bool distributions = gestionnaireAlimentation || Gestionnaire.IsAnimalierSiteTravail();

            // Clearing first keeps a second call, after a change of working site, from duplicating
            // the items.
            menuAlimentation.DropDownItems.Clear();
            // The items below are built even when the menu is hidden, so a later rebuild only has
            // to change visibility.
            menuAlimentation.Visible = Gestionnaire.IsAlimentationActivee() && distributions;
            AjouterModule(menuAlimentation, "Aliments", typeof(AlimentsParCategoriesSitesUtilisateurTvlv));
            AjouterModule(menuAlimentation, "Tous les aliments (multi-sites)", typeof(AlimentsParCategoriesTousSitesTvlv));
            AjouterModule(menuAlimentation, "Aliments par sites", typeof(AlimentsParSitesUtilisateurTvlv));
            AjouterModule(menuAlimentation, "Aliments de tous les sites", typeof(AlimentsParSitesTousTvlv));
            AjouterModule(menuAlimentation, "Régimes", typeof(RegimesParSitesUtilisateurTvlv));
            AjouterModule(menuAlimentation, "Distributions", typeof(AnimauxParLotsAlimentationTvlv));
            // The site is resolved only on click, so the current working site at that moment is
            // used.
            menuAlimentation.DropDownItems.Add(new ToolStripMenuItem("Régimes d'un site...", null, (sender, e) => OuvrirFenetreSite(site => new RegimesListView(site))));
            menuAlimentation.DropDownItems.Add(new ToolStripMenuItem("Matières sèches...", null, (sender, e) => OuvrirFenetreSite(site => new MatiereSecheForm(site))));
            menuAlimentation.DropDownItems.Add(new ToolStripSeparator());
            AjouterAdministration(menuAlimentation, "Familles d'aliments", () => new AdminCategoriesAliments());
            AjouterAdministration(menuAlimentation, "Matières premières", () => new AdminMatieresPremieres());
            AjouterAdministration(menuAlimentation, "Caractéristiques", () => new AdminCaracteristiques());
            AjouterAdministration(menuAlimentation, "Familles de caractéristiques", () => new AdminCategoriesCaracteristiques());
            AjouterAdministration(menuAlimentation, "Unités de mesure", () => new AdminUnitesMesures());
            AjouterAdministration(menuAlimentation, "Types de distribution", () => new AdminTypesDistribution());
            AjouterAdministration(menuAlimentation, "Types de numéros", () => new AdminTypesNumeros());
            // Here distributions is necessarily true, so the menu still shows when the module is
            // enabled; everything built above is discarded.
            if (!gestionnaireAlimentation)
            {
                // Un animalier n'a que le module des distributions.
                menuAlimentation.DropDownItems.Clear();
                AjouterModule(menuAlimentation, "Distributions", typeof(AnimauxParLotsAlimentationTvlv));
            }

            menuAdministration.DropDownItems.Clear();
            // Shown to breeding managers on any of the user's sites; the users and roles entry is
            // added for all of them.
            menuAdministration.Visible = Gestionnaire.IsResponsableElevage(utilisateur.Sites);
            AjouterModule(menuAdministration, "Utilisateurs et rôles", typeof(UtilisateursTvlv));
            // The parameter tables and window rights are reserved to the super user.
            if (Gestionnaire.IsSuper)
            {
                AjouterAdministration(menuAdministration, "Tables de paramétrage", () => new AdminTablesParametrage());
                AjouterAdministration(menuAdministration, "Droits des fenêtres", () => new AdminDroitsFenetres());
            }

            menuOutils.DropDownItems.Clear();
            // The connections dialog is modal and owned by the main window.
            menuOutils.DropDownItems.Add(new ToolStripMenuItem("Connexions...", null, (sender, e) => new ParametresForm().ShowDialog(this)));
        }

        /// <summary>
        /// Affiche le site de travail de l'utilisateur connecté.
        /// </summary>
        public void AfficherSiteTravail()
        {
            var siteTravail = Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail;
            // Multi-site work shows "tous mes sites"; otherwise the site's own text is shown, so
            // Site must not be null in that case.
            labelSiteTravail.Text = "Site de travail : " + (siteTravail.IsMultiSites ? "tous mes sites" : siteTravail.Site.ToString());
        }

        #endregion Méthodes publiques

        #region Méthodes privées

        /// <summary>
        /// Menu des modules sanitaires, chacun selon les rôles de l'utilisateur connecté (sur l'un
        /// quelconque de ses sites) qu'en vérifient les noeuds.
        /// </summary>
        private void AfficherMenuSanitaire()
        {
            // Each role implies the ones below it. A super user counts as a manager, a manager
            // counts as an animal keeper and a pharmacy manager, and hospital access goes to super
            // users or hospital users only.
            bool super = Gestionnaire.isSuper();
            bool responsable = super || Gestionnaire.isResponsableElevage();
            bool animalier = responsable || Gestionnaire.isAnimalier();
            bool pharmacie = responsable || Gestionnaire.isGestionnairePharmacie();
            bool hopital = super || Gestionnaire.isHopital();

            menuSanitaire.DropDownItems.Clear();
            // This is a partial method: if no part of the class gives it a body, the compiler
            // removes the call.
            AjouterModulesSites(menuSanitaire, responsable, animalier, pharmacie, hopital);
            AjouterModuleSanitaire(menuSanitaire, "Laboratoires", typeof(LaboTvlv), responsable);
            AjouterModuleSanitaire(menuSanitaire, "Listes paramétrables", typeof(ListesTvlv), super);
            AjouterModuleSanitaire(menuSanitaire, "Produits de l'ANSES", typeof(RefAnsesTvlv), pharmacie);
            // Because unauthorized modules add no item, an empty list means the user has no
            // sanitary role and the menu is hidden.
            menuSanitaire.Visible = menuSanitaire.DropDownItems.Count > 0;
        }

        /// <summary>
        /// Modules sanitaires dont l'arbre part des sites de l'utilisateur (SimePrincipal.Sites.cs).
        /// </summary>
        partial void AjouterModulesSites(ToolStripMenuItem menu, bool responsable, bool animalier, bool pharmacie, bool hopital);

        private void AjouterModuleSanitaire(ToolStripMenuItem menu, string texte, Type typeModule, bool autorise)
        {
            // Adding nothing, rather than a disabled item, keeps the item count in
            // AfficherMenuSanitaire meaningful.
            if (!autorise)
            {
                return;
            }
            menu.DropDownItems.Add(new ToolStripMenuItem(texte, null, (sender, e) =>
            {
                // The global:: prefix selects the draverex root namespace, not the imported
                // sime.commun_alimentation.draverex used by AjouterModule.
                global::draverex.DRAVEREXTvlv module = global::draverex.DraverexGestionnaire.GET_MODULE(typeModule);
                // The parent is set before Show so the module opens inside the main window;
                // Activate brings it to the front.
                module.MdiParent = this;
                module.Show();
                module.Activate();
            }));
        }

        /// <summary>
        /// No role check is done here; access follows from the visibility of the parent menu and
        /// from which items AfficherMenu adds.
        /// </summary>
        private void AjouterModule(ToolStripMenuItem menu, string texte, Type typeModule)
        {
            menu.DropDownItems.Add(new ToolStripMenuItem(texte, null, (sender, e) =>
            {
                DRAVEREXTvlv module = DraverexGestionnaire.GetModule(typeModule);
                module.MdiParent = this;
                module.Show();
                module.Activate();
            }));
        }

        /// <summary>
        /// Ouvre une table d'administration dans une fenêtre fille.
        /// </summary>
        private void AjouterAdministration(ToolStripMenuItem menu, string texte, Func<AdminControlObjectListView> creerTable)
        {
            menu.DropDownItems.Add(new ToolStripMenuItem(texte, null, (sender, e) =>
            {
                // Each click builds a new table in its own window.
                AdminControlObjectListView table = creerTable();
                table.Dock = DockStyle.Fill;
                MetroForm fenetre = new MetroForm { Text = texte, MdiParent = this, ClientSize = new Size(800, 500) };
                fenetre.Controls.Add(table);
                // Init runs only once the table is docked in its window.
                table.Init();
                fenetre.Show();
                // Décalée en cascade sous les fenêtres déjà ouvertes, la table reste entière
                // (boutons compris) dans la zone des fenêtres filles.
                Size zone = Controls.OfType<MdiClient>().First().ClientSize;
                fenetre.Height = Math.Min(fenetre.Height, zone.Height);
                fenetre.Top = Math.Max(0, Math.Min(fenetre.Top, zone.Height - fenetre.Height));
            }));
        }

        /// <summary>
        /// Ouvre la fenêtre d'un site : le site de travail, ou le site choisi quand l'utilisateur
        /// travaille sur tous ses sites.
        /// </summary>
        private void OuvrirFenetreSite(Func<Site_Alimentation, Form> creerFenetre)
        {
            SiteTravailUtilisateur siteTravail = Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail;
            // A multi-site user has no single site, so null forces the choice below.
            Site_Alimentation site = siteTravail.IsMultiSites ? null : siteTravail.Site;
            if (site == null)
            {
                SelectionSiteForm selection = new SelectionSiteForm(Gestionnaire.DateTravailDefaut);
                // If the selection is cancelled, no window is opened.
                if (selection.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                site = selection.SiteSelectionne;
            }
            Form fenetre = creerFenetre(site);
            fenetre.MdiParent = this;
            fenetre.Show();
        }

        private void ChangerSiteTravail()
        {
            Utilisateur_Alimentation utilisateur = Gestionnaire.UtilisateurConnecteAlimentation;
            bool isTousLesSites = utilisateur.SiteTravail.IsMultiSites;
            // For a multi-site user, a new working site with no site is passed to the selection
            // dialog; otherwise the current working site is passed.
            SiteTravailUtilisateur siteTravail = isTousLesSites ? new SiteTravailUtilisateur(null, utilisateur) : utilisateur.SiteTravail;
            // Rights depend on the working site (see IsAnimalierSiteTravail), so the menus are
            // rebuilt along with the status bar, and only after OK.
            if (new SelectionSiteTravailForm(siteTravail, isTousLesSites).Afficher(this) == DialogResult.OK)
            {
                AfficherMenu();
                AfficherSiteTravail();
            }
        }

        #endregion Méthodes privées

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
            this.menuSanitaire = new ToolStripMenuItem { Name = "menuSanitaire", Text = "Sanitaire" };
            this.menuAlimentation = new ToolStripMenuItem { Name = "menuAlimentation", Text = "Alimentation" };
            this.menuAdministration = new ToolStripMenuItem { Name = "menuAdministration", Text = "Administration" };
            this.menuOutils = new ToolStripMenuItem { Name = "menuOutils", Text = "Outils" };
            this.menuPrincipal.Items.AddRange(new ToolStripItem[] { this.menuFichier, this.menuSanitaire, this.menuAlimentation, this.menuAdministration, this.menuOutils });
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
            this.menuSiteTravail.Click += (sender, e) => ChangerSiteTravail();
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

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;
using MetroFramework.Forms;

using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.services;

namespace sime.commun_alimentation.form
{
    /// <summary>
    /// Rôle d'un utilisateur sur un site (Usr_Alimentation) : rôle, date de début, date de fin
    /// (aucune = rôle sans fin) et indicateur actif ("O"/"N").
    /// Ouverte sans modalité par AffectationsActions (rôle existant) et LiensSiteUtilisateurActions
    /// (nouveau rôle, après avoir mis le lien site-utilisateur dans DraverexController.ObjetPere).
    /// Les valeurs saisies ne sont reportées sur le rôle qu'à l'enregistrement, qui passe par UsrDAO :
    /// celui-ci refuse un rôle déjà attribué à l'utilisateur sur le site et rafraîchit les vues.
    /// </summary>
    public class UsrForm : MetroForm
    {
        #region Constantes

        /// <summary>
        /// Valeurs de la colonne actif de la table usr.
        /// </summary>
        public const string ACTIF_OUI = "O";
        public const string ACTIF_NON = "N";

        /// <summary>
        /// Date "nulle" des rôles : une date de fin à cette valeur signifie "sans fin".
        /// </summary>
        public static readonly DateTime DATE_NULLE = new DateTime(1, 1, 1);

        #endregion Constantes

        #region Attributs

        private Usr_Alimentation usr;

        /// <summary>
        /// Objet père des vues à notifier à la création (DraverexController.ObjetPere à l'ouverture
        /// d'un nouveau rôle), conservé car la fenêtre n'est pas modale et ObjetPere peut changer
        /// avant l'enregistrement.
        /// </summary>
        private DRAVEREXBusiness objetPere;

        private IContainer components = null;
        private ErrorProvider errorProvider;
        private Label labelUtilisateur;
        private Label labelUtilisateurValeur;
        private Label labelSite;
        private Label labelSiteValeur;
        private Label labelRole;
        private MetroComboBox comboBoxRole;
        private Label labelDateDebut;
        private DRAVEREXDateTimePicker dateTimePickerDateDebut;
        private MetroCheckBox checkBoxDateFin;
        private DRAVEREXDateTimePicker dateTimePickerDateFin;
        private MetroCheckBox checkBoxActif;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        #endregion Attributs

        #region Propriétés

        /// <summary>
        /// Rôle édité. Le site et l'utilisateur doivent être renseignés ; un rôle non enregistré
        /// (Id 0) est créé à l'enregistrement.
        /// </summary>
        public Usr_Alimentation Usr
        {
            get { return usr; }
            set
            {
                usr = value;
                objetPere = null;
                if (usr != null && usr.Id == 0)
                {
                    objetPere = DraverexController.ObjetPere;
                }
                AfficherUsr();
            }
        }

        #endregion Propriétés

        #region Constructeur

        public UsrForm()
        {
            InitializeComponent();
        }

        #endregion Constructeur

        #region Méthodes privées

        /// <summary>
        /// Remplit les contrôles avec les valeurs du rôle.
        /// </summary>
        private void AfficherUsr()
        {
            errorProvider.Clear();
            if (usr == null)
            {
                return;
            }

            Role_Alimentation role = usr.Role;
            Utilisateur_Alimentation utilisateur = usr.Utilisateur;
            Site_Alimentation site = usr.Site;

            labelUtilisateurValeur.Text = utilisateur == null ? "" : utilisateur.ToString();
            labelSiteValeur.Text = site == null ? "" : site.ToString();
            Text = usr.Id == 0 ? "Nouveau rôle" : "Rôle de " + labelUtilisateurValeur.Text;

            FormHelper.InitComboBox(comboBoxRole, GetRoles(role).ToArray<object>(), true, role);

            dateTimePickerDateDebut.Date = usr.DateDebut == DATE_NULLE ? DateTime.Today : usr.DateDebut;

            bool avecDateFin = usr.DateFin != DATE_NULLE;
            checkBoxDateFin.Checked = avecDateFin;
            dateTimePickerDateFin.Date = avecDateFin ? usr.DateFin : DateTime.Today;
            dateTimePickerDateFin.Enabled = avecDateFin;

            // Un nouveau rôle est actif par défaut.
            checkBoxActif.Checked = usr.Id == 0 || !ACTIF_NON.Equals(usr.Actif);
        }

        /// <summary>
        /// Rôles proposés, triés par libellé : le rôle SUPER n'est proposé qu'à un super
        /// utilisateur, ou s'il est déjà celui du rôle affiché.
        /// </summary>
        private IList<Role_Alimentation> GetRoles(Role_Alimentation roleActuel)
        {
            IList<Role_Alimentation> roles = ServicesCommun.GetRoleService().GetRoles();
            bool isSuper = Gestionnaire.UtilisateurConnecteAlimentation != null && Gestionnaire.IsSuper;
            return roles.Where(r => isSuper || !Role_Alimentation.SUPER.Equals(r.Code) || r.Equals(roleActuel)).ToList();
        }

        /// <summary>
        /// Contrôle la saisie : rôle obligatoire, fin postérieure au début, rôle pas déjà attribué à
        /// l'utilisateur sur le site (même règle que UsrDAO.save, vérifiée ici pour savoir si
        /// l'enregistrement aura lieu).
        /// </summary>
        private bool IsSaisieOK()
        {
            errorProvider.Clear();
            IDictionary<Control, string> erreurs = new Dictionary<Control, string>();

            Role_Alimentation role = comboBoxRole.GetSelectedItem() as Role_Alimentation;
            if (role == null)
            {
                erreurs[comboBoxRole] = "Le rôle est obligatoire.";
            }
            else
            {
                Utilisateur_Alimentation utilisateur = usr.Utilisateur;
                Site_Alimentation site = usr.Site;
                if (utilisateur != null && site != null)
                {
                    List<Usr_Alimentation> roles = new UsrDAO().getUsrByUtilisateurEtSite(utilisateur, site) ?? new List<Usr_Alimentation>();
                    if (roles.Any(u => role.Equals(u.Role) && !u.Equals(usr)))
                    {
                        erreurs[comboBoxRole] = "Le rôle " + role.Libelle + " est déjà attribué à " + utilisateur.ToString() + " sur ce site.";
                    }
                }
            }

            if (checkBoxDateFin.Checked && dateTimePickerDateFin.Date < dateTimePickerDateDebut.Date)
            {
                erreurs[dateTimePickerDateFin] = "La date de fin doit être postérieure à la date de début.";
            }

            if (erreurs.Count > 0)
            {
                FormHelper.AfficherErreurs(this, errorProvider, erreurs);
            }
            return erreurs.Count == 0;
        }

        /// <summary>
        /// Reporte la saisie sur le rôle et l'enregistre par UsrDAO (qui notifie les vues) ; en cas
        /// d'échec, un rôle existant reprend ses anciennes valeurs.
        /// </summary>
        private bool Enregistrer()
        {
            if (usr == null || !IsSaisieOK())
            {
                return false;
            }

            bool isNouveau = usr.Id == 0;
            Role_Alimentation ancienRole = usr.Role;
            DateTime ancienneDateDebut = usr.DateDebut;
            DateTime ancienneDateFin = usr.DateFin;
            string ancienActif = usr.Actif;

            FormHelper.CurseurAttente();
            try
            {
                usr.Role = (Role_Alimentation)comboBoxRole.GetSelectedItem();
                usr.DateDebut = dateTimePickerDateDebut.Date;
                usr.DateFin = checkBoxDateFin.Checked ? dateTimePickerDateFin.Date : DATE_NULLE;
                usr.Actif = checkBoxActif.Checked ? ACTIF_OUI : ACTIF_NON;

                if (isNouveau)
                {
                    // Les vues du lien site-utilisateur reçoivent le nouveau rôle.
                    DraverexController.ObjetPere = objetPere ?? new LienSiteUtilisateur(usr.Site, usr.Utilisateur);
                }

                new UsrDAO().save(usr);
            }
            catch (Exception ex)
            {
                if (!isNouveau)
                {
                    usr.Role = ancienRole;
                    usr.DateDebut = ancienneDateDebut;
                    usr.DateFin = ancienneDateFin;
                    usr.Actif = ancienActif;
                }
                FormHelper.CurseurDefaut();
                AfficheurMessage.Instance.AfficherMessageErreur("L'enregistrement du rôle a échoué :" + Environment.NewLine + ex.Message, this);
                return false;
            }
            FormHelper.CurseurDefaut();

            // UsrDAO.save ne dit pas s'il a refusé : un nouveau rôle refusé reste sans identifiant.
            return !isNouveau || usr.Id != 0;
        }

        #endregion Méthodes privées

        #region Evènements

        private void boutonEnregistrer_Click(object sender, EventArgs e)
        {
            if (Enregistrer())
            {
                // Le résultat n'est posé qu'après un enregistrement réussi (sous Mono, un bouton
                // portant un DialogResult ferme aussitôt une fenêtre modale).
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void boutonAnnuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// L'appelant désactive tous les contrôles pour une simple consultation : "Annuler", qui ne
        /// fait que fermer, reste utilisable (la fenêtre entière est aussi désactivée le temps d'une
        /// boîte de message modale, ce qui ne compte pas).
        /// </summary>
        private void boutonAnnuler_EnabledChanged(object sender, EventArgs e)
        {
            if (!boutonAnnuler.Enabled && Enabled)
            {
                boutonAnnuler.Enabled = true;
            }
        }

        private void checkBoxDateFin_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePickerDateFin.Enabled = checkBoxDateFin.Checked && checkBoxDateFin.Enabled;
        }

        #endregion Evènements

        #region Composants

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.errorProvider = new ErrorProvider(this.components);
            this.labelUtilisateur = new Label();
            this.labelUtilisateurValeur = new Label();
            this.labelSite = new Label();
            this.labelSiteValeur = new Label();
            this.labelRole = new Label();
            this.comboBoxRole = new MetroComboBox();
            this.labelDateDebut = new Label();
            this.dateTimePickerDateDebut = new DRAVEREXDateTimePicker();
            this.checkBoxDateFin = new MetroCheckBox();
            this.dateTimePickerDateFin = new DRAVEREXDateTimePicker();
            this.checkBoxActif = new MetroCheckBox();
            this.boutonEnregistrer = new MetroButton();
            this.boutonAnnuler = new MetroButton();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // labelUtilisateur
            // 
            this.labelUtilisateur.AutoSize = true;
            this.labelUtilisateur.Location = new Point(23, 73);
            this.labelUtilisateur.Name = "labelUtilisateur";
            this.labelUtilisateur.Text = "Utilisateur";
            // 
            // labelUtilisateurValeur
            // 
            this.labelUtilisateurValeur.AutoSize = true;
            this.labelUtilisateurValeur.Font = new Font(this.Font, FontStyle.Bold);
            this.labelUtilisateurValeur.Location = new Point(140, 73);
            this.labelUtilisateurValeur.Name = "labelUtilisateurValeur";
            // 
            // labelSite
            // 
            this.labelSite.AutoSize = true;
            this.labelSite.Location = new Point(23, 103);
            this.labelSite.Name = "labelSite";
            this.labelSite.Text = "Site";
            // 
            // labelSiteValeur
            // 
            this.labelSiteValeur.AutoSize = true;
            this.labelSiteValeur.Font = new Font(this.Font, FontStyle.Bold);
            this.labelSiteValeur.Location = new Point(140, 103);
            this.labelSiteValeur.Name = "labelSiteValeur";
            // 
            // labelRole
            // 
            this.labelRole.AutoSize = true;
            this.labelRole.Location = new Point(23, 138);
            this.labelRole.Name = "labelRole";
            this.labelRole.Text = "Rôle";
            // 
            // comboBoxRole
            // 
            this.comboBoxRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRole.Location = new Point(140, 135);
            this.comboBoxRole.Name = "comboBoxRole";
            this.comboBoxRole.Size = new Size(260, 23);
            this.comboBoxRole.TabIndex = 0;
            this.comboBoxRole.UseSelectable = true;
            // 
            // labelDateDebut
            // 
            this.labelDateDebut.AutoSize = true;
            this.labelDateDebut.Location = new Point(23, 173);
            this.labelDateDebut.Name = "labelDateDebut";
            this.labelDateDebut.Text = "Date de début";
            // 
            // dateTimePickerDateDebut
            // 
            this.dateTimePickerDateDebut.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDateDebut.Location = new Point(140, 170);
            this.dateTimePickerDateDebut.Name = "dateTimePickerDateDebut";
            this.dateTimePickerDateDebut.Size = new Size(130, 23);
            this.dateTimePickerDateDebut.TabIndex = 1;
            // 
            // checkBoxDateFin
            // 
            this.checkBoxDateFin.AutoSize = true;
            this.checkBoxDateFin.Location = new Point(23, 207);
            this.checkBoxDateFin.Name = "checkBoxDateFin";
            this.checkBoxDateFin.TabIndex = 2;
            this.checkBoxDateFin.Text = "Date de fin";
            this.checkBoxDateFin.UseSelectable = true;
            this.checkBoxDateFin.CheckedChanged += new EventHandler(this.checkBoxDateFin_CheckedChanged);
            // 
            // dateTimePickerDateFin
            // 
            this.dateTimePickerDateFin.Enabled = false;
            this.dateTimePickerDateFin.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDateFin.Location = new Point(140, 205);
            this.dateTimePickerDateFin.Name = "dateTimePickerDateFin";
            this.dateTimePickerDateFin.Size = new Size(130, 23);
            this.dateTimePickerDateFin.TabIndex = 3;
            // 
            // checkBoxActif
            // 
            this.checkBoxActif.AutoSize = true;
            this.checkBoxActif.Checked = true;
            this.checkBoxActif.Location = new Point(140, 242);
            this.checkBoxActif.Name = "checkBoxActif";
            this.checkBoxActif.TabIndex = 4;
            this.checkBoxActif.Text = "Actif";
            this.checkBoxActif.UseSelectable = true;
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.Location = new Point(200, 285);
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new Size(95, 25);
            this.boutonEnregistrer.TabIndex = 5;
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += new EventHandler(this.boutonEnregistrer_Click);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Location = new Point(305, 285);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new Size(95, 25);
            this.boutonAnnuler.TabIndex = 6;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += new EventHandler(this.boutonAnnuler_Click);
            this.boutonAnnuler.EnabledChanged += new EventHandler(this.boutonAnnuler_EnabledChanged);
            // 
            // UsrForm
            // 
            this.ClientSize = new Size(430, 330);
            this.Controls.Add(this.labelUtilisateur);
            this.Controls.Add(this.labelUtilisateurValeur);
            this.Controls.Add(this.labelSite);
            this.Controls.Add(this.labelSiteValeur);
            this.Controls.Add(this.labelRole);
            this.Controls.Add(this.comboBoxRole);
            this.Controls.Add(this.labelDateDebut);
            this.Controls.Add(this.dateTimePickerDateDebut);
            this.Controls.Add(this.checkBoxDateFin);
            this.Controls.Add(this.dateTimePickerDateFin);
            this.Controls.Add(this.checkBoxActif);
            this.Controls.Add(this.boutonEnregistrer);
            this.Controls.Add(this.boutonAnnuler);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UsrForm";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Rôle";
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}

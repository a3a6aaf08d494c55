/*
 * Edits one user's identity and that user's roles on one site, and keeps every change in memory
 * until the save button is pressed. The caller sets Utilisateur and SitePere, then
 * initialiseComposants fills the fields and builds lignesRoles from UsrDAO. Role edits only change
 * LigneRole objects, and removed stored roles are queued in rolesRetires. Enregistrer validates,
 * saves the user, deletes the queued roles, rewrites the changed ones and creates the new ones,
 * and RafraichirVues then updates the tree and lists through DraverexController. A save that is
 * only partly done reloads the form from stored state instead of closing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BrightIdeasSoftware;
using MetroFramework.Controls;
using MetroFramework.Forms;

using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.services;
using sime.commun_alimentation.treeNode;

namespace sime.commun_alimentation.form
{
    /// <summary>
    /// Utilisateur d'un site (Utilisateur_Alimentation) : son identité (onglet "Utilisateur") et ses
    /// rôles sur le site SitePere (onglet tabPage2, "Rôles sur le site").
    /// Ouverte sans modalité par LiensSiteUtilisateurActions.OuvrirUtilisateur, qui pose Utilisateur
    /// et SitePere, appelle initialiseComposants puis désactive tabPage2 (l'utilisateur connecté
    /// regarde sa propre fiche) ou toute la fenêtre (ni responsable d'élevage ni lui-même) ; un
    /// utilisateur sans identifiant (Id 0) est un nouvel utilisateur ("Nouvel utilisateur" d'un site).
    /// Rien n'est écrit avant "Enregistrer" : l'utilisateur par UtilisateurDAO, puis les rôles
    /// retirés, modifiés et ajoutés par UsrDAO (et ses contrôles) ; le module des utilisateurs est
    /// ensuite rafraîchi par DraverexController.
    /// </summary>
    public class UtilisateurForm : MetroForm
    {
        #region Ligne de rôle

        /// <summary>
        /// Rôle de la liste de l'onglet des rôles : un rôle enregistré (Usr renseigné) ou à créer.
        /// Les valeurs ne sont reportées sur le rôle enregistré qu'à l'enregistrement de la fenêtre.
        /// </summary>
        private class LigneRole
        {
            /// <summary>
            /// Stored role this line was read from; it stays null for a line added in the form,
            /// which is what IsNouvelle tests.
            /// </summary>
            public Usr_Alimentation Usr;
            public Role_Alimentation Role;
            public DateTime DateDebut;
            /// <summary>
            /// UsrForm.DATE_NULLE here means no end date; AfficherSaisieRole and ReporterSaisieRole
            /// map it to and from an unchecked end-date box.
            /// </summary>
            public DateTime DateFin;
            /// <summary>
            /// Read as true for any stored Actif value other than UsrForm.ACTIF_NON, and written
            /// back as ACTIF_OUI or ACTIF_NON at save.
            /// </summary>
            public bool Actif;
            /// <summary>
            /// Set by ReporterSaisieRole; only stored lines carrying this flag are rewritten at
            /// save, so untouched roles are not saved again.
            /// </summary>
            public bool Modifiee;

            public bool IsNouvelle
            {
                get { return Usr == null; }
            }
        }

        #endregion Ligne de rôle

        #region Attributs

        private Utilisateur_Alimentation utilisateur;
        private Site_Alimentation sitePere;
        /// <summary>
        /// Cleared whenever Utilisateur or SitePere is assigned, so OnLoad fills the form again
        /// only if they changed after the last initialiseComposants.
        /// </summary>
        private bool composantsInitialises;

        /// <summary>
        /// Rôles affichés dans l'onglet des rôles.
        /// </summary>
        private List<LigneRole> lignesRoles = new List<LigneRole>();

        /// <summary>
        /// Rôles enregistrés retirés de la liste, supprimés à l'enregistrement.
        /// </summary>
        private List<Usr_Alimentation> rolesRetires = new List<Usr_Alimentation>();

        private IContainer components = null;
        private ErrorProvider errorProvider;
        private MetroTabControl tabControl;
        private TabPage tabPage1;
        /// <summary>
        /// Onglet des rôles de l'utilisateur sur le site ; ses contrôles sont désactivés par
        /// l'appelant quand l'utilisateur connecté consulte sa propre fiche.
        /// </summary>
        public TabPage tabPage2;
        private Label labelNom;
        private MetroTextBox textBoxNom;
        private Label labelPrenom;
        private MetroTextBox textBoxPrenom;
        private Label labelMel;
        private MetroTextBox textBoxMel;
        private Label labelLdap;
        private MetroTextBox textBoxLdap;
        private Label labelCodeTds;
        private MetroTextBox textBoxCodeTds;
        private Label labelSite;
        private DRAVEREXObjectListView olvRoles;
        private OLVColumn colonneRole;
        private OLVColumn colonneDateDebut;
        private OLVColumn colonneDateFin;
        private OLVColumn colonneActif;
        private Label labelRole;
        private MetroComboBox comboBoxRole;
        private Label labelDateDebut;
        private DRAVEREXDateTimePicker dateTimePickerDateDebut;
        private MetroCheckBox checkBoxDateFin;
        private DRAVEREXDateTimePicker dateTimePickerDateFin;
        private MetroCheckBox checkBoxActif;
        private MetroButton boutonAjouterRole;
        private MetroButton boutonModifierRole;
        private MetroButton boutonRetirerRole;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        #endregion Attributs

        #region Propriétés

        /// <summary>
        /// Utilisateur édité ; un utilisateur sans identifiant est créé à l'enregistrement.
        /// </summary>
        public Utilisateur_Alimentation Utilisateur
        {
            get { return utilisateur; }
            set
            {
                utilisateur = value;
                composantsInitialises = false;
            }
        }

        /// <summary>
        /// Site dont on édite les rôles de l'utilisateur.
        /// </summary>
        public Site_Alimentation SitePere
        {
            get { return sitePere; }
            set
            {
                sitePere = value;
                composantsInitialises = false;
            }
        }

        private bool IsNouvelUtilisateur
        {
            // A null user also counts as new, so validation and loading behave consistently even
            // before initialiseComposants has created an empty user.
            get { return utilisateur == null || utilisateur.Id == 0; }
        }

        #endregion Propriétés

        #region Constructeur

        public UtilisateurForm()
        {
            InitializeComponent();
        }

        #endregion Constructeur

        #region Méthodes publiques

        /// <summary>
        /// Remplit la fenêtre avec l'utilisateur et ses rôles sur SitePere (à appeler après avoir posé
        /// Utilisateur et SitePere ; fait au chargement sinon).
        /// </summary>
        public void initialiseComposants()
        {
            errorProvider.Clear();
            if (utilisateur == null)
            {
                // From here on utilisateur is never null, so the rest of the form reads its fields
                // without further checks.
                utilisateur = new Utilisateur_Alimentation();
            }
            if (utilisateur.SitePourIcon == null)
            {
                utilisateur.SitePourIcon = sitePere;
            }

            // The title uses the stored Id: an Id of 0 gives "Nouvel utilisateur", otherwise the
            // user's ToString text.
            Text = IsNouvelUtilisateur ? "Nouvel utilisateur" : "Utilisateur " + utilisateur.ToString();
            textBoxNom.Text = utilisateur.Nom ?? "";
            textBoxPrenom.Text = utilisateur.Prenom ?? "";
            textBoxMel.Text = utilisateur.Mel ?? "";
            textBoxLdap.Text = utilisateur.Ldap ?? "";
            textBoxCodeTds.Text = utilisateur.CodeTds.ToString();

            labelSite.Text = "Site : " + (sitePere == null ? "" : sitePere.ToString());
            FormHelper.InitComboBox(comboBoxRole, GetRoles().ToArray<object>(), true);
            ChargerRoles();
            // Reset after ChargerRoles so the input fields always start blank, whatever the list
            // selection was.
            ViderSaisieRole();

            composantsInitialises = true;
        }

        #endregion Méthodes publiques

        #region Méthodes privées : rôles

        /// <summary>
        /// Rôles proposés, triés par libellé ; SUPER n'est proposé qu'à un super utilisateur.
        /// </summary>
        private IList<Role_Alimentation> GetRoles()
        {
            IList<Role_Alimentation> roles = ServicesCommun.GetRoleService().GetRoles();
            // The connected-user check comes first, so IsSuper is read only when someone is
            // connected; with nobody connected SUPER is filtered out.
            bool isSuper = Gestionnaire.UtilisateurConnecteAlimentation != null && Gestionnaire.IsSuper;
            // Example: for a non-super user a list of ADMIN, SUPER and LECTEUR becomes ADMIN and
            // LECTEUR; a super user keeps all three.
            return roles.Where(r => isSuper || !Role_Alimentation.SUPER.Equals(r.Code)).ToList();
        }

        /// <summary>
        /// Charge les rôles enregistrés de l'utilisateur sur le site.
        /// </summary>
        private void ChargerRoles()
        {
            // Both lists are recreated rather than cleared, which drops every pending addition,
            // edit and removal; a reload after a failed save therefore shows only stored roles.
            lignesRoles = new List<LigneRole>();
            rolesRetires = new List<Usr_Alimentation>();
            if (!IsNouvelUtilisateur && sitePere != null)
            {
                // For a new user or a missing site no query is made and the list stays empty.
                List<Usr_Alimentation> usrs = new UsrDAO().getUsrByUtilisateurEtSite(utilisateur, sitePere) ?? new List<Usr_Alimentation>();
                foreach (Usr_Alimentation usr in usrs)
                {
                    lignesRoles.Add(new LigneRole
                    {
                        Usr = usr,
                        Role = usr.Role,
                        DateDebut = usr.DateDebut,
                        DateFin = usr.DateFin,
                        Actif = !UsrForm.ACTIF_NON.Equals(usr.Actif)
                    });
                }
            }
            AfficherRoles();
        }

        private void AfficherRoles()
        {
            // Sorted by role label, with lines that have no role first since they sort as an empty
            // string; the selection is reset because the line it pointed at may have moved.
            olvRoles.SetObjects(lignesRoles.OrderBy(l => l.Role == null ? "" : l.Role.Libelle).ToList());
            olvRoles.SelectedObject = null;
            GererBoutonsRoles();
        }

        private LigneRole LigneSelectionnee
        {
            get { return olvRoles.SelectedObject as LigneRole; }
        }

        private void GererBoutonsRoles()
        {
            bool selection = LigneSelectionnee != null;
            // Tied to comboBoxRole.Enabled because read-only viewing disables the inputs but keeps
            // olvRoles enabled; a selected line then still shows its values but cannot be modified
            // or removed.
            boutonModifierRole.Enabled = selection && comboBoxRole.Enabled;
            boutonRetirerRole.Enabled = selection && comboBoxRole.Enabled;
        }

        /// <summary>
        /// Remet la saisie d'un rôle à ses valeurs par défaut : aucun rôle, début aujourd'hui, sans
        /// fin, actif.
        /// </summary>
        private void ViderSaisieRole()
        {
            comboBoxRole.SelectedIndex = -1;
            dateTimePickerDateDebut.Date = DateTime.Today;
            checkBoxDateFin.Checked = false;
            dateTimePickerDateFin.Date = DateTime.Today;
            checkBoxActif.Checked = true;
            GererDateFin();
        }

        private void AfficherSaisieRole(LigneRole ligne)
        {
            comboBoxRole.SelectedItem = ligne.Role;
            // A DATE_NULLE start shows as today. Example: a role with no end date unchecks the box
            // and shows today in the end picker, which GererDateFin then disables.
            dateTimePickerDateDebut.Date = ligne.DateDebut == UsrForm.DATE_NULLE ? DateTime.Today : ligne.DateDebut;
            checkBoxDateFin.Checked = ligne.DateFin != UsrForm.DATE_NULLE;
            dateTimePickerDateFin.Date = ligne.DateFin != UsrForm.DATE_NULLE ? ligne.DateFin : DateTime.Today;
            checkBoxActif.Checked = ligne.Actif;
            GererDateFin();
        }

        private void GererDateFin()
        {
            // The picker also stays disabled when the checkbox itself was disabled for read-only
            // viewing, even if it is checked.
            dateTimePickerDateFin.Enabled = checkBoxDateFin.Checked && checkBoxDateFin.Enabled;
        }

        /// <summary>
        /// Contrôle la saisie d'un rôle avant de l'ajouter à la liste ou d'y modifier la ligne
        /// donnée : rôle choisi, pas déjà dans la liste, fin postérieure au début.
        /// </summary>
        private bool IsSaisieRoleOK(LigneRole ligneModifiee)
        {
            // Clears marks from an earlier attempt so only the errors of this entry are shown.
            errorProvider.Clear();
            IDictionary<Control, string> erreurs = new Dictionary<Control, string>();
            Role_Alimentation role = comboBoxRole.GetSelectedItem() as Role_Alimentation;
            if (role == null)
            {
                erreurs[comboBoxRole] = "Choisissez un rôle.";
            }
            else if (lignesRoles.Any(l => l != ligneModifiee && role.Equals(l.Role)))
            {
                // The line being edited is excluded: changing role A's dates while keeping role A
                // passes, whereas adding A again (ligneModifiee null) compares against every line
                // and is refused.
                erreurs[comboBoxRole] = "Le rôle " + role.Libelle + " est déjà attribué à l'utilisateur sur ce site.";
            }
            // Only checked when an end date is ticked; equal start and end dates pass, since only
            // an end before the start is refused.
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

        private void ReporterSaisieRole(LigneRole ligne)
        {
            // Cast directly because IsSaisieRoleOK has already refused an empty selection; call
            // this only after that check succeeds.
            ligne.Role = (Role_Alimentation)comboBoxRole.GetSelectedItem();
            ligne.DateDebut = dateTimePickerDateDebut.Date;
            ligne.DateFin = checkBoxDateFin.Checked ? dateTimePickerDateFin.Date : UsrForm.DATE_NULLE;
            ligne.Actif = checkBoxActif.Checked;
            // Also set on new lines, but Enregistrer selects new lines by IsNouvelle first, so the
            // flag only decides anything for stored ones.
            ligne.Modifiee = true;
        }

        #endregion Méthodes privées : rôles

        #region Méthodes privées : enregistrement

        /// <summary>
        /// Contrôle l'identité : nom et identifiant LDAP obligatoires, identifiant LDAP unique, mél
        /// et code TDS valides.
        /// </summary>
        private bool IsSaisieUtilisateurOK()
        {
            errorProvider.Clear();
            IDictionary<Control, string> erreurs = new Dictionary<Control, string>();
            string ldap = textBoxLdap.Text.Trim();
            string mel = textBoxMel.Text.Trim();
            int codeTds;

            if (textBoxNom.Text.Trim().Length == 0)
            {
                erreurs[textBoxNom] = "Le nom est obligatoire.";
            }
            // A non-empty address must contain "@" and no space; an empty address is accepted and
            // saved as null by VideANull.
            if (mel.Length > 0 && (!mel.Contains("@") || mel.Contains(" ")))
            {
                erreurs[textBoxMel] = "L'adresse mél n'est pas valide.";
            }
            if (ldap.Length == 0)
            {
                erreurs[textBoxLdap] = "L'identifiant LDAP est obligatoire.";
            }
            else if (!IsNouvelUtilisateur)
            {
                // Runs only for a stored user and ignores a match on its own Id; a new user's LDAP
                // identifier is matched in Enregistrer instead, where an existing person may be
                // offered the roles.
                Utilisateur_Alimentation autre = new UtilisateurDAO().getUtilisateurByLdap(ldap);
                if (autre != null && autre.Id != utilisateur.Id)
                {
                    erreurs[textBoxLdap] = "L'identifiant LDAP " + ldap + " est déjà celui de " + autre.ToString() + ".";
                }
            }
            if (!Utilitaire.TryGetInt(textBoxCodeTds.Text.Trim(), out codeTds, true))
            {
                erreurs[textBoxCodeTds] = "Le code TDS doit être un nombre entier.";
            }
            // Only a new user must have a role; a stored user may be left with none, which
            // Enregistrer asks the user to confirm.
            if (IsNouvelUtilisateur && lignesRoles.Count == 0)
            {
                erreurs[olvRoles] = "Un nouvel utilisateur doit avoir au moins un rôle sur le site.";
            }

            if (erreurs.Count > 0)
            {
                // L'onglet du premier contrôle en erreur est affiché.
                Control premier = erreurs.Keys.First();
                // olvRoles is the only checked control on tabPage2, so the roles tab is shown when
                // it comes first among the errors, and the identity tab otherwise.
                tabControl.SelectedTab = tabPage2.Contains(premier) ? tabPage2 : tabPage1;
                FormHelper.AfficherErreurs(this, errorProvider, erreurs);
            }
            return erreurs.Count == 0;
        }

        /// <summary>
        /// Enregistre l'utilisateur puis ses rôles sur le site ; retourne vrai si tout a été
        /// enregistré. Un rôle que UsrDAO refuse de supprimer ou d'enregistrer (il l'a signalé) laisse
        /// la fenêtre ouverte, rechargée de l'état enregistré.
        /// </summary>
        private bool Enregistrer()
        {
            // Nothing has been written when validation fails.
            if (!IsSaisieUtilisateurOK())
            {
                return false;
            }

            // Captured before saving, since IsNouvelUtilisateur depends on utilisateur and its Id,
            // which the save and the later reassignment of utilisateur can change.
            bool isNouveau = IsNouvelUtilisateur;
            Utilisateur_Alimentation aEnregistrer = utilisateur;
            string ldap = textBoxLdap.Text.Trim();

            // Un nouvel utilisateur dont l'identifiant LDAP existe déjà est une personne connue
            // (d'un autre site) : on lui donne les rôles saisis, sans changer sa fiche.
            bool isUtilisateurExistant = false;
            if (isNouveau)
            {
                Utilisateur_Alimentation existant = new UtilisateurDAO().getUtilisateurByLdap(ldap);
                if (existant != null)
                {
                    // A person who already holds roles on this site cannot be declared again; a
                    // person with roles only on other sites is offered the entered roles.
                    List<Usr_Alimentation> rolesExistants = new UsrDAO().getUsrByUtilisateurEtSite(existant, sitePere) ?? new List<Usr_Alimentation>();
                    if (rolesExistants.Count > 0)
                    {
                        AfficheurMessage.Instance.AfficherMessageErreur("L'utilisateur " + existant.ToString() + " (identifiant LDAP " + ldap + ") est déjà déclaré sur ce site.", this);
                        return false;
                    }
                    DialogResult reponse = MessageBox.Show(this, "L'utilisateur " + existant.ToString() + " existe déjà avec l'identifiant LDAP " + ldap + "." + Environment.NewLine
                        + "Lui attribuer les rôles saisis sur ce site (sa fiche n'est pas modifiée) ?",
                        "Utilisateur existant", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (reponse != DialogResult.Yes)
                    {
                        return false;
                    }
                    // From here the roles go to the existing person, and the typed identity fields
                    // are never saved.
                    aEnregistrer = existant;
                    isUtilisateurExistant = true;
                }
            }
            else if (lignesRoles.Count == 0 && rolesRetires.Count > 0)
            {
                // Asked only when the last stored roles were removed in this session; a user whose
                // list was already empty is saved without a prompt.
                DialogResult reponse = MessageBox.Show(this, "L'utilisateur n'aura plus aucun rôle sur ce site et n'y apparaîtra plus. Continuer ?",
                    "Rôles de l'utilisateur", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (reponse != DialogResult.Yes)
                {
                    return false;
                }
            }

            // Snapshot of the in-memory user, so the catch block can restore it if a save throws.
            string ancienNom = utilisateur.Nom, ancienPrenom = utilisateur.Prenom, ancienMel = utilisateur.Mel, ancienLdap = utilisateur.Ldap;
            int ancienCodeTds = utilisateur.CodeTds;
            bool toutEnregistre = true;
            // Computed before any save from the pending lists and flags; RafraichirVues uses it to
            // decide whether a node that is not on display must reread its roles.
            bool rolesModifies = rolesRetires.Count > 0 || lignesRoles.Any(l => l.IsNouvelle || l.Modifiee);

            // The wait cursor is reset on both exits: in the catch before the message box, and
            // after the views are refreshed on success.
            FormHelper.CurseurAttente();
            try
            {
                // Les vues sont notifiées une fois, à la fin (pas pendant les enregistrements).
                DraverexController.ObjetPere = null;

                if (!isUtilisateurExistant)
                {
                    int codeTds;
                    // The parse result is not tested again because IsSaisieUtilisateurOK has
                    // already accepted the same text.
                    Utilitaire.TryGetInt(textBoxCodeTds.Text.Trim(), out codeTds, true);
                    utilisateur.Nom = textBoxNom.Text.Trim();
                    utilisateur.Prenom = VideANull(textBoxPrenom.Text);
                    utilisateur.Mel = VideANull(textBoxMel.Text);
                    utilisateur.Ldap = ldap;
                    utilisateur.CodeTds = codeTds;
                    // The user is saved before any role, so new Usr rows reference a stored user.
                    new UtilisateurDAO().save(utilisateur);
                }
                // Set on whichever user receives the roles, including an existing person found by
                // LDAP identifier.
                aEnregistrer.SitePourIcon = sitePere;

                UsrDAO usrDAO = new UsrDAO();

                // Rôles retirés (UsrDAO refuse ceux dont dépendent une pharmacie ou des évènements).
                foreach (Usr_Alimentation usr in rolesRetires)
                {
                    // Le contrôle des évènements sanitaires passe par l'utilisateur commun, qui
                    // demande le site de l'icône.
                    Utilisateur_Alimentation utilisateurRole = usr.Utilisateur;
                    if (utilisateurRole != null && utilisateurRole.SitePourIcon == null)
                    {
                        utilisateurRole.SitePourIcon = sitePere;
                    }
                    // Deletions run before additions, so a role removed and added again in the
                    // same session has its old row deleted before the new row is saved.
                    usrDAO.delete(usr);
                }
                if (rolesRetires.Count > 0)
                {
                    // Success is judged by reading the roles back: any removed role still found
                    // marks the save as incomplete, and the form then stays open.
                    List<Usr_Alimentation> restants = usrDAO.getUsrByUtilisateurEtSite(aEnregistrer, sitePere) ?? new List<Usr_Alimentation>();
                    if (rolesRetires.Any(r => restants.Contains(r)))
                    {
                        toutEnregistre = false;
                    }
                }

                // Rôles modifiés.
                foreach (LigneRole ligne in lignesRoles.Where(l => !l.IsNouvelle && l.Modifiee))
                {
                    ligne.Usr.Role = ligne.Role;
                    ligne.Usr.DateDebut = ligne.DateDebut;
                    ligne.Usr.DateFin = ligne.DateFin;
                    ligne.Usr.Actif = ligne.Actif ? UsrForm.ACTIF_OUI : UsrForm.ACTIF_NON;
                    usrDAO.save(ligne.Usr);
                }

                // Rôles ajoutés.
                foreach (LigneRole ligne in lignesRoles.Where(l => l.IsNouvelle))
                {
                    // Each new line becomes a row for this site and aEnregistrer, which is the
                    // existing person when one was adopted by LDAP identifier.
                    Usr_Alimentation usr = new Usr_Alimentation
                    {
                        Site = sitePere,
                        Utilisateur = aEnregistrer,
                        Role = ligne.Role,
                        DateDebut = ligne.DateDebut,
                        DateFin = ligne.DateFin,
                        Actif = ligne.Actif ? UsrForm.ACTIF_OUI : UsrForm.ACTIF_NON
                    };
                    usrDAO.save(usr);
                    // An Id still 0 after save is taken as a role that UsrDAO did not create.
                    if (usr.Id == 0)
                    {
                        toutEnregistre = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only a stored user's in-memory fields are put back; a new user keeps the typed
                // values.
                if (!isNouveau)
                {
                    utilisateur.Nom = ancienNom;
                    utilisateur.Prenom = ancienPrenom;
                    utilisateur.Mel = ancienMel;
                    utilisateur.Ldap = ancienLdap;
                    utilisateur.CodeTds = ancienCodeTds;
                }
                FormHelper.CurseurDefaut();
                AfficheurMessage.Instance.AfficherMessageErreur("L'enregistrement de l'utilisateur a échoué :" + Environment.NewLine + ex.Message, this);
                // Views are refreshed and roles reloaded only when something may already be
                // stored: always for a stored user, and for a new one once it has an Id.
                // rolesModifies is forced to true because what was written is unknown, and
                // reloading discards the pending edits.
                if (!isNouveau || aEnregistrer.Id != 0)
                {
                    RafraichirVues(aEnregistrer, isNouveau, true);
                    // The form switches to the person who received the roles, so the reload shows
                    // that person's roles.
                    utilisateur = aEnregistrer;
                    ChargerRoles();
                }
                return false;
            }

            RafraichirVues(aEnregistrer, isNouveau, rolesModifies);
            // After an adoption by LDAP identifier the form holds the existing person, so a reload
            // below shows that person's stored fields and roles.
            utilisateur = aEnregistrer;
            FormHelper.CurseurDefaut();

            if (!toutEnregistre)
            {
                // La fenêtre reste ouverte et montre ce qui est enregistré.
                initialiseComposants();
            }
            // False keeps the form open; boutonEnregistrer_Click closes it only on true.
            return toutEnregistre;
        }

        /// <summary>
        /// Notifie le module des utilisateurs : un utilisateur arrivé sur le site est ajouté sous le
        /// site (ObjetPere = site) ; un utilisateur qui n'y a plus de rôle en est retiré ; sinon le
        /// nœud de l'utilisateur prend son nouveau libellé et la liste affichée est rechargée si elle
        /// montre l'utilisateur (liste des utilisateurs du site ou de ses rôles).
        /// </summary>
        private void RafraichirVues(Utilisateur_Alimentation utilisateurEnregistre, bool isNouveau, bool rolesModifies)
        {
            // There is nothing to place in the tree for a missing site or a user with no Id.
            if (sitePere == null || utilisateurEnregistre == null || utilisateurEnregistre.Id == 0)
            {
                return;
            }
            LienSiteUtilisateur lien = new LienSiteUtilisateur(sitePere, utilisateurEnregistre);
            // Roles are reread after the save, so the branch follows what is stored rather than
            // what was typed: a new user whose roles were all refused gets no node, and a stored
            // user left without roles loses its node.
            List<Usr_Alimentation> roles = new UsrDAO().getUsrByUtilisateurEtSite(utilisateurEnregistre, sitePere) ?? new List<Usr_Alimentation>();

            try
            {
                if (isNouveau)
                {
                    if (roles.Count > 0)
                    {
                        // ObjetPere is set only around the calls that need it and cleared in
                        // finally, leaving it null as Enregistrer set it before saving.
                        DraverexController.ObjetPere = sitePere;
                        DraverexController.refresh(lien, true);
                    }
                }
                else if (roles.Count == 0)
                {
                    DraverexController.ObjetPere = sitePere;
                    DraverexController.refreshDelete(lien);
                }
                else
                {
                    // Example: if the list on screen was built from this lien, the node itself
                    // reloads; if it was built from the site, the parent node reloads; otherwise
                    // the node rereads its roles only when rolesModifies is true.
                    AbstractDraverexTreeNode noeud = DraverexController.getTreeNode(lien);
                    if (noeud != null)
                    {
                        noeud.Text = utilisateurEnregistre.ToString();
                        DRAVEREXTvlv module = noeud.DraverexTvlv;
                        if (module != null && lien.Equals(module.CreateurListView))
                        {
                            // Les rôles de l'utilisateur sont affichés : rechargés.
                            noeud.Rafraichir();
                        }
                        else if (module != null && sitePere.Equals(module.CreateurListView) && noeud.Parent is AbstractDraverexTreeNode)
                        {
                            // Les utilisateurs du site sont affichés : rechargés.
                            ((AbstractDraverexTreeNode)noeud.Parent).Rafraichir();
                        }
                        else if (rolesModifies && module != null)
                        {
                            // Les rôles gardés par le nœud sont relus ; Rafraichir les affiche, on
                            // remet donc ensuite la liste du nœud sélectionné.
                            TreeNode selection = noeud.TreeView == null ? null : noeud.TreeView.SelectedNode;
                            noeud.Rafraichir();
                            if (selection is ITreeNodeAvecListe)
                            {
                                module.AfficherListeObjets((ITreeNodeAvecListe)selection);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // L'enregistrement est fait : si une vue refuse la notification, les modules des
                // utilisateurs ouverts sont simplement rechargés.
                foreach (UtilisateursTvlv module in Application.OpenForms.OfType<UtilisateursTvlv>().ToList())
                {
                    module.Charger();
                }
            }
            finally
            {
                DraverexController.ObjetPere = null;
            }
        }

        private static string VideANull(string texte)
        {
            // Example: null and "  " both give null, and " Jean " gives "Jean".
            string t = texte == null ? "" : texte.Trim();
            return t.Length == 0 ? null : t;
        }

        #endregion Méthodes privées : enregistrement

        #region Evènements

        protected override void OnLoad(EventArgs e)
        {
            // Skipped when initialiseComposants already ran after the last assignment of
            // Utilisateur or SitePere, so the roles are not read twice.
            if (!composantsInitialises)
            {
                initialiseComposants();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// L'appelant désactive tous les contrôles de la fenêtre pour une consultation : on garde
        /// les onglets utilisables (pour voir les rôles) en désactivant plutôt leur contenu.
        /// </summary>
        private void tabControl_EnabledChanged(object sender, EventArgs e)
        {
            // Seul l'onglet désactivé lui-même compte : la fenêtre entière est aussi désactivée le
            // temps d'une boîte de message modale.
            if (!tabControl.Enabled && Enabled)
            {
                // Every control on both tabs is disabled except the roles list and the site label,
                // so the list can still be scrolled and its lines selected.
                foreach (TabPage page in tabControl.TabPages)
                {
                    foreach (Control control in page.Controls)
                    {
                        control.Enabled = control == olvRoles || control == labelSite;
                    }
                }
                // Re-enabling raises this handler again, but its condition is then false, so it
                // does not loop.
                tabControl.Enabled = true;
            }
        }

        private void olvRoles_SelectionChanged(object sender, EventArgs e)
        {
            LigneRole ligne = LigneSelectionnee;
            if (ligne != null)
            {
                // Selecting a line copies its values into the inputs; losing the selection leaves
                // the inputs unchanged.
                AfficherSaisieRole(ligne);
            }
            GererBoutonsRoles();
        }

        private void boutonAjouterRole_Click(object sender, EventArgs e)
        {
            // Null means no line is excluded from the duplicate check.
            if (IsSaisieRoleOK(null))
            {
                LigneRole ligne = new LigneRole();
                ReporterSaisieRole(ligne);
                lignesRoles.Add(ligne);
                AfficherRoles();
                ViderSaisieRole();
            }
        }

        private void boutonModifierRole_Click(object sender, EventArgs e)
        {
            LigneRole ligne = LigneSelectionnee;
            if (ligne != null && IsSaisieRoleOK(ligne))
            {
                ReporterSaisieRole(ligne);
                AfficherRoles();
                ViderSaisieRole();
            }
        }

        private void boutonRetirerRole_Click(object sender, EventArgs e)
        {
            LigneRole ligne = LigneSelectionnee;
            if (ligne != null)
            {
                lignesRoles.Remove(ligne);
                if (!ligne.IsNouvelle)
                {
                    // Only a stored role needs deleting at save; a line added in this session
                    // simply disappears. Removing a stored role and adding the same role back
                    // creates a new row instead of reusing the old one.
                    rolesRetires.Add(ligne.Usr);
                }
                AfficherRoles();
                ViderSaisieRole();
            }
        }

        private void checkBoxDateFin_CheckedChanged(object sender, EventArgs e)
        {
            GererDateFin();
        }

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
            // Pending edits are dropped, but anything a partly done save already stored stays
            // stored.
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
                // Raises this handler again, but the condition is then false, so it does not loop.
                boutonAnnuler.Enabled = true;
            }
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

        /// <summary>
        /// Builds the two tabs, the role list columns and the buttons, and wires their events; the
        /// column getters cast each row to LigneRole, so olvRoles must only hold LigneRole objects.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.errorProvider = new ErrorProvider(this.components);
            this.tabControl = new MetroTabControl();
            this.tabPage1 = new MetroTabPage();
            this.tabPage2 = new MetroTabPage();
            this.labelNom = new Label();
            this.textBoxNom = new MetroTextBox();
            this.labelPrenom = new Label();
            this.textBoxPrenom = new MetroTextBox();
            this.labelMel = new Label();
            this.textBoxMel = new MetroTextBox();
            this.labelLdap = new Label();
            this.textBoxLdap = new MetroTextBox();
            this.labelCodeTds = new Label();
            this.textBoxCodeTds = new MetroTextBox();
            this.labelSite = new Label();
            this.olvRoles = new DRAVEREXObjectListView();
            this.colonneRole = new OLVColumn();
            this.colonneDateDebut = new OLVColumn();
            this.colonneDateFin = new OLVColumn();
            this.colonneActif = new OLVColumn();
            this.labelRole = new Label();
            this.comboBoxRole = new MetroComboBox();
            this.labelDateDebut = new Label();
            this.dateTimePickerDateDebut = new DRAVEREXDateTimePicker();
            this.checkBoxDateFin = new MetroCheckBox();
            this.dateTimePickerDateFin = new DRAVEREXDateTimePicker();
            this.checkBoxActif = new MetroCheckBox();
            this.boutonAjouterRole = new MetroButton();
            this.boutonModifierRole = new MetroButton();
            this.boutonRetirerRole = new MetroButton();
            this.boutonEnregistrer = new MetroButton();
            this.boutonAnnuler = new MetroButton();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            ((ISupportInitialize)(this.olvRoles)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new Point(23, 63);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(574, 375);
            this.tabControl.TabIndex = 0;
            this.tabControl.UseSelectable = true;
            this.tabControl.EnabledChanged += new EventHandler(this.tabControl_EnabledChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelNom);
            this.tabPage1.Controls.Add(this.textBoxNom);
            this.tabPage1.Controls.Add(this.labelPrenom);
            this.tabPage1.Controls.Add(this.textBoxPrenom);
            this.tabPage1.Controls.Add(this.labelMel);
            this.tabPage1.Controls.Add(this.textBoxMel);
            this.tabPage1.Controls.Add(this.labelLdap);
            this.tabPage1.Controls.Add(this.textBoxLdap);
            this.tabPage1.Controls.Add(this.labelCodeTds);
            this.tabPage1.Controls.Add(this.textBoxCodeTds);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Text = "Utilisateur";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // labelNom
            // 
            this.labelNom.AutoSize = true;
            this.labelNom.Location = new Point(15, 23);
            this.labelNom.Name = "labelNom";
            this.labelNom.Text = "Nom *";
            // 
            // textBoxNom
            // 
            this.textBoxNom.Location = new Point(150, 20);
            this.textBoxNom.MaxLength = 100;
            this.textBoxNom.Name = "textBoxNom";
            this.textBoxNom.Size = new Size(360, 23);
            this.textBoxNom.TabIndex = 0;
            this.textBoxNom.UseSelectable = true;
            // 
            // labelPrenom
            // 
            this.labelPrenom.AutoSize = true;
            this.labelPrenom.Location = new Point(15, 58);
            this.labelPrenom.Name = "labelPrenom";
            this.labelPrenom.Text = "Prénom";
            // 
            // textBoxPrenom
            // 
            this.textBoxPrenom.Location = new Point(150, 55);
            this.textBoxPrenom.MaxLength = 100;
            this.textBoxPrenom.Name = "textBoxPrenom";
            this.textBoxPrenom.Size = new Size(360, 23);
            this.textBoxPrenom.TabIndex = 1;
            this.textBoxPrenom.UseSelectable = true;
            // 
            // labelMel
            // 
            this.labelMel.AutoSize = true;
            this.labelMel.Location = new Point(15, 93);
            this.labelMel.Name = "labelMel";
            this.labelMel.Text = "Mél";
            // 
            // textBoxMel
            // 
            this.textBoxMel.Location = new Point(150, 90);
            this.textBoxMel.MaxLength = 255;
            this.textBoxMel.Name = "textBoxMel";
            this.textBoxMel.Size = new Size(360, 23);
            this.textBoxMel.TabIndex = 2;
            this.textBoxMel.UseSelectable = true;
            // 
            // labelLdap
            // 
            this.labelLdap.AutoSize = true;
            this.labelLdap.Location = new Point(15, 128);
            this.labelLdap.Name = "labelLdap";
            this.labelLdap.Text = "Identifiant LDAP *";
            // 
            // textBoxLdap
            // 
            this.textBoxLdap.Location = new Point(150, 125);
            this.textBoxLdap.MaxLength = 100;
            this.textBoxLdap.Name = "textBoxLdap";
            this.textBoxLdap.Size = new Size(200, 23);
            this.textBoxLdap.TabIndex = 3;
            this.textBoxLdap.UseSelectable = true;
            // 
            // labelCodeTds
            // 
            this.labelCodeTds.AutoSize = true;
            this.labelCodeTds.Location = new Point(15, 163);
            this.labelCodeTds.Name = "labelCodeTds";
            this.labelCodeTds.Text = "Code TDS";
            // 
            // textBoxCodeTds
            // 
            this.textBoxCodeTds.Location = new Point(150, 160);
            this.textBoxCodeTds.MaxLength = 9;
            this.textBoxCodeTds.Name = "textBoxCodeTds";
            this.textBoxCodeTds.Size = new Size(100, 23);
            this.textBoxCodeTds.TabIndex = 4;
            this.textBoxCodeTds.UseSelectable = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelSite);
            this.tabPage2.Controls.Add(this.olvRoles);
            this.tabPage2.Controls.Add(this.labelRole);
            this.tabPage2.Controls.Add(this.comboBoxRole);
            this.tabPage2.Controls.Add(this.labelDateDebut);
            this.tabPage2.Controls.Add(this.dateTimePickerDateDebut);
            this.tabPage2.Controls.Add(this.checkBoxDateFin);
            this.tabPage2.Controls.Add(this.dateTimePickerDateFin);
            this.tabPage2.Controls.Add(this.checkBoxActif);
            this.tabPage2.Controls.Add(this.boutonAjouterRole);
            this.tabPage2.Controls.Add(this.boutonModifierRole);
            this.tabPage2.Controls.Add(this.boutonRetirerRole);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Text = "Rôles sur le site";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // labelSite
            // 
            this.labelSite.AutoSize = true;
            this.labelSite.Font = new Font(this.Font, FontStyle.Bold);
            this.labelSite.Location = new Point(10, 10);
            this.labelSite.Name = "labelSite";
            this.labelSite.Text = "Site :";
            // 
            // colonneRole
            // 
            this.colonneRole.AspectGetter = l => ((LigneRole)l).Role == null ? "" : ((LigneRole)l).Role.Libelle;
            this.colonneRole.Text = "Rôle";
            this.colonneRole.Width = 220;
            // 
            // colonneDateDebut
            // 
            this.colonneDateDebut.AspectGetter = l => Utilitaire.AFFICHE_DATE(((LigneRole)l).DateDebut);
            this.colonneDateDebut.Text = "Date de début";
            this.colonneDateDebut.Width = 110;
            // 
            // colonneDateFin
            // 
            this.colonneDateFin.AspectGetter = l => Utilitaire.AFFICHE_DATE(((LigneRole)l).DateFin);
            this.colonneDateFin.Text = "Date de fin";
            this.colonneDateFin.Width = 110;
            // 
            // colonneActif
            // 
            this.colonneActif.AspectGetter = l => ((LigneRole)l).Actif ? "Oui" : "Non";
            this.colonneActif.Text = "Actif";
            this.colonneActif.Width = 60;
            // 
            // olvRoles
            // 
            this.olvRoles.AllColumns.Add(this.colonneRole);
            this.olvRoles.AllColumns.Add(this.colonneDateDebut);
            this.olvRoles.AllColumns.Add(this.colonneDateFin);
            this.olvRoles.AllColumns.Add(this.colonneActif);
            this.olvRoles.Columns.AddRange(new ColumnHeader[] { this.colonneRole, this.colonneDateDebut, this.colonneDateFin, this.colonneActif });
            this.olvRoles.EmptyListMsg = "Aucun rôle";
            this.olvRoles.Location = new Point(10, 35);
            this.olvRoles.MultiSelect = false;
            this.olvRoles.Name = "olvRoles";
            this.olvRoles.Size = new Size(526, 140);
            this.olvRoles.TabIndex = 0;
            this.olvRoles.SelectionChanged += new EventHandler(this.olvRoles_SelectionChanged);
            // 
            // labelRole
            // 
            this.labelRole.AutoSize = true;
            this.labelRole.Location = new Point(10, 190);
            this.labelRole.Name = "labelRole";
            this.labelRole.Text = "Rôle";
            // 
            // comboBoxRole
            // 
            this.comboBoxRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRole.Location = new Point(120, 187);
            this.comboBoxRole.Name = "comboBoxRole";
            this.comboBoxRole.Size = new Size(260, 23);
            this.comboBoxRole.TabIndex = 1;
            this.comboBoxRole.UseSelectable = true;
            // 
            // labelDateDebut
            // 
            this.labelDateDebut.AutoSize = true;
            this.labelDateDebut.Location = new Point(10, 225);
            this.labelDateDebut.Name = "labelDateDebut";
            this.labelDateDebut.Text = "Date de début";
            // 
            // dateTimePickerDateDebut
            // 
            this.dateTimePickerDateDebut.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDateDebut.Location = new Point(120, 222);
            this.dateTimePickerDateDebut.Name = "dateTimePickerDateDebut";
            this.dateTimePickerDateDebut.Size = new Size(130, 23);
            this.dateTimePickerDateDebut.TabIndex = 2;
            // 
            // checkBoxDateFin
            // 
            this.checkBoxDateFin.AutoSize = true;
            this.checkBoxDateFin.Location = new Point(10, 259);
            this.checkBoxDateFin.Name = "checkBoxDateFin";
            this.checkBoxDateFin.TabIndex = 3;
            this.checkBoxDateFin.Text = "Date de fin";
            this.checkBoxDateFin.UseSelectable = true;
            this.checkBoxDateFin.CheckedChanged += new EventHandler(this.checkBoxDateFin_CheckedChanged);
            // 
            // dateTimePickerDateFin
            // 
            this.dateTimePickerDateFin.Enabled = false;
            this.dateTimePickerDateFin.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDateFin.Location = new Point(120, 257);
            this.dateTimePickerDateFin.Name = "dateTimePickerDateFin";
            this.dateTimePickerDateFin.Size = new Size(130, 23);
            this.dateTimePickerDateFin.TabIndex = 4;
            // 
            // checkBoxActif
            // 
            this.checkBoxActif.AutoSize = true;
            this.checkBoxActif.Checked = true;
            this.checkBoxActif.Location = new Point(280, 259);
            this.checkBoxActif.Name = "checkBoxActif";
            this.checkBoxActif.TabIndex = 5;
            this.checkBoxActif.Text = "Actif";
            this.checkBoxActif.UseSelectable = true;
            // 
            // boutonAjouterRole
            // 
            this.boutonAjouterRole.Location = new Point(120, 297);
            this.boutonAjouterRole.Name = "boutonAjouterRole";
            this.boutonAjouterRole.Size = new Size(95, 25);
            this.boutonAjouterRole.TabIndex = 6;
            this.boutonAjouterRole.Text = "Ajouter";
            this.boutonAjouterRole.UseSelectable = true;
            this.boutonAjouterRole.Click += new EventHandler(this.boutonAjouterRole_Click);
            // 
            // boutonModifierRole
            // 
            this.boutonModifierRole.Location = new Point(225, 297);
            this.boutonModifierRole.Name = "boutonModifierRole";
            this.boutonModifierRole.Size = new Size(95, 25);
            this.boutonModifierRole.TabIndex = 7;
            this.boutonModifierRole.Text = "Modifier";
            this.boutonModifierRole.UseSelectable = true;
            this.boutonModifierRole.Click += new EventHandler(this.boutonModifierRole_Click);
            // 
            // boutonRetirerRole
            // 
            this.boutonRetirerRole.Location = new Point(330, 297);
            this.boutonRetirerRole.Name = "boutonRetirerRole";
            this.boutonRetirerRole.Size = new Size(95, 25);
            this.boutonRetirerRole.TabIndex = 8;
            this.boutonRetirerRole.Text = "Retirer";
            this.boutonRetirerRole.UseSelectable = true;
            this.boutonRetirerRole.Click += new EventHandler(this.boutonRetirerRole_Click);
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.Location = new Point(397, 450);
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new Size(95, 25);
            this.boutonEnregistrer.TabIndex = 1;
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += new EventHandler(this.boutonEnregistrer_Click);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Location = new Point(502, 450);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new Size(95, 25);
            this.boutonAnnuler.TabIndex = 2;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += new EventHandler(this.boutonAnnuler_Click);
            this.boutonAnnuler.EnabledChanged += new EventHandler(this.boutonAnnuler_EnabledChanged);
            // 
            // UtilisateurForm
            // 
            this.ClientSize = new Size(620, 490);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.boutonEnregistrer);
            this.Controls.Add(this.boutonAnnuler);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UtilisateurForm";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Utilisateur";
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            ((ISupportInitialize)(this.olvRoles)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}

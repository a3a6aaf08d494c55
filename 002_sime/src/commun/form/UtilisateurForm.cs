/*
 * Edits a user's identity fields and, for a brand-new user, the first role on SitePere.
 * initialiseComposants copies the Utilisateur into the text boxes and either lists the existing
 * roles as text or offers the role choice. Enregistrer validates, saves the Utilisateur through
 * UtilisateurDAO and, for a new user only, then builds and saves the matching Usr. Utilisateur and
 * SitePere are read at every step and are never null-checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using draverex;
using MetroFramework.Forms;
using sime.commun.business;
using sime.commun.dao;

namespace sime.commun.form
{
    /// <summary>
    /// Utilisateur d'un site : son identité (premier onglet : nom obligatoire, prénom, mél, login)
    /// et ses rôles sur le site SitePere (tabPage2). Un utilisateur d'Id 0 est un nouvel
    /// utilisateur du site : il reçoit à l'enregistrement le rôle choisi dans tabPage2, sans lequel
    /// il ne serait pas un utilisateur du site. L'appelant pose Utilisateur, SitePere et
    /// éventuellement TreeNodeARafraichir (le noeud du site, replié puis déplié après
    /// l'enregistrement), puis appelle initialiseComposants.
    /// </summary>
    public class UtilisateurForm : MetroForm
    {
        /// <summary>
        /// Stored as the end date of the first role, meaning that role has no end.
        /// </summary>
        private static readonly DateTime DATE_NULLE = new DateTime(1, 1, 1);

        private System.ComponentModel.IContainer components;
        private ErrorProvider errorProviderForm;
        private TabControl tabControl;
        private TabPage tabPage1;
        public TabPage tabPage2;
        private TextBox textBoxNom;
        private TextBox textBoxPrenom;
        private TextBox textBoxMel;
        private TextBox textBoxLdap;
        private ListBox listBoxRoles;
        private Label labelRole;
        private ComboBox comboBoxRole;
        private Button btnEnregistrer;
        private Button btnAnnuler;

        public TreeNode TreeNodeARafraichir { get; set; }

        public Utilisateur Utilisateur { get; set; }

        public Site SitePere { get; set; }

        public UtilisateurForm()
        {
            InitializeComponent();
        }

        public void initialiseComposants()
        {
            // Id 0 drives everything below: the title, whether roles are listed or chosen, and
            // later what Enregistrer saves.
            bool nouveau = Utilisateur.Id == 0;
            Text = nouveau ? "Nouvel utilisateur du site " + SitePere : "Utilisateur " + Utilisateur;
            textBoxNom.Text = Utilisateur.Nom;
            textBoxPrenom.Text = Utilisateur.Prenom;
            textBoxMel.Text = Utilisateur.Mel;
            textBoxLdap.Text = Utilisateur.Ldap;
            tabPage2.Text = "Rôles sur le site " + SitePere;
            listBoxRoles.Items.Clear();
            if (!nouveau)
            {
                // Each role becomes one text line built from its label and dates. The "jusqu'au"
                // part is dropped when DateFinString is empty.
                foreach (Usr usr in new UsrDAO().getUsrByUtilisateurEtSite(Utilisateur, SitePere))
                    listBoxRoles.Items.Add(usr.Role.Libelle + " depuis le " + usr.DateDebutString
                        + (usr.DateFinString == "" ? "" : " jusqu'au " + usr.DateFinString));
            }
            // The role choice is shown and filled only for a new user. An existing user's roles
            // appear only as text lines.
            labelRole.Visible = nouveau;
            comboBoxRole.Visible = nouveau;
            comboBoxRole.Items.Clear();
            if (nouveau)
            {
                foreach (Role role in new RoleDAO().getRoles())
                    comboBoxRole.Items.Add(role);
            }
        }

        private bool validation()
        {
            bool valide = true;
            errorProviderForm.Clear();
            // A name made only of spaces counts as empty.
            if (textBoxNom.Text.Trim() == "")
            {
                errorProviderForm.SetError(textBoxNom, "Le nom de l'utilisateur est obligatoire");
                valide = false;
            }
            string ldap = textBoxLdap.Text.Trim();
            if (ldap != "")
            {
                // A login already held by a different user (by Equals) is refused. Finding the
                // edited user itself passes, so re-saving an unchanged login is accepted.
                Utilisateur autre = new UtilisateurDAO().getUtilisateurByLdap(ldap);
                if (autre != null && !autre.Equals(Utilisateur))
                {
                    errorProviderForm.SetError(textBoxLdap, "Ce login est déjà celui de " + autre);
                    valide = false;
                }
            }
            // The role is required only for a new user, since only then is a Usr created.
            if (Utilisateur.Id == 0 && comboBoxRole.SelectedItem == null)
            {
                errorProviderForm.SetError(comboBoxRole, "Le rôle sur le site est obligatoire");
                valide = false;
            }
            if (!valide) errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");
            return valide;
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            if (!validation())
                return;
            bool nouveau = Utilisateur.Id == 0;
            Utilisateur.Nom = textBoxNom.Text.Trim();
            Utilisateur.Prenom = textBoxPrenom.Text.Trim();
            Utilisateur.Mel = textBoxMel.Text.Trim();
            // A blank login is stored as null rather than as an empty string.
            Utilisateur.Ldap = textBoxLdap.Text.Trim() == "" ? null : textBoxLdap.Text.Trim();
            // Un nouvel utilisateur est annoncé aux vues de son site (la liste du site l'ajoute).
            DraverexController.ObjetPere = nouveau ? SitePere : null;
            // The user is saved before the Usr is built, so the new role refers to the user just
            // saved.
            new UtilisateurDAO().save(Utilisateur);
            if (nouveau)
            {
                // The first role starts today, has no end and is active.
                Usr usr = new Usr();
                usr.Site = SitePere;
                usr.Utilisateur = Utilisateur;
                usr.Role = (Role)comboBoxRole.SelectedItem;
                usr.DateDebut = DateTime.Today;
                usr.DateFin = DATE_NULLE;
                usr.Actif = "O";
                // The role save is announced with the same site as the user save.
                DraverexController.ObjetPere = SitePere;
                new UsrDAO().save(usr);
            }
            // Only an expanded node is collapsed and expanded again. A collapsed node is left as
            // it is.
            if (TreeNodeARafraichir != null && TreeNodeARafraichir.IsExpanded)
            {
                TreeNodeARafraichir.Collapse();
                TreeNodeARafraichir.Expand();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds a label and a text box limited to longueur characters to tabPage1, then returns the
        /// box. The label sits two pixels lower than the box to line up with its text. tabPage1
        /// must already exist when this is called.
        /// </summary>
        private TextBox ajouterChamp(string libelle, int y, int longueur)
        {
            Label label = new Label();
            label.Location = new Point(10, y + 2);
            label.Size = new Size(100, 20);
            label.Text = libelle;
            TextBox textBox = new TextBox();
            textBox.Location = new Point(120, y);
            textBox.Size = new Size(280, 20);
            textBox.MaxLength = longueur;
            tabPage1.Controls.Add(label);
            tabPage1.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// tabPage1 is created before the ajouterChamp calls, because they add their controls to
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProviderForm = new ErrorProvider(this.components);
            this.tabControl = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.listBoxRoles = new ListBox();
            this.labelRole = new Label();
            this.comboBoxRole = new ComboBox();
            this.btnEnregistrer = new Button();
            this.btnAnnuler = new Button();
            this.SuspendLayout();
            this.errorProviderForm.ContainerControl = this;
            this.tabControl.Location = new Point(15, 60);
            this.tabControl.Size = new Size(450, 200);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabPage1.Text = "Utilisateur";
            this.tabPage1.Name = "tabPage1";
            this.textBoxNom = ajouterChamp("Nom *", 15, 100);
            this.textBoxNom.Name = "textBoxNom";
            this.textBoxPrenom = ajouterChamp("Prénom", 45, 100);
            this.textBoxMel = ajouterChamp("Mél", 75, 255);
            this.textBoxLdap = ajouterChamp("Login", 105, 100);
            this.tabPage2.Name = "tabPage2";
            this.listBoxRoles.Location = new Point(10, 10);
            this.listBoxRoles.Size = new Size(420, 95);
            this.labelRole.Location = new Point(10, 117);
            this.labelRole.Size = new Size(100, 20);
            this.labelRole.Text = "Rôle *";
            this.comboBoxRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRole.Location = new Point(120, 115);
            this.comboBoxRole.Name = "comboBoxRole";
            this.comboBoxRole.Size = new Size(250, 21);
            this.tabPage2.Controls.Add(this.listBoxRoles);
            this.tabPage2.Controls.Add(this.labelRole);
            this.tabPage2.Controls.Add(this.comboBoxRole);
            this.btnEnregistrer.Location = new Point(285, 270);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new Size(90, 25);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            this.btnAnnuler.Location = new Point(385, 270);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new Size(80, 25);
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Click += new EventHandler(this.btnAnnuler_Click);
            this.ClientSize = new Size(480, 310);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UtilisateurForm";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

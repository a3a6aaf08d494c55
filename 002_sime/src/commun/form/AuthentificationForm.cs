/*
 * A login dialog checks the trimmed identifier and the password through Utilitaire.getLdapUser. On
 * failure it keeps the dialog open and asks the user to retype the password. On success it exposes
 * the identifier through Login and closes with DialogResult.OK. Enter triggers Connexion through
 * AcceptButton, and Escape or Annuler close the dialog with DialogResult.Cancel, leaving Login
 * null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MetroFramework.Controls;
using MetroFramework.Forms;

using sime.commun.helper;

namespace sime.commun.form
{
    /// <summary>
    /// Fenêtre de connexion : vérifie l'identifiant et le mot de passe auprès de l'annuaire (LDAP).
    /// </summary>
    public class AuthentificationForm : MetroForm
    {
        #region Attributs

        private Label labelLogin;
        private MetroTextBox textBoxLogin;
        private Label labelMotDePasse;
        private MetroTextBox textBoxMotDePasse;
        private Label labelErreur;
        private MetroButton boutonConnexion;
        private MetroButton boutonAnnuler;

        /// <summary>
        /// Identifiant de l'utilisateur authentifié (null tant que la connexion n'a pas réussi).
        /// </summary>
        public string Login { get; private set; }

        #endregion Attributs

        #region Constructeur

        public AuthentificationForm()
        {
            InitializeComponent();
        }

        #endregion Constructeur

        #region Evènements

        /// <summary>
        /// A null user means refusal; the dialog stays open so the user can try again.
        /// </summary>
        private void boutonConnexion_Click(object sender, EventArgs e)
        {
            string code;
            // L'annuaire refuse tout identifiant inconnu ou mot de passe erroné.
            if (Utilitaire.getLdapUser(textBoxLogin.Text.Trim(), textBoxMotDePasse.Text, out code) == null)
            {
                labelErreur.Text = "Identifiant ou mot de passe incorrect.";
                // Only the password is cleared, so a typo in it does not force retyping the
                // identifier.
                textBoxMotDePasse.Clear();
                textBoxMotDePasse.Focus();
                return;
            }
            // Trimmed the same way as the value that was checked, and set only after success.
            Login = textBoxLogin.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion Evènements

        #region Composants

        private void InitializeComponent()
        {
            this.labelLogin = new Label();
            this.textBoxLogin = new MetroTextBox();
            this.labelMotDePasse = new Label();
            this.textBoxMotDePasse = new MetroTextBox();
            this.labelErreur = new Label();
            this.boutonConnexion = new MetroButton();
            this.boutonAnnuler = new MetroButton();
            this.SuspendLayout();
            // 
            // labelLogin
            // 
            this.labelLogin.AutoSize = true;
            this.labelLogin.Location = new Point(23, 75);
            this.labelLogin.Name = "labelLogin";
            this.labelLogin.Text = "Identifiant";
            // 
            // textBoxLogin
            // 
            this.textBoxLogin.Location = new Point(140, 72);
            this.textBoxLogin.Name = "textBoxLogin";
            this.textBoxLogin.Size = new Size(200, 23);
            this.textBoxLogin.TabIndex = 0;
            // 
            // labelMotDePasse
            // 
            this.labelMotDePasse.AutoSize = true;
            this.labelMotDePasse.Location = new Point(23, 110);
            this.labelMotDePasse.Name = "labelMotDePasse";
            this.labelMotDePasse.Text = "Mot de passe";
            // 
            // textBoxMotDePasse
            // 
            this.textBoxMotDePasse.Location = new Point(140, 107);
            this.textBoxMotDePasse.Name = "textBoxMotDePasse";
            this.textBoxMotDePasse.PasswordChar = '*';
            this.textBoxMotDePasse.Size = new Size(200, 23);
            this.textBoxMotDePasse.TabIndex = 1;
            // 
            // labelErreur
            // 
            this.labelErreur.ForeColor = Color.Firebrick;
            this.labelErreur.Location = new Point(23, 140);
            this.labelErreur.Name = "labelErreur";
            this.labelErreur.Size = new Size(317, 20);
            // 
            // boutonConnexion
            // 
            this.boutonConnexion.Location = new Point(140, 170);
            this.boutonConnexion.Name = "boutonConnexion";
            this.boutonConnexion.Size = new Size(95, 25);
            this.boutonConnexion.TabIndex = 2;
            this.boutonConnexion.Text = "Connexion";
            this.boutonConnexion.UseSelectable = true;
            this.boutonConnexion.Click += new EventHandler(this.boutonConnexion_Click);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.DialogResult = DialogResult.Cancel;
            this.boutonAnnuler.Location = new Point(245, 170);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new Size(95, 25);
            this.boutonAnnuler.TabIndex = 3;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            // 
            // AuthentificationForm
            // 
            this.AcceptButton = this.boutonConnexion;
            this.CancelButton = this.boutonAnnuler;
            this.ClientSize = new Size(370, 215);
            this.Controls.Add(this.labelLogin);
            this.Controls.Add(this.textBoxLogin);
            this.Controls.Add(this.labelMotDePasse);
            this.Controls.Add(this.textBoxMotDePasse);
            this.Controls.Add(this.labelErreur);
            this.Controls.Add(this.boutonConnexion);
            this.Controls.Add(this.boutonAnnuler);
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthentificationForm";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SIME - Connexion";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}

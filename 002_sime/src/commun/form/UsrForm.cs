/*
 * Edits one Usr. Setting the Usr property fills every control from the object, and Enregistrer
 * validates the inputs, copies them back into that same object and saves it. The setter and the
 * save handler both dereference usr, so the property must be set before the form is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using sime.commun.business;
using sime.commun.dao;

namespace sime.commun.form
{
    /// <summary>
    /// Rôle d'un utilisateur sur un site (Usr) : rôle (obligatoire), date de début, date de fin
    /// (aucune : rôle sans fin, date 01/01/0001) et indicateur actif ("O"/"N"). L'enregistrement
    /// passe par UsrDAO, qui refuse un rôle déjà attribué à l'utilisateur sur le site ; un nouveau
    /// rôle refusé laisse la fenêtre ouverte.
    /// </summary>
    public class UsrForm : MetroForm
    {
        /// <summary>
        /// Equals DateTime.MinValue and stands for an absent date. It is compared with ==, so a
        /// value counts as absent only at exactly midnight of that day.
        /// </summary>
        private static readonly DateTime DATE_NULLE = new DateTime(1, 1, 1);

        private Usr usr;
        private System.ComponentModel.IContainer components;
        private ErrorProvider errorProviderForm;
        private Label labelUtilisateur;
        private Label labelRole;
        private ComboBox comboBoxRole;
        private Label labelDateDebut;
        private MetroFramework.Controls.MetroDateTime dateTimePickerDebut;
        private CheckBox checkBoxDateFin;
        private MetroFramework.Controls.MetroDateTime dateTimePickerFin;
        private CheckBox checkBoxActif;
        private Button btnEnregistrer;
        private Button btnAnnuler;

        public UsrForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rôle édité ; son site et son utilisateur sont renseignés, un rôle d'Id 0 est créé.
        /// </summary>
        public Usr Usr
        {
            get { return usr; }
            set
            {
                usr = value;
                // An existing Usr (Id not 0) must carry a Role, or reading Libelle fails.
                Text = usr.Id == 0 ? "Nouveau rôle" : "Rôle " + usr.Role.Libelle;
                labelUtilisateur.Text = usr.Utilisateur + " sur le site " + usr.Site;
                // The list is reloaded on every assignment, so setting Usr twice does not
                // duplicate roles.
                comboBoxRole.Items.Clear();
                foreach (Role role in new RoleDAO().getRoles())
                    comboBoxRole.Items.Add(role);
                if (usr.Role != null)
                {
                    // Contains goes through Role.Equals. A current role missing from getRoles is
                    // appended so it can still be shown as selected.
                    if (!comboBoxRole.Items.Contains(usr.Role))
                        comboBoxRole.Items.Add(usr.Role);
                    comboBoxRole.SelectedItem = usr.Role;
                }
                // A picker never receives the absent date: it shows today instead.
                dateTimePickerDebut.Value = usr.DateDebut == DATE_NULLE ? DateTime.Today : usr.DateDebut;
                checkBoxDateFin.Checked = usr.DateFin != DATE_NULLE;
                dateTimePickerFin.Value = usr.DateFin == DATE_NULLE ? DateTime.Today : usr.DateFin;
                // This is set here too because CheckedChanged fires only when Checked actually
                // changes, so the handler may not run.
                dateTimePickerFin.Enabled = checkBoxDateFin.Checked;
                // A new role starts active. An existing role shows as inactive only when Actif is
                // exactly "N", so null or any other value shows as active.
                checkBoxActif.Checked = usr.Id == 0 || !"N".Equals(usr.Actif);
            }
        }

        private bool validation()
        {
            bool valide = true;
            // Marks from an earlier attempt are cleared, then every check runs so all errors show
            // at once.
            errorProviderForm.Clear();
            if (comboBoxRole.SelectedItem == null)
            {
                errorProviderForm.SetError(comboBoxRole, "Le rôle est obligatoire");
                valide = false;
            }
            // Only the dates are compared: an end on the same day as the start passes, and an end
            // one day earlier fails.
            if (checkBoxDateFin.Checked && dateTimePickerFin.Value.Date < dateTimePickerDebut.Value.Date)
            {
                errorProviderForm.SetError(dateTimePickerFin, "La date de fin doit suivre la date de début");
                valide = false;
            }
            if (!valide) errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");
            return valide;
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            if (!validation())
                return;
            usr.Role = (Role)comboBoxRole.SelectedItem;
            usr.DateDebut = dateTimePickerDebut.Value.Date;
            // Times are dropped, so stored dates stay at midnight and a missing end is exactly
            // DATE_NULLE.
            usr.DateFin = checkBoxDateFin.Checked ? dateTimePickerFin.Value.Date : DATE_NULLE;
            usr.Actif = checkBoxActif.Checked ? "O" : "N";
            new UsrDAO().save(usr);
            // The form closes with OK only when the Usr has a non-zero Id after save.
            if (usr.Id != 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void checkBoxDateFin_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePickerFin.Enabled = checkBoxDateFin.Checked;
        }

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
            this.components = new System.ComponentModel.Container();
            this.errorProviderForm = new ErrorProvider(this.components);
            this.labelUtilisateur = new Label();
            this.labelRole = new Label();
            this.comboBoxRole = new ComboBox();
            this.labelDateDebut = new Label();
            this.dateTimePickerDebut = new MetroFramework.Controls.MetroDateTime();
            this.checkBoxDateFin = new CheckBox();
            this.dateTimePickerFin = new MetroFramework.Controls.MetroDateTime();
            this.checkBoxActif = new CheckBox();
            this.btnEnregistrer = new Button();
            this.btnAnnuler = new Button();
            this.SuspendLayout();
            this.errorProviderForm.ContainerControl = this;
            this.labelUtilisateur.Location = new Point(20, 65);
            this.labelUtilisateur.Size = new Size(400, 20);
            this.labelRole.Location = new Point(20, 97);
            this.labelRole.Size = new Size(100, 20);
            this.labelRole.Text = "Rôle *";
            this.comboBoxRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRole.Location = new Point(130, 95);
            this.comboBoxRole.Name = "comboBoxRole";
            this.comboBoxRole.Size = new Size(250, 21);
            this.labelDateDebut.Location = new Point(20, 129);
            this.labelDateDebut.Size = new Size(100, 20);
            this.labelDateDebut.Text = "Début";
            this.dateTimePickerDebut.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDebut.Location = new Point(130, 127);
            this.dateTimePickerDebut.Name = "dateTimePickerDebut";
            this.dateTimePickerDebut.Size = new Size(120, 20);
            this.checkBoxDateFin.Location = new Point(20, 159);
            this.checkBoxDateFin.Size = new Size(100, 20);
            this.checkBoxDateFin.Text = "Fin";
            this.checkBoxDateFin.CheckedChanged += new EventHandler(this.checkBoxDateFin_CheckedChanged);
            this.dateTimePickerFin.Format = DateTimePickerFormat.Short;
            this.dateTimePickerFin.Location = new Point(130, 157);
            this.dateTimePickerFin.Name = "dateTimePickerFin";
            this.dateTimePickerFin.Size = new Size(120, 20);
            this.checkBoxActif.Location = new Point(130, 187);
            this.checkBoxActif.Size = new Size(100, 20);
            this.checkBoxActif.Text = "Actif";
            this.btnEnregistrer.Location = new Point(240, 225);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new Size(90, 25);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            this.btnAnnuler.Location = new Point(340, 225);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new Size(80, 25);
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Click += new EventHandler(this.btnAnnuler_Click);
            this.ClientSize = new Size(440, 265);
            this.Controls.Add(this.labelUtilisateur);
            this.Controls.Add(this.labelRole);
            this.Controls.Add(this.comboBoxRole);
            this.Controls.Add(this.labelDateDebut);
            this.Controls.Add(this.dateTimePickerDebut);
            this.Controls.Add(this.checkBoxDateFin);
            this.Controls.Add(this.dateTimePickerFin);
            this.Controls.Add(this.checkBoxActif);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnAnnuler);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UsrForm";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

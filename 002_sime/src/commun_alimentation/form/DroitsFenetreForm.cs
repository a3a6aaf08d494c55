/*
 * Shows and edits one role's rights on one window: a window combo, a role combo and two checkboxes
 * for the display and modification rights. The constructor wraps the DroitsFenetre in a
 * DroitsFenetreVue handed to the base form. It then fills both combos from the view's lists with
 * the current values preselected, links each control to its DroitsFenetre field, and applies
 * GererAffichage. GererAffichage switches the form between read-only and edit mode from
 * IsModificationAutorisee. The three buttons call the base Modifier, Enregistrer and Annuler.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.vues.business.objet;

namespace sime.commun_alimentation.form
{
    /// <summary>
    /// Droits d'un rôle sur une fenêtre : affichage et modification.
    /// </summary>
    public class DroitsFenetreForm : DraverexBusinessBdForm
    {
        #region Attributs

        private Label labelFenetre;
        private MetroComboBox comboBoxFenetre;
        private Label labelRole;
        private MetroComboBox comboBoxRole;
        private MetroCheckBox checkBoxDroitAffichage;
        private MetroCheckBox checkBoxDroitModification;
        private MetroButton boutonModifier;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        private DroitsFenetreVue Vue
        {
            // The cast always holds, because the constructor passes a DroitsFenetreVue to the
            // base.
            get { return (DroitsFenetreVue)vue; }
        }

        #endregion Attributs

        #region Constructeur

        public DroitsFenetreForm(DroitsFenetre droitsFenetre)
            : base(new DroitsFenetreVue(droitsFenetre))
        {
            // The controls must exist before the combos are filled and linked, so this call comes
            // first.
            InitializeComponent();

            // Window entries pass "FullName" as an extra argument, which role entries do not.
            FormHelper.InitComboBox(comboBoxFenetre, Vue.Fenetres.ToArray<object>(), true, Vue.DroitsFenetre.Fenetre, "FullName");
            FormHelper.InitComboBox(comboBoxRole, Vue.Roles.ToArray<object>(), true, Vue.DroitsFenetre.Role);
            // Links the field constants to their controls, the same pairing used by all four
            // calls.
            AjouterLienPropertyControl(DroitsFenetre.CHAMP_FENETRE, comboBoxFenetre);
            AjouterLienPropertyControl(DroitsFenetre.CHAMP_ROLE, comboBoxRole);
            AjouterLienPropertyControl(DroitsFenetre.CHAMP_DROIT_AFFICHAGE, checkBoxDroitAffichage);
            AjouterLienPropertyControl(DroitsFenetre.CHAMP_DROIT_MODIFICATION, checkBoxDroitModification);

            // Applies the starting mode at once; otherwise every control stays enabled and all
            // three buttons are visible.
            GererAffichage();
        }

        #endregion Constructeur

        #region Méthodes protégées

        protected override void GererAffichage()
        {
            bool modification = IsModificationAutorisee();
            comboBoxFenetre.Enabled = modification;
            comboBoxRole.Enabled = modification;
            checkBoxDroitAffichage.Enabled = modification;
            checkBoxDroitModification.Enabled = modification;
            // boutonModifier and boutonAnnuler both sit at (355, 180), so these opposite flags
            // keep exactly one of them visible.
            boutonModifier.Visible = !modification;
            boutonEnregistrer.Visible = modification;
            boutonAnnuler.Visible = modification;
        }

        #endregion Méthodes protégées

        #region Composants

        private void InitializeComponent()
        {
            this.labelFenetre = new Label();
            this.comboBoxFenetre = new MetroComboBox();
            this.labelRole = new Label();
            this.comboBoxRole = new MetroComboBox();
            this.checkBoxDroitAffichage = new MetroCheckBox();
            this.checkBoxDroitModification = new MetroCheckBox();
            this.boutonModifier = new MetroButton();
            this.boutonEnregistrer = new MetroButton();
            this.boutonAnnuler = new MetroButton();
            this.SuspendLayout();
            // 
            // labelFenetre
            // 
            this.labelFenetre.AutoSize = true;
            this.labelFenetre.Location = new Point(23, 73);
            this.labelFenetre.Text = "Fenêtre";
            // 
            // comboBoxFenetre
            // 
            this.comboBoxFenetre.Location = new Point(120, 70);
            this.comboBoxFenetre.Name = "comboBoxFenetre";
            this.comboBoxFenetre.Size = new Size(330, 23);
            this.comboBoxFenetre.UseSelectable = true;
            // 
            // labelRole
            // 
            this.labelRole.AutoSize = true;
            this.labelRole.Location = new Point(23, 108);
            this.labelRole.Text = "Rôle";
            // 
            // comboBoxRole
            // 
            this.comboBoxRole.Location = new Point(120, 105);
            this.comboBoxRole.Name = "comboBoxRole";
            this.comboBoxRole.Size = new Size(330, 23);
            this.comboBoxRole.UseSelectable = true;
            // 
            // checkBoxDroitAffichage
            // 
            this.checkBoxDroitAffichage.AutoSize = true;
            this.checkBoxDroitAffichage.Location = new Point(120, 140);
            this.checkBoxDroitAffichage.Name = "checkBoxDroitAffichage";
            this.checkBoxDroitAffichage.Text = "Droit d'affichage";
            this.checkBoxDroitAffichage.UseSelectable = true;
            // 
            // checkBoxDroitModification
            // 
            this.checkBoxDroitModification.AutoSize = true;
            this.checkBoxDroitModification.Location = new Point(280, 140);
            this.checkBoxDroitModification.Name = "checkBoxDroitModification";
            this.checkBoxDroitModification.Text = "Droit de modification";
            this.checkBoxDroitModification.UseSelectable = true;
            // 
            // boutonModifier
            // 
            this.boutonModifier.Location = new Point(355, 180);
            this.boutonModifier.Name = "boutonModifier";
            this.boutonModifier.Size = new Size(95, 25);
            this.boutonModifier.Text = "Modifier";
            this.boutonModifier.UseSelectable = true;
            this.boutonModifier.Click += (sender, e) => Modifier();
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.Location = new Point(250, 180);
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new Size(95, 25);
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.DialogResult = DialogResult.OK;
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += (sender, e) => Enregistrer();
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Location = new Point(355, 180);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new Size(95, 25);
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            // 
            // DroitsFenetreForm
            // 
            this.ClientSize = new Size(480, 225);
            this.Controls.Add(this.labelFenetre);
            this.Controls.Add(this.comboBoxFenetre);
            this.Controls.Add(this.labelRole);
            this.Controls.Add(this.comboBoxRole);
            this.Controls.Add(this.checkBoxDroitAffichage);
            this.Controls.Add(this.checkBoxDroitModification);
            this.Controls.Add(this.boutonModifier);
            this.Controls.Add(this.boutonEnregistrer);
            this.Controls.Add(this.boutonAnnuler);
            this.Name = "DroitsFenetreForm";
            this.Text = "Droits d'une fenêtre";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}

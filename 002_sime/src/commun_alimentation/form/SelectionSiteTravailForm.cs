/*
 * Lets the connected user choose the working site: one site from the combo, or all sites through a
 * checkbox. The constructor fills the combo in display-text order, links it to the site field,
 * sets the checkbox from isTousLesSites and calls Modifier at once. Ticking the checkbox disables
 * the combo. On save, "all sites" deletes the view's site record. Otherwise the record is saved,
 * and on success it becomes the connected user's SiteTravail.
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
    /// Choix du site de travail de l'utilisateur connecté : un de ses sites, ou tous ses sites.
    /// </summary>
    public class SelectionSiteTravailForm : DraverexBusinessBdForm
    {
        #region Attributs

        private Label labelSite;
        private MetroComboBox comboBoxSite;
        private MetroCheckBox checkBoxTousLesSites;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        private SelectionSiteTravailVue Vue
        {
            get { return (SelectionSiteTravailVue)vue; }
        }

        #endregion Attributs

        #region Constructeur

        public SelectionSiteTravailForm(SiteTravailUtilisateur siteTravailUtilisateur, bool isTousLesSites)
            : base(new SelectionSiteTravailVue(siteTravailUtilisateur))
        {
            InitializeComponent();

            FormHelper.InitComboBox(comboBoxSite, Vue.Sites.OrderBy(s => s.ToString()).ToArray<object>(), true, Vue.SiteTravailUtilisateur.Site);
            AjouterLienPropertyControl(AbstractLienSiteElement.CHAMP_SITE, comboBoxSite);
            // Checking the box raises CheckedChanged, which calls GererAffichage and disables the
            // combo. When false, nothing fires and the combo stays enabled.
            checkBoxTousLesSites.Checked = isTousLesSites;
            // The form has no Modifier button, so Modifier is called here directly.
            Modifier();
        }

        #endregion Constructeur

        #region Méthodes protégées

        protected override void GererAffichage()
        {
            // Only the checkbox decides this. IsModificationAutorisee is not consulted here.
            comboBoxSite.Enabled = !checkBoxTousLesSites.Checked;
        }

        #endregion Méthodes protégées

        #region Evènements

        private void boutonEnregistrer_Click(object sender, EventArgs e)
        {
            // In this branch the combo's selection is ignored and Enregistrer is never called.
            if (checkBoxTousLesSites.Checked)
            {
                Vue.SupprimerSiteTravailUtilisateur();
                // DialogResult is set before Fermer so that the caller can tell a save from a
                // cancel, which only calls Close.
                DialogResult = DialogResult.OK;
                Fermer();
            }
            else if (Enregistrer(true, false))
            {
                // Reached only when Enregistrer returned true. The saved view object becomes the
                // connected user's working site.
                Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail = Vue.SiteTravailUtilisateur;
                DialogResult = DialogResult.OK;
                Fermer();
            }
        }

        #endregion Evènements

        #region Composants

        private void InitializeComponent()
        {
            this.labelSite = new Label();
            this.comboBoxSite = new MetroComboBox();
            this.checkBoxTousLesSites = new MetroCheckBox();
            this.boutonEnregistrer = new MetroButton();
            this.boutonAnnuler = new MetroButton();
            this.SuspendLayout();
            // 
            // labelSite
            // 
            this.labelSite.AutoSize = true;
            this.labelSite.Location = new Point(23, 73);
            this.labelSite.Text = "Site de travail";
            // 
            // comboBoxSite
            // 
            this.comboBoxSite.Location = new Point(130, 70);
            this.comboBoxSite.Name = "comboBoxSite";
            this.comboBoxSite.Size = new Size(300, 23);
            this.comboBoxSite.UseSelectable = true;
            // 
            // checkBoxTousLesSites
            // 
            this.checkBoxTousLesSites.AutoSize = true;
            this.checkBoxTousLesSites.Location = new Point(130, 105);
            this.checkBoxTousLesSites.Name = "checkBoxTousLesSites";
            this.checkBoxTousLesSites.Text = "Travailler sur tous mes sites";
            this.checkBoxTousLesSites.UseSelectable = true;
            this.checkBoxTousLesSites.CheckedChanged += (sender, e) => GererAffichage();
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.Location = new Point(230, 145);
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new Size(95, 25);
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += new EventHandler(this.boutonEnregistrer_Click);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Location = new Point(335, 145);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new Size(95, 25);
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += (sender, e) => Close();
            // 
            // SelectionSiteTravailForm
            // 
            this.ClientSize = new Size(460, 190);
            this.Controls.Add(this.labelSite);
            this.Controls.Add(this.comboBoxSite);
            this.Controls.Add(this.checkBoxTousLesSites);
            this.Controls.Add(this.boutonEnregistrer);
            this.Controls.Add(this.boutonAnnuler);
            this.Name = "SelectionSiteTravailForm";
            this.Text = "Site de travail";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.vues.distribution.offertRefus;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.distribution.offertRefus
{
    /// <summary>
    /// Saisie du refus d'une ration sur des sessions d'offerts choisies dans l'historique : une ligne par entité
    /// des offerts (quantité offerte, quantité refusée).
    /// </summary>
    public class SessionRefusForm : DraverexBusinessBdForm
    {
        #region Attributs

        private const int COLONNE_ENTITE = 0;
        private const int COLONNE_OFFERT = 1;
        private const int COLONNE_REFUS = 2;

        private Label labelRation;
        private Label labelDateRefus;
        private DateTimePicker dateTimePickerRefus;
        private DataGridView dataGridViewRefus;
        private MetroButton boutonValider;
        private MetroButton boutonAnnuler;
        private ErrorProvider errorProviderSaisie;

        private SessionRefusVue Vue
        {
            get { return (SessionRefusVue)vue; }
        }

        /// <summary>
        /// La session de refus saisie.
        /// </summary>
        public SessionRefus SessionRefus
        {
            get { return Vue.SessionRefus; }
        }

        #endregion Attributs

        #region Constructeur

        public SessionRefusForm(AbstractRation ration, ISet<SessionOfferts> sessionsOfferts, IEnumerable<AbstractEntiteAnimal> entites)
            : base(new SessionRefusVue(ration, sessionsOfferts, entites))
        {
            InitializeComponent();

            Text = "Saisie d'un refus";
            labelRation.Text = "Ration : " + SessionRefus.Ration;
            dateTimePickerRefus.Value = SessionRefus.Date;
            foreach (Refus refus in SessionRefus.Refus.OrderBy(r => Vue.GetLabelEntite(r.Entite)))
            {
                int indice = dataGridViewRefus.Rows.Add(Vue.GetLabelEntite(refus.Entite), refus.QuantiteOfferte.ToString("0.###"),
                    refus.Quantite == 0 ? "" : refus.Quantite.ToString("0.###"));
                dataGridViewRefus.Rows[indice].Tag = refus;
            }
            boutonValider.Enabled = IsModificationAutorisee();
        }

        #endregion Constructeur

        #region Evénements

        private void boutonValider_Click(object sender, EventArgs e)
        {
            if (SaisieValide() && Enregistrer(true, false))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.None;
            }
        }

        private void boutonAnnuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion Evénements

        #region Saisie

        /// <summary>
        /// Reporte la date et les quantités refusées dans la session de refus ; une quantité vide vaut zéro.
        /// </summary>
        private bool SaisieValide()
        {
            errorProviderSaisie.Clear();
            IDictionary<Refus, decimal> quantites = new Dictionary<Refus, decimal>();
            foreach (DataGridViewRow ligne in dataGridViewRefus.Rows)
            {
                string texte = FormHelper.GetValue(ligne, COLONNE_REFUS);
                decimal quantite = 0;
                if (!string.IsNullOrWhiteSpace(texte) && !decimal.TryParse(texte, out quantite))
                {
                    FormHelper.AfficherErreurs(this, errorProviderSaisie, new Dictionary<Control, string> { { dataGridViewRefus, "Valeur incorrecte." } });
                    return false;
                }
                quantites[(Refus)ligne.Tag] = quantite;
            }

            SessionRefus.Date = dateTimePickerRefus.Value;
            foreach (var quantite in quantites)
            {
                quantite.Key.Quantite = quantite.Value;
            }
            return true;
        }

        #endregion Saisie

        #region Composants

        private void InitializeComponent()
        {
            labelRation = new Label();
            labelDateRefus = new Label();
            dateTimePickerRefus = new DateTimePicker();
            dataGridViewRefus = new DataGridView();
            boutonValider = new MetroButton();
            boutonAnnuler = new MetroButton();
            errorProviderSaisie = new ErrorProvider();
            ((System.ComponentModel.ISupportInitialize)dataGridViewRefus).BeginInit();
            SuspendLayout();

            labelRation.Location = new Point(23, 70);
            labelRation.Size = new Size(454, 20);

            labelDateRefus.Text = "Refus le :";
            labelDateRefus.Location = new Point(23, 100);
            labelDateRefus.Size = new Size(110, 20);
            dateTimePickerRefus.Format = DateTimePickerFormat.Custom;
            dateTimePickerRefus.CustomFormat = "dd/MM/yyyy HH:mm";
            dateTimePickerRefus.Location = new Point(140, 97);
            dateTimePickerRefus.Size = new Size(160, 20);

            dataGridViewRefus.AllowUserToAddRows = false;
            dataGridViewRefus.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewRefus.AllowUserToDeleteRows = false;
            dataGridViewRefus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewRefus.Columns.Add("entite", "Animal / Lot");
            dataGridViewRefus.Columns.Add("offert", "Offert");
            dataGridViewRefus.Columns.Add("refus", "Refus");
            dataGridViewRefus.Columns[COLONNE_ENTITE].Width = 220;
            dataGridViewRefus.Columns[COLONNE_ENTITE].ReadOnly = true;
            dataGridViewRefus.Columns[COLONNE_OFFERT].ReadOnly = true;
            dataGridViewRefus.Location = new Point(23, 130);
            dataGridViewRefus.Size = new Size(454, 250);

            boutonValider.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            boutonValider.Location = new Point(296, 392);
            boutonValider.Size = new Size(85, 25);
            boutonValider.Text = "Valider";
            boutonValider.UseSelectable = true;
            boutonValider.Click += boutonValider_Click;

            boutonAnnuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            boutonAnnuler.Location = new Point(392, 392);
            boutonAnnuler.Size = new Size(85, 25);
            boutonAnnuler.Text = "Annuler";
            boutonAnnuler.UseSelectable = true;
            boutonAnnuler.Click += boutonAnnuler_Click;

            errorProviderSaisie.ContainerControl = this;

            ClientSize = new Size(500, 430);
            Controls.Add(labelRation);
            Controls.Add(labelDateRefus);
            Controls.Add(dateTimePickerRefus);
            Controls.Add(dataGridViewRefus);
            Controls.Add(boutonValider);
            Controls.Add(boutonAnnuler);
            Name = "SessionRefusForm";
            ((System.ComponentModel.ISupportInitialize)dataGridViewRefus).EndInit();
            ResumeLayout(false);
        }

        #endregion Composants
    }
}

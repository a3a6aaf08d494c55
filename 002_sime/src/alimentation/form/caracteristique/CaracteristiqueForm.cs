/*
 * Edits a characteristic and, when its type is a list, the list's allowed values. Four radio
 * buttons map to the type codes 'A', 'N', 'D' and 'L'. Choosing one re-runs GererAffichage, so the
 * value editor is enabled only while the type is 'L'. Added and removed values change the view's
 * ValeursDiscretes collection, and the list box is then rebuilt from the view's Objets. A value
 * already stored goes through a view check, a confirmation and Vue.Supprimer before it leaves the
 * collection.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.caracteristique;
using sime.alimentation.vues.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.caracteristique
{
    /// <summary>
    /// Caractéristique : famille, nom, nom admin, type (alphanumérique, numérique, date, liste),
    /// unité et, pour une liste, ses valeurs (ajoutées ici, enregistrées avec la caractéristique ;
    /// une valeur déjà enregistrée est supprimée par la vue). Le contrôle est celui de la vue.
    /// </summary>
    public class CaracteristiqueForm : DraverexBusinessBdForm
    {
        #region Attributs

        private TableLayoutPanel panelPrincipal;
        private MetroComboBox comboBoxCategorie;
        private MetroTextBox textBoxNom;
        private MetroTextBox textBoxNomAdmin;
        private FlowLayoutPanel panelType;
        private MetroRadioButton radioAlphanumerique;
        private MetroRadioButton radioNumerique;
        private MetroRadioButton radioDate;
        private MetroRadioButton radioListe;
        private MetroComboBox comboBoxUniteMesure;
        private ListBox listBoxValeurs;
        private FlowLayoutPanel panelValeur;
        private MetroTextBox textBoxValeur;
        private MetroButton boutonAjouterValeur;
        private MetroButton boutonSupprimerValeur;
        private FlowLayoutPanel panelBoutons;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        private CaracteristiqueVue Vue
        {
            get { return (CaracteristiqueVue)vue; }
        }

        #endregion Attributs

        #region Constructeur

        public CaracteristiqueForm(Caracteristique caracteristique)
            : base(new CaracteristiqueVue(caracteristique, Gestionnaire.DateTravailDefaut))
        {
            InitializeComponent();

            FormHelper.InitComboBox(comboBoxCategorie, Vue.CategoriesCaracteristiques.ToArray<object>(), true, Vue.Caracteristique.Categorie);
            FormHelper.InitComboBox(comboBoxUniteMesure, Vue.UnitesMesures.ToArray<object>(), false, Vue.Caracteristique.UniteMesure);
            AjouterLienPropertyControl(Caracteristique.CHAMP_CATEGORIE, comboBoxCategorie);
            AjouterLienPropertyControl(Caracteristique.CHAMP_NOM, textBoxNom);
            AjouterLienPropertyControl(Caracteristique.CHAMP_NOM_ADMIN, textBoxNomAdmin);
            // Each radio button stores its character in the type field. The handler refreshes the
            // enabled state as soon as the selection changes, so choosing Liste unlocks the value
            // controls at once.
            AjouterLienPropertyControl(Caracteristique.CHAMP_TYPE, new Dictionary<RadioButton, object>
            {
                { radioAlphanumerique, 'A' }, { radioNumerique, 'N' }, { radioDate, 'D' }, { radioListe, 'L' }
            }, false, (sender, e) => GererAffichage());
            AjouterLienPropertyControl(Caracteristique.CHAMP_UNITE_MESURE, comboBoxUniteMesure);
            // The discrete values are bound through panelValeur, the panel holding the value text
            // box and its two buttons.
            AjouterLienPropertyControl(Caracteristique.CHAMP_VALEURS_DISCRETES, panelValeur);

            // The value list is filled once at opening; after that, only adding or removing a
            // value refreshes it.
            AfficherValeurs();
            GererAffichage();
        }

        #endregion Constructeur

        #region Méthodes protégées

        protected override void GererAffichage()
        {
            bool modification = IsModificationAutorisee();
            // Value editing needs both edit rights and type 'L'. For example, an editable
            // characteristic of type 'N' disables the value controls, while the list box still
            // shows any existing values.
            bool liste = modification && Vue.Caracteristique.Type == 'L';
            comboBoxCategorie.Enabled = modification;
            textBoxNom.ReadOnly = !modification;
            textBoxNomAdmin.ReadOnly = !modification;
            panelType.Enabled = modification;
            comboBoxUniteMesure.Enabled = modification;
            textBoxValeur.Enabled = liste;
            boutonAjouterValeur.Enabled = liste;
            boutonSupprimerValeur.Enabled = liste;
            boutonEnregistrer.Visible = modification;
        }

        #endregion Méthodes protégées

        #region Méthodes privées

        /// <summary>
        /// The list box is rebuilt from scratch each time, sorted by Valeur with the default string
        /// ordering, so it never keeps stale entries.
        /// </summary>
        private void AfficherValeurs()
        {
            listBoxValeurs.Items.Clear();
            listBoxValeurs.Items.AddRange(Vue.Objets.OrderBy(v => v.Valeur).Cast<object>().ToArray());
        }

        private void AjouterValeur()
        {
            // The value is trimmed before use, so " Rouge " is stored as "Rouge". An empty result,
            // or one that exactly matches an existing value, is ignored silently. In that case the
            // typed text stays in the box, because it is cleared only on success.
            string valeur = textBoxValeur.Text.Trim();
            if (valeur.Length == 0 || Vue.ValeursDiscretes.Any(v => v.Valeur == valeur))
            {
                return;
            }
            // The new value points back to the characteristic being edited.
            Vue.ValeursDiscretes.Add(new ValeurDiscrete { Caracteristique = Vue.Caracteristique, Valeur = valeur });
            textBoxValeur.Text = "";
            AfficherValeurs();
        }

        private void SupprimerValeur()
        {
            ValeurDiscrete valeurDiscrete = listBoxValeurs.SelectedItem as ValeurDiscrete;
            if (valeurDiscrete == null)
            {
                return;
            }
            // A non-zero Id means the value is already stored. It can go only if the view allows
            // it and the user confirms; a refusal or a cancel leaves the list unchanged. A value
            // with Id 0 exists only in the collection and is simply dropped.
            if (valeurDiscrete.Id != 0)
            {
                string message;
                if (!Vue.IsSuppressionPossible(valeurDiscrete, out message))
                {
                    AfficheurMessage.Instance.AfficherMessageErreur(message, this);
                    return;
                }
                if (AfficheurMessage.Instance.AfficherMessageAvertissementChoix("Êtes-vous sûr de vouloir supprimer " + Vue.GetDescription(valeurDiscrete) + " ?", this, MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
                Vue.Supprimer(valeurDiscrete);
            }
            // This is reached both for unsaved values and after Vue.Supprimer, so the collection
            // and the display agree in either case.
            Vue.ValeursDiscretes.Remove(valeurDiscrete);
            AfficherValeurs();
        }

        #endregion Méthodes privées

        #region Composants

        /// <summary>
        /// The first five rows are fixed at 32 pixels. The sixth, holding the value list, takes the
        /// remaining height. The last two size to their content: the value entry panel and the
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPrincipal = FormHelper.GetTableLayoutPanel("panelPrincipal");
            this.comboBoxCategorie = new MetroComboBox { Name = "comboBoxCategorie", TabIndex = 1, Dock = DockStyle.Fill, UseSelectable = true };
            this.textBoxNom = FormHelper.GetMetroTextBox("textBoxNom", 2);
            this.textBoxNomAdmin = FormHelper.GetMetroTextBox("textBoxNomAdmin", 3);
            this.panelType = new FlowLayoutPanel { Name = "panelType", TabIndex = 4, Dock = DockStyle.Fill, Margin = new Padding(0) };
            this.radioAlphanumerique = new MetroRadioButton { Name = "radioAlphanumerique", Text = "Alphanumérique", AutoSize = true, UseSelectable = true };
            this.radioNumerique = new MetroRadioButton { Name = "radioNumerique", Text = "Numérique", AutoSize = true, UseSelectable = true };
            this.radioDate = new MetroRadioButton { Name = "radioDate", Text = "Date", AutoSize = true, UseSelectable = true };
            this.radioListe = new MetroRadioButton { Name = "radioListe", Text = "Liste", AutoSize = true, UseSelectable = true };
            this.comboBoxUniteMesure = new MetroComboBox { Name = "comboBoxUniteMesure", TabIndex = 5, Dock = DockStyle.Fill, UseSelectable = true };
            this.listBoxValeurs = new ListBox { Name = "listBoxValeurs", TabIndex = 6, Dock = DockStyle.Fill, IntegralHeight = false };
            this.panelValeur = new FlowLayoutPanel { Name = "panelValeur", Dock = DockStyle.Fill, AutoSize = true, Margin = new Padding(0) };
            this.textBoxValeur = new MetroTextBox { Name = "textBoxValeur", TabIndex = 7, Width = 170 };
            this.boutonAjouterValeur = new MetroButton { Name = "boutonAjouterValeur", TabIndex = 8, Size = new Size(95, 25), Text = "Ajouter", UseSelectable = true };
            this.boutonSupprimerValeur = new MetroButton { Name = "boutonSupprimerValeur", TabIndex = 9, Size = new Size(95, 25), Text = "Supprimer", UseSelectable = true };
            this.panelBoutons = new FlowLayoutPanel { Name = "panelBoutons", AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            this.boutonAnnuler = new MetroButton { Name = "boutonAnnuler", Size = new Size(95, 25), TabIndex = 11, Text = "Annuler", DialogResult = DialogResult.Cancel, UseSelectable = true };
            this.boutonEnregistrer = new MetroButton { Name = "boutonEnregistrer", Size = new Size(95, 25), TabIndex = 10, Text = "Enregistrer", DialogResult = DialogResult.OK, UseSelectable = true };
            this.panelPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.AutoSize = false;
            this.panelPrincipal.ColumnCount = 2;
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelCategorie", "Famille :"), 0, 0);
            this.panelPrincipal.Controls.Add(this.comboBoxCategorie, 1, 0);
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelNom", "Nom :"), 0, 1);
            this.panelPrincipal.Controls.Add(this.textBoxNom, 1, 1);
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelNomAdmin", "Nom admin :"), 0, 2);
            this.panelPrincipal.Controls.Add(this.textBoxNomAdmin, 1, 2);
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelType", "Type :"), 0, 3);
            this.panelPrincipal.Controls.Add(this.panelType, 1, 3);
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelUniteMesure", "Unité :"), 0, 4);
            this.panelPrincipal.Controls.Add(this.comboBoxUniteMesure, 1, 4);
            this.panelPrincipal.Controls.Add(FormHelper.GetMetroLabel("labelValeurs", "Valeurs de la liste :", AnchorStyles.Left | AnchorStyles.Top), 0, 5);
            this.panelPrincipal.Controls.Add(this.listBoxValeurs, 1, 5);
            this.panelPrincipal.Controls.Add(this.panelValeur, 1, 6);
            this.panelPrincipal.Controls.Add(this.panelBoutons, 0, 7);
            this.panelPrincipal.SetColumnSpan(this.panelBoutons, 2);
            this.panelPrincipal.RowCount = 8;
            for (int i = 0; i < 5; i++)
            {
                this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            }
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelPrincipal.RowStyles.Add(new RowStyle());
            this.panelPrincipal.RowStyles.Add(new RowStyle());
            this.textBoxNom.MaxLength = 255;
            this.textBoxNomAdmin.MaxLength = 255;
            this.panelType.Controls.AddRange(new Control[] { this.radioAlphanumerique, this.radioNumerique, this.radioDate, this.radioListe });
            this.panelValeur.Controls.AddRange(new Control[] { this.textBoxValeur, this.boutonAjouterValeur, this.boutonSupprimerValeur });
            this.boutonAjouterValeur.Click += (sender, e) => AjouterValeur();
            this.boutonSupprimerValeur.Click += (sender, e) => SupprimerValeur();
            // 
            // panelBoutons
            // 
            this.panelBoutons.Controls.Add(this.boutonAnnuler);
            this.panelBoutons.Controls.Add(this.boutonEnregistrer);
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            this.boutonEnregistrer.Click += (sender, e) => Enregistrer();
            // 
            // CaracteristiqueForm
            // 
            this.CancelButton = this.boutonAnnuler;
            this.ClientSize = new Size(560, 480);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "CaracteristiqueForm";
            this.Padding = new Padding(20, 20, 20, 10);
            this.Text = "Caractéristique";
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Composants
    }
}

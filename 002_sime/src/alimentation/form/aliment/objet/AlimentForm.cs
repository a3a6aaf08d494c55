/*
 * Edits a single food item held by an AlimentVue. Controls are bound to the item's properties
 * through AjouterLienPropertyControl. GererAffichage redraws everything from the item, then
 * enables controls according to whether modification is allowed. Some lists and grids are outside
 * the bindings: sites, main site, characteristic values, ingredients and numbers. The Afficher
 * methods fill these, and the matching handlers write user changes back to the item.
 * miseAJourEnCours is raised while the form refills combos and the site list itself, so the change
 * handlers do not echo those fills into the item. A successful save sets enregistre, after which
 * closing returns OK.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.numerotation;
using sime.alimentation.form.aliment.selection;
using sime.alimentation.vues.aliment.objet;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.form;
using sime.commun_alimentation.vues.util.classes;

namespace sime.alimentation.form.aliment.objet
{
    /// <summary>
    /// Aliment : famille, nom, nom abrégé, date, matière première (aliment simple), unité, sites et
    /// site principal, commentaire, valeurs des caractéristiques de la famille, ingrédients (mélange)
    /// et numéros. Un
    /// aliment enregistré s'ouvre en visualisation, d'où il peut être modifié ou dupliqué. Le
    /// contrôle est celui de la vue.
    /// </summary>
    public class AlimentForm : DraverexBusinessBdForm
    {
        #region Attributs

        private TableLayoutPanel panelPrincipal;
        private MetroLabel labelCodeValeur;
        private MetroComboBox comboBoxCategorie;
        private MetroTextBox textBoxNom;
        private MetroTextBox textBoxNomAbrege;
        private MetroLabel labelDate;
        private DRAVEREXDateTimePicker dateTimePickerDate;
        private MetroComboBox comboBoxMatierePremiere;
        private MetroComboBox comboBoxUniteMesure;
        private CheckedListBox checkedListBoxSites;
        private MetroComboBox comboBoxSitePrincipal;
        private MetroTextBox textBoxCommentaire;
        private DataGridView dataGridViewCaracteristiques;
        private MetroLabel labelIngredients;
        private DataGridView dataGridViewIngredients;
        private MetroButton boutonIngredients;
        private DataGridView dataGridViewNumeros;
        private FlowLayoutPanel panelNumeros;
        private MetroButton boutonAjouterNumero;
        private MetroButton boutonSupprimerNumero;
        private FlowLayoutPanel panelBoutons;
        private MetroButton boutonModifier;
        private MetroButton boutonDupliquer;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;
        private MetroButton boutonFermer;

        /// <summary>
        /// Vrai pendant que le formulaire remplit lui-même ses listes : les changements ne sont
        /// alors pas reportés dans l'aliment.
        /// </summary>
        private bool miseAJourEnCours;

        /// <summary>
        /// Vrai dès qu'un enregistrement a réussi : la fenêtre rend alors OK à sa fermeture.
        /// </summary>
        private bool enregistre;

        private AlimentVue Vue
        {
            // The cast holds because both constructors hand an AlimentVue to the base, as does
            // GetVueDuplication.
            get { return (AlimentVue)vue; }
        }

        private Aliment Aliment
        {
            get { return Vue.Aliment; }
        }

        #endregion Attributs

        #region Constructeurs

        public AlimentForm(Aliment aliment)
            : this(new AlimentVue(aliment))
        {
        }

        /// <summary>
        /// Ouvre l'aliment d'une vue déjà construite : nouvel aliment d'une famille ou d'un site,
        /// copie d'un aliment.
        /// </summary>
        public AlimentForm(AlimentVue vue)
            : base(vue)
        {
            InitializeComponent();

            // A change of family runs ChangerCategorie, which redraws the raw materials and
            // characteristics that depend on the family.
            AjouterLienPropertyControl(Aliment.CHAMP_CATEGORIE, comboBoxCategorie, false, (sender, e) => ChangerCategorie());
            AjouterLienPropertyControl(Aliment.CHAMP_NOM, textBoxNom);
            AjouterLienPropertyControl(Aliment.CHAMP_NOM_ABREGE, textBoxNomAbrege);
            AjouterLienPropertyControl(Aliment.CHAMP_DATE, dateTimePickerDate);
            AjouterLienPropertyControl("MatierePremiere", comboBoxMatierePremiere);
            AjouterLienPropertyControl(Aliment.CHAMP_UNITE_MESURE, comboBoxUniteMesure);
            AjouterLienPropertyControl(Aliment.CHAMP_LIENS_SITE_ALIMENT, panelPrincipal);
            AjouterLienPropertyControl(Aliment.CHAMP_SITE_PRINCIPAL, comboBoxSitePrincipal);
            AjouterLienPropertyControl("Commentaire", textBoxCommentaire);
            AjouterLienPropertyControl(Aliment.CHAMP_NUMEROS, dataGridViewNumeros);
            AjouterLienPropertyControl(Aliment.CHAMP_INGREDIENTS, dataGridViewIngredients);

            // Fills and enables the controls before the form is first shown, so an existing item
            // opens already displayed.
            GererAffichage();
        }

        #endregion Constructeurs

        #region Méthodes protégées

        protected override void GererAffichage()
        {
            bool modification = IsModificationAutorisee();
            // Only in edit mode, and before the display, the view sets the family's
            // characteristics on the item, so the grid below reflects what it set.
            if (modification)
            {
                Vue.SetCaracteristiquesCategorieAliment();
            }
            AfficherAliment();

            // Family and raw material can only change on a simple item; a mixture is confined to
            // the single mixture family offered in AfficherAliment.
            comboBoxCategorie.Enabled = modification && Aliment.IsSimple;
            textBoxNom.ReadOnly = !modification;
            textBoxNomAbrege.ReadOnly = !modification;
            dateTimePickerDate.Enabled = modification;
            comboBoxMatierePremiere.Enabled = modification && Aliment.IsSimple;
            comboBoxUniteMesure.Enabled = modification;
            checkedListBoxSites.Enabled = modification;
            comboBoxSitePrincipal.Enabled = modification;
            textBoxCommentaire.ReadOnly = !modification;
            dataGridViewCaracteristiques.ReadOnly = !modification;
            // Only the value column (1) stays editable: the name (0) and unit (2) columns are
            // locked even in edit mode.
            dataGridViewCaracteristiques.Columns[0].ReadOnly = true;
            dataGridViewCaracteristiques.Columns[2].ReadOnly = true;
            panelNumeros.Enabled = modification;
            labelIngredients.Visible = Aliment.IsMelange;
            dataGridViewIngredients.Visible = Aliment.IsMelange;
            boutonIngredients.Visible = modification && Aliment.IsMelange;

            boutonModifier.Visible = !modification;
            // Duplicating needs a stored item, recognised by a non-zero Id; the history window
            // uses the same test.
            boutonDupliquer.Visible = !modification && Aliment.Id != 0;
            boutonEnregistrer.Visible = modification;
            boutonAnnuler.Visible = modification;
            Text = Vue.ModeAffichage == sime.alimentation.enums.EnumModeAffichage.duplication ? "Aliment (copie)" : "Aliment";
        }

        protected override void Fermer()
        {
            // When the form is shown modally, setting DialogResult closes it with OK; otherwise
            // the base closing applies.
            if (enregistre)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                base.Fermer();
            }
        }

        protected override AbstractDraverexBusinessBdVue GetVueDuplication()
        {
            // The copy is built from the current item in duplication mode, which GererAffichage
            // shows in the title.
            return new AlimentVue(Aliment, true, sime.alimentation.enums.EnumModeAffichage.duplication);
        }

        #endregion Méthodes protégées

        #region Méthodes privées

        /// <summary>
        /// Remplit les listes et tableaux avec l'aliment tenu par la vue.
        /// </summary>
        private void AfficherAliment()
        {
            miseAJourEnCours = true;
            // A new item has no code yet. Example: a mixture with code A12 shows "A12 - mélange".
            labelCodeValeur.Text = (Aliment.Code ?? "(attribué à l'enregistrement)") + (Aliment.IsMelange ? " - mélange" : "");
            // A mixture can only belong to the mixture family, so its combo offers that single
            // entry.
            object[] categories = Aliment.IsMelange ? new object[] { Vue.CategorieMelanges } : Vue.CategoriesAliments.Cast<object>().ToArray();
            FormHelper.InitComboBox(comboBoxCategorie, categories, true, Aliment.Categorie);
            FormHelper.InitComboBox(comboBoxUniteMesure, Vue.UnitesMesure.ToArray<object>(), true, Aliment.UniteMesure);
            dateTimePickerDate.Date = Aliment.Date;
            CategorieAliment racine = Aliment.Categorie == null ? null : Aliment.Categorie.CategorieRacine;
            // The date label comes from the root of the item's family; without a family, root or
            // label it falls back to "Date".
            labelDate.Text = (racine == null || string.IsNullOrWhiteSpace(racine.LibelleDate) ? "Date" : racine.LibelleDate) + " :";

            // Offers the manager's sites plus any site already linked to the item, so a link to
            // another site stays visible and can be unchecked. Union drops duplicates by Equals.
            IEnumerable<Site_Alimentation> sites = Gestionnaire.SitesGestionnaireAlimentation.Union(Aliment.LiensSiteAliment.Select(l => l.Site)).OrderBy(s => s.ToString());
            checkedListBoxSites.Items.Clear();
            foreach (Site_Alimentation site in sites)
            {
                // Runs under the flag so that ChangerSite ignores any ItemCheck raised by adding
                // items already checked.
                checkedListBoxSites.Items.Add(site, Aliment.LiensSiteAliment.Any(l => site.Equals(l.Site)));
            }
            // The flag drops before the dependent lists are drawn; each of those raises and lowers
            // it by itself.
            miseAJourEnCours = false;

            AfficherMatieresPremieres();
            AfficherSitePrincipal();
            AfficherCaracteristiques();
            AfficherIngredients();
            AfficherNumeros();
        }

        private void ChangerCategorie()
        {
            // Ignores selection changes caused by the form refilling the family combo.
            if (miseAJourEnCours)
            {
                return;
            }
            // The view applies the new family first; raw materials and characteristics are then
            // redrawn from the updated item.
            Vue.SelectionCategorie();
            AfficherMatieresPremieres();
            AfficherCaracteristiques();
        }

        private void AfficherMatieresPremieres()
        {
            miseAJourEnCours = true;
            // Only a simple item with a family offers raw materials, sorted by name; otherwise the
            // combo is emptied.
            object[] matieresPremieres = Aliment.IsSimple && Aliment.Categorie != null && Aliment.Categorie.MatieresPremieres != null
                ? Aliment.Categorie.MatieresPremieres.OrderBy(m => m.Nom).Cast<object>().ToArray()
                : new object[0];
            FormHelper.InitComboBox(comboBoxMatierePremiere, matieresPremieres, false, Aliment.MatierePremiere);
            miseAJourEnCours = false;
        }

        private void ChangerSite(ItemCheckEventArgs e)
        {
            if (miseAJourEnCours)
            {
                return;
            }
            // ItemCheck fires before the state changes, so e.NewValue, not the item's current
            // state, tells what the user chose.
            Site_Alimentation site = (Site_Alimentation)checkedListBoxSites.Items[e.Index];
            LienSiteAliment lien = Aliment.LiensSiteAliment.FirstOrDefault(l => site.Equals(l.Site));
            // Adds only when no link exists and removes only an existing one, so each site has at
            // most one link.
            if (e.NewValue == CheckState.Checked && lien == null)
            {
                Aliment.LiensSiteAliment.Add(new LienSiteAliment(site, Aliment, Gestionnaire.DateTravailDefaut));
            }
            else if (e.NewValue != CheckState.Checked && lien != null)
            {
                Aliment.LiensSiteAliment.Remove(lien);
                // The main site must be among the linked sites, so unchecking it clears the main
                // site.
                if (site.Equals(Aliment.SitePrincipal))
                {
                    Aliment.SitePrincipal = null;
                }
            }
            // The main-site combo offers only linked sites, so it is rebuilt after every check
            // change.
            AfficherSitePrincipal();
        }

        private void AfficherSitePrincipal()
        {
            miseAJourEnCours = true;
            object[] sites = Aliment.LiensSiteAliment.Select(l => l.Site).OrderBy(s => s.ToString()).Cast<object>().ToArray();
            FormHelper.InitComboBox(comboBoxSitePrincipal, sites, false, Aliment.SitePrincipal);
            miseAJourEnCours = false;
        }

        /// <summary>
        /// Une ligne par valeur de caractéristique de l'aliment, les principales en premier.
        /// </summary>
        private void AfficherCaracteristiques()
        {
            dataGridViewCaracteristiques.Rows.Clear();
            // Descending order on a boolean puts principal characteristics (true) first; ties are
            // sorted by name.
            IEnumerable<ValeurCaracteristiqueAliment> valeurs = Aliment.ValeursCaracteristiques
                .OrderByDescending(v => v.Caracteristique.IsPrincipale)
                .ThenBy(v => v.Caracteristique.Nom);
            foreach (ValeurCaracteristiqueAliment valeur in valeurs)
            {
                UniteMesure unite = valeur.Caracteristique.UniteMesure;
                int index = dataGridViewCaracteristiques.Rows.Add(valeur.Caracteristique.Nom, valeur.Valeur, unite == null ? "" : unite.NomCourt);
                // Each row keeps its value object in Tag, which ChangerValeurCaracteristique and
                // the history window read back.
                dataGridViewCaracteristiques.Rows[index].Tag = valeur;
            }
        }

        private void ChangerValeurCaracteristique(int ligne)
        {
            // Rows without a value object in Tag are ignored.
            ValeurCaracteristiqueAliment valeur = dataGridViewCaracteristiques.Rows[ligne].Tag as ValeurCaracteristiqueAliment;
            if (valeur != null)
            {
                object texte = dataGridViewCaracteristiques.Rows[ligne].Cells[1].Value;
                // Blank input stores null; other input is trimmed, so "  12,5 " becomes "12,5".
                valeur.Valeur = texte == null || string.IsNullOrWhiteSpace(texte.ToString()) ? null : texte.ToString().Trim();
                // Each edited value takes the item's date, not the current date.
                valeur.DateValeur = Aliment.Date;
            }
        }

        /// <summary>
        /// Historique des valeurs d'une caractéristique de l'aliment enregistré (double clic sur son nom).
        /// </summary>
        private void OuvrirHistoriqueCaracteristique(int ligne, int colonne)
        {
            // Only a double click on the name column of a real row opens the history; the header
            // row has index -1. The history also requires a saved item.
            ValeurCaracteristiqueAliment valeur = ligne >= 0 && colonne == 0 ? dataGridViewCaracteristiques.Rows[ligne].Tag as ValeurCaracteristiqueAliment : null;
            if (valeur != null && Aliment.Id != 0)
            {
                FormHelper.OuvrirFenetreModale(this, new sime.alimentation.form.caracteristique.HistoriqueCaracteristiqueForm(Aliment, valeur.Caracteristique));
            }
        }

        /// <summary>
        /// Ingrédients d'un mélange et leurs pourcentages.
        /// </summary>
        private void AfficherIngredients()
        {
            dataGridViewIngredients.Rows.Clear();
            // Rows are sorted by ingredient name. N2 shows two decimals with the current culture's
            // separators; 33.333 appears as 33.33 in an invariant-like format.
            foreach (IngredientAliment ingredient in Aliment.Ingredients.OrderBy(i => i.AlimentIngredient.ToString()))
            {
                dataGridViewIngredients.Rows.Add(ingredient.AlimentIngredient.ToString(), ingredient.Pourcentage.ToString("N2"));
            }
        }

        /// <summary>
        /// Choix des ingrédients du mélange et de leurs pourcentages, parmi les aliments du site
        /// principal ou, sans site principal, parmi ceux des familles.
        /// </summary>
        private void ModifierIngredients()
        {
            // Both dialogs start from the current ingredients; the item changes only when a dialog
            // closes with OK.
            if (Aliment.SitePrincipal == null)
            {
                SelectionIngredientsForm<Aliment> selection = new SelectionIngredientsForm<Aliment>(Gestionnaire.DateTravailDefaut, Aliment, Aliment.Ingredients);
                if (FormHelper.OuvrirFenetreModale(this, selection) == DialogResult.OK)
                {
                    ChangerIngredients(selection.IngredientsSelectionnes);
                }
            }
            else
            {
                SelectionIngredientsParSitesForm<Aliment> selection = new SelectionIngredientsParSitesForm<Aliment>(Gestionnaire.DateTravailDefaut, Aliment.SitePrincipal, Aliment, Aliment.Ingredients);
                if (FormHelper.OuvrirFenetreModale(this, selection) == DialogResult.OK)
                {
                    ChangerIngredients(selection.IngredientsSelectionnes);
                }
            }
        }

        private void ChangerIngredients(IEnumerable<Ingredient<Aliment>> ingredients)
        {
            // The selection is merged into the item's current ingredient collection, then the grid
            // is redrawn from it.
            IngredientAliment.Merge(Aliment.Ingredients, ingredients.ToList());
            AfficherIngredients();
        }

        private void AfficherNumeros()
        {
            dataGridViewNumeros.Rows.Clear();
            // Numbers without a type sort first under an empty name.
            foreach (NumeroAliment numero in Aliment.Numeros.OrderBy(n => n.TypeNumero == null ? "" : n.TypeNumero.Nom))
            {
                int index = dataGridViewNumeros.Rows.Add(numero.TypeNumero == null ? "" : numero.TypeNumero.Nom, numero.Valeur);
                dataGridViewNumeros.Rows[index].Tag = numero;
            }
        }

        private void AjouterNumero()
        {
            // The number is linked to the item before the dialog, but joins the item's list only
            // on OK, so cancelling adds nothing.
            NumeroAliment numero = new NumeroAliment { Aliment = Aliment };
            if (new NumeroAlimentForm(numero, Vue.TypesNumeroNonUtilises).Afficher(this) == DialogResult.OK)
            {
                Aliment.Numeros.Add(numero);
                AfficherNumeros();
            }
        }

        private void ModifierNumero()
        {
            NumeroAliment numero = dataGridViewNumeros.CurrentRow == null ? null : dataGridViewNumeros.CurrentRow.Tag as NumeroAliment;
            // panelNumeros.Enabled serves as the edit-mode test, because the grid's double click
            // also fires in view mode.
            if (numero != null && panelNumeros.Enabled && new NumeroAlimentForm(numero).Afficher(this) == DialogResult.OK)
            {
                AfficherNumeros();
            }
        }

        private void SupprimerNumero()
        {
            NumeroAliment numero = dataGridViewNumeros.CurrentRow == null ? null : dataGridViewNumeros.CurrentRow.Tag as NumeroAliment;
            if (numero == null)
            {
                return;
            }
            string message;
            // The view decides whether the number can go; a refusal shows its message and leaves
            // the list unchanged.
            if (Vue.IsSuppressionPossible(numero, out message))
            {
                Aliment.Numeros.Remove(numero);
                AfficherNumeros();
            }
            else
            {
                AfficheurMessage.Instance.AfficherMessageErreur(message, this);
            }
        }

        #endregion Méthodes privées

        #region Composants

        /// <summary>
        /// Builds the controls in code. Label/control pairs in lignes fill a two-column table, one
        /// row per pair; a null label leaves the first cell empty. Grids take percentage heights
        /// (characteristics 50, sites, ingredients and numbers 25), the number buttons auto-size,
        /// and other rows are 30 pixels high. The buttons row spans both columns at the end. Saving
        /// first ends any grid edit so a typed value reaches the item. It then ORs the result into
        /// enregistre, so a later failed save does not undo an earlier success.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPrincipal = FormHelper.GetTableLayoutPanel("panelPrincipal");
            this.labelCodeValeur = FormHelper.GetMetroLabel("labelCodeValeur", "");
            this.comboBoxCategorie = new MetroComboBox { Name = "comboBoxCategorie", TabIndex = 1, Dock = DockStyle.Fill, UseSelectable = true };
            this.textBoxNom = FormHelper.GetMetroTextBox("textBoxNom", 2);
            this.textBoxNomAbrege = FormHelper.GetMetroTextBox("textBoxNomAbrege", 3);
            this.labelDate = FormHelper.GetMetroLabel("labelDate", "Date :");
            this.dateTimePickerDate = new DRAVEREXDateTimePicker { Name = "dateTimePickerDate", TabIndex = 4, Format = DateTimePickerFormat.Short, Width = 130 };
            this.comboBoxMatierePremiere = new MetroComboBox { Name = "comboBoxMatierePremiere", TabIndex = 5, Dock = DockStyle.Fill, UseSelectable = true };
            this.comboBoxUniteMesure = new MetroComboBox { Name = "comboBoxUniteMesure", TabIndex = 6, Dock = DockStyle.Fill, UseSelectable = true };
            this.checkedListBoxSites = new CheckedListBox { Name = "checkedListBoxSites", TabIndex = 7, Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            this.comboBoxSitePrincipal = new MetroComboBox { Name = "comboBoxSitePrincipal", TabIndex = 8, Dock = DockStyle.Fill, UseSelectable = true };
            this.textBoxCommentaire = FormHelper.GetMetroTextBox("textBoxCommentaire", 9);
            this.dataGridViewCaracteristiques = new DataGridView { Name = "dataGridViewCaracteristiques", TabIndex = 10, Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            this.labelIngredients = FormHelper.GetMetroLabel("labelIngredients", "Ingrédients :", AnchorStyles.Left | AnchorStyles.Top);
            this.dataGridViewIngredients = new DataGridView { Name = "dataGridViewIngredients", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, ReadOnly = true };
            this.boutonIngredients = new MetroButton { Name = "boutonIngredients", Size = new Size(150, 25), Text = "Modifier les ingrédients", UseSelectable = true };
            this.dataGridViewNumeros = new DataGridView { Name = "dataGridViewNumeros", TabIndex = 11, Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            this.panelNumeros = new FlowLayoutPanel { Name = "panelNumeros", AutoSize = true, Dock = DockStyle.Fill, Margin = new Padding(0) };
            this.boutonAjouterNumero = new MetroButton { Name = "boutonAjouterNumero", TabIndex = 12, Size = new Size(95, 25), Text = "Ajouter", UseSelectable = true };
            this.boutonSupprimerNumero = new MetroButton { Name = "boutonSupprimerNumero", TabIndex = 13, Size = new Size(95, 25), Text = "Supprimer", UseSelectable = true };
            this.panelBoutons = new FlowLayoutPanel { Name = "panelBoutons", AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            this.boutonFermer = new MetroButton { Name = "boutonFermer", Size = new Size(95, 25), TabIndex = 18, Text = "Fermer", UseSelectable = true };
            this.boutonAnnuler = new MetroButton { Name = "boutonAnnuler", Size = new Size(95, 25), TabIndex = 17, Text = "Annuler", UseSelectable = true };
            this.boutonEnregistrer = new MetroButton { Name = "boutonEnregistrer", Size = new Size(95, 25), TabIndex = 16, Text = "Enregistrer", UseSelectable = true };
            this.boutonDupliquer = new MetroButton { Name = "boutonDupliquer", Size = new Size(95, 25), TabIndex = 15, Text = "Dupliquer", UseSelectable = true };
            this.boutonModifier = new MetroButton { Name = "boutonModifier", Size = new Size(95, 25), TabIndex = 14, Text = "Modifier", UseSelectable = true };
            this.panelPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.AutoSize = false;
            this.panelPrincipal.ColumnCount = 2;
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Control[] lignes =
            {
                FormHelper.GetMetroLabel("labelCode", "Code :"), this.labelCodeValeur,
                FormHelper.GetMetroLabel("labelCategorie", "Famille :"), this.comboBoxCategorie,
                FormHelper.GetMetroLabel("labelNom", "Nom :"), this.textBoxNom,
                FormHelper.GetMetroLabel("labelNomAbrege", "Nom abrégé :"), this.textBoxNomAbrege,
                this.labelDate, this.dateTimePickerDate,
                FormHelper.GetMetroLabel("labelMatierePremiere", "Matière première :"), this.comboBoxMatierePremiere,
                FormHelper.GetMetroLabel("labelUniteMesure", "Unité :"), this.comboBoxUniteMesure,
                FormHelper.GetMetroLabel("labelSites", "Sites :", AnchorStyles.Left | AnchorStyles.Top), this.checkedListBoxSites,
                FormHelper.GetMetroLabel("labelSitePrincipal", "Site principal :"), this.comboBoxSitePrincipal,
                FormHelper.GetMetroLabel("labelCommentaire", "Commentaire :"), this.textBoxCommentaire,
                FormHelper.GetMetroLabel("labelCaracteristiques", "Caractéristiques :", AnchorStyles.Left | AnchorStyles.Top), this.dataGridViewCaracteristiques,
                this.labelIngredients, this.dataGridViewIngredients,
                null, this.boutonIngredients,
                FormHelper.GetMetroLabel("labelNumeros", "Numéros :", AnchorStyles.Left | AnchorStyles.Top), this.dataGridViewNumeros,
                null, this.panelNumeros,
            };
            this.panelPrincipal.RowCount = lignes.Length / 2 + 1;
            for (int i = 0; i < lignes.Length / 2; i++)
            {
                if (lignes[2 * i] != null)
                {
                    this.panelPrincipal.Controls.Add(lignes[2 * i], 0, i);
                }
                this.panelPrincipal.Controls.Add(lignes[2 * i + 1], 1, i);
                bool tableau = lignes[2 * i + 1] is DataGridView || lignes[2 * i + 1] is CheckedListBox;
                this.panelPrincipal.RowStyles.Add(tableau ? new RowStyle(SizeType.Percent, lignes[2 * i + 1] == this.dataGridViewCaracteristiques ? 50F : 25F)
                                                          : lignes[2 * i + 1] == this.panelNumeros ? new RowStyle() : new RowStyle(SizeType.Absolute, 30F));
            }
            this.panelPrincipal.Controls.Add(this.panelBoutons, 0, lignes.Length / 2);
            this.panelPrincipal.SetColumnSpan(this.panelBoutons, 2);
            this.panelPrincipal.RowStyles.Add(new RowStyle());
            this.textBoxNom.MaxLength = 255;
            this.textBoxNomAbrege.MaxLength = 100;
            this.checkedListBoxSites.ItemCheck += (sender, e) => ChangerSite(e);
            this.dateTimePickerDate.ValueChanged += (sender, e) =>
            {
                if (!miseAJourEnCours)
                {
                    Aliment.Date = dateTimePickerDate.Date;
                }
            };
            // 
            // dataGridViewCaracteristiques
            // 
            this.dataGridViewCaracteristiques.Columns.Add(new DataGridViewTextBoxColumn { Name = "colonneCaracteristique", HeaderText = "Caractéristique", Width = 220 });
            this.dataGridViewCaracteristiques.Columns.Add(new DataGridViewTextBoxColumn { Name = "colonneValeur", HeaderText = "Valeur", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            this.dataGridViewCaracteristiques.Columns.Add(new DataGridViewTextBoxColumn { Name = "colonneUnite", HeaderText = "Unité", Width = 70 });
            this.dataGridViewCaracteristiques.CellEndEdit += (sender, e) => ChangerValeurCaracteristique(e.RowIndex);
            this.dataGridViewCaracteristiques.CellDoubleClick += (sender, e) => OuvrirHistoriqueCaracteristique(e.RowIndex, e.ColumnIndex);
            // 
            // dataGridViewIngredients
            // 
            this.dataGridViewIngredients.Columns.Add(new DataGridViewTextBoxColumn { Name = "colonneIngredient", HeaderText = "Ingrédient", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            this.dataGridViewIngredients.Columns.Add(new DataGridViewTextBoxColumn { Name = "colonnePourcentage", HeaderText = "Pourcentage", Width = 100 });
            this.boutonIngredients.Click += (sender, e) => ModifierIngredients();
            // 
            // dataGridViewNumeros
            // 
            this.dataGridViewNumeros.Columns.Add(new DataGridViewTextBoxColumn { Name = "colonneTypeNumero", HeaderText = "Type de numéro", Width = 220 });
            this.dataGridViewNumeros.Columns.Add(new DataGridViewTextBoxColumn { Name = "colonneNumero", HeaderText = "Numéro", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            this.dataGridViewNumeros.CellDoubleClick += (sender, e) => ModifierNumero();
            this.panelNumeros.Controls.AddRange(new Control[] { this.boutonAjouterNumero, this.boutonSupprimerNumero });
            this.boutonAjouterNumero.Click += (sender, e) => AjouterNumero();
            this.boutonSupprimerNumero.Click += (sender, e) => SupprimerNumero();
            // 
            // panelBoutons
            // 
            this.panelBoutons.Controls.AddRange(new Control[] { this.boutonFermer, this.boutonAnnuler, this.boutonEnregistrer, this.boutonDupliquer, this.boutonModifier });
            this.boutonFermer.Click += (sender, e) => Fermer();
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            this.boutonEnregistrer.Click += (sender, e) => { dataGridViewCaracteristiques.EndEdit(); enregistre |= Enregistrer(); };
            this.boutonDupliquer.Click += (sender, e) => Dupliquer();
            this.boutonModifier.Click += (sender, e) => Modifier();
            // 
            // AlimentForm
            // 
            this.ClientSize = new Size(640, 720);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "AlimentForm";
            this.Padding = new Padding(20, 20, 20, 10);
            this.Text = "Aliment";
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Composants
    }
}

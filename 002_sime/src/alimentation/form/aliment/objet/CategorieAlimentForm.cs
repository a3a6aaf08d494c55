/*
 * Edits a food family through a CategorieAlimentVue. Text fields are bound to the family; the
 * parent family and the linked species are chosen in dialogs. A grid ticks which characteristics
 * are kept for the selected species, and which of them are entered on samples. The view holds the
 * selected species link and an index of its characteristic links; the form looks links up and adds
 * or removes them through the view. The family's hash, and through it that of its links, can
 * change with the name or parent, so VerifierEmpreinteCategorie must run before any lookup in
 * those sets. miseAJourEnCours silences grid and combo events while the form refills them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.form.aliment.selection;
using sime.alimentation.form.caracteristique;
using sime.alimentation.vues.aliment.objet;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.aliment.objet
{
    /// <summary>
    /// Famille d'aliments : nom, code et libellé de la date (familles racines seulement),
    /// commentaire, famille parente (sous-familles seulement), espèces de la famille et, pour
    /// l'espèce choisie, les caractéristiques retenues (et celles saisies sur les échantillons).
    /// Les caractéristiques proposées sont celles d'une famille de caractéristiques choisie ; sans
    /// famille choisie, le tableau montre celles déjà retenues pour l'espèce.
    /// </summary>
    public class CategorieAlimentForm : DraverexBusinessBdForm
    {
        #region Attributs

        private TableLayoutPanel panelPrincipal;
        private MetroLabel labelCategorieParente;
        private MetroLabel labelCategorieParenteValeur;
        private MetroButton boutonCategorieParente;
        private MetroLabel labelNom;
        private MetroTextBox textBoxNom;
        private MetroLabel labelCode;
        private MetroTextBox textBoxCode;
        private MetroLabel labelLibelleDate;
        private MetroTextBox textBoxLibelleDate;
        private MetroLabel labelCommentaire;
        private MetroTextBox textBoxCommentaire;
        private MetroLabel labelEspece;
        private MetroComboBox comboBoxEspece;
        private MetroButton boutonEspeces;
        private MetroLabel labelCategorieCaracteristique;
        private MetroLabel labelCategorieCaracteristiqueValeur;
        private MetroButton boutonCategorieCaracteristique;
        private MetroLabel labelCaracteristiques;
        private DataGridView dataGridViewCaracteristiques;
        private DataGridViewTextBoxColumn colonneCaracteristique;
        private DataGridViewCheckBoxColumn colonneRetenue;
        private DataGridViewCheckBoxColumn colonneEchantillon;
        private FlowLayoutPanel panelBoutons;
        private MetroButton boutonModifier;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;

        /// <summary>
        /// Vrai pendant que le formulaire remplit lui-même la liste des espèces ou le tableau des
        /// caractéristiques : les évènements de changement sont alors ignorés.
        /// </summary>
        private bool miseAJourEnCours;

        /// <summary>
        /// Code de hachage de la famille lors du dernier rangement de ses liens. Il dépend du nom et
        /// de la famille parente, comme celui des liens espèce / famille et de leurs
        /// caractéristiques : après une saisie qui le change, ces ensembles (et l'index des liens
        /// tenu par la vue) sont reconstruits avant tout usage.
        /// </summary>
        private int empreinteCategorie;

        /// <summary>
        /// Liens espèce / famille retirés dans cette fenêtre : une espèce choisie de nouveau retrouve
        /// son lien et ses caractéristiques, comme dans l'index de la vue.
        /// </summary>
        private readonly List<LienEspeceCategorieAliment> liensRetires = new List<LienEspeceCategorieAliment>();

        private CategorieAlimentVue Vue
        {
            get { return (CategorieAlimentVue)vue; }
        }

        private CategorieAliment Categorie
        {
            get { return Vue.CategorieAliment; }
        }

        private Espece_Alimentation EspeceSelectionnee
        {
            // Null when the combo is empty or nothing is selected.
            get { return comboBoxEspece.GetSelectedItem() as Espece_Alimentation; }
        }

        #endregion Attributs

        #region Constructeur

        public CategorieAlimentForm(CategorieAliment categorieAliment)
            : base(new CategorieAlimentVue(categorieAliment, Gestionnaire.DateTravailDefaut))
        {
            InitializeComponent();

            AjouterLienPropertyControl(CategorieAliment.CHAMP_NOM, textBoxNom);
            AjouterLienPropertyControl(CategorieAliment.CHAMP_CODE, textBoxCode);
            AjouterLienPropertyControl(CategorieAliment.CHAMP_LIBELLE_DATE, textBoxLibelleDate);
            AjouterLienPropertyControl(CategorieAliment.CHAMP_COMMENTAIRE, textBoxCommentaire);

            // Records the starting hash so VerifierEmpreinteCategorie can tell when later edits
            // change it.
            empreinteCategorie = Categorie.GetHashCode();
            AfficherCategorieParente();
            // Passing null asks for no particular species, so the first linked species is shown
            // with its characteristics.
            RemplirEspeces(null);
        }

        #endregion Constructeur

        #region Méthodes protégées

        protected override void GererAffichage()
        {
            bool modification = IsModificationAutorisee();
            // Le code et le libellé de la date ne concernent que les familles racines ; une famille
            // racine n'a pas de famille parente à choisir.
            bool racine = Categorie.CategorieParente == null;
            textBoxNom.ReadOnly = !modification;
            textBoxCode.ReadOnly = !(modification && racine);
            textBoxLibelleDate.ReadOnly = !(modification && racine);
            textBoxCommentaire.ReadOnly = !modification;
            boutonCategorieParente.Visible = !racine;
            boutonCategorieParente.Enabled = modification;
            boutonEspeces.Enabled = modification;

            // Ticking needs a selected species link to attach characteristic links to, so the
            // check columns are locked without one.
            bool caracteristiquesModifiables = modification && Vue.LienEspeceCategorieAlimentSelectionne != null;
            colonneRetenue.ReadOnly = !caracteristiquesModifiables;
            colonneEchantillon.ReadOnly = !caracteristiquesModifiables;

            boutonModifier.Visible = !modification;
            boutonEnregistrer.Visible = modification;
            boutonAnnuler.Visible = modification;
        }

        #endregion Méthodes protégées

        #region Méthodes privées

        private void AfficherCategorieParente()
        {
            CategorieAliment categorieParente = Categorie.CategorieParente;
            labelCategorieParenteValeur.Text = categorieParente == null ? "(famille racine)" : categorieParente.Nom;
        }

        /// <summary>
        /// Remplit la liste des espèces liées à la famille et passe à l'espèce donnée si elle y est,
        /// sinon à la première.
        /// </summary>
        private void RemplirEspeces(Espece_Alimentation especeASelectionner)
        {
            object[] especes = Categorie.LiensEspeceCategorieAliment
                .Select(l => l.Espece)
                .Where(e => e != null)
                .OrderBy(e => e.Nom)
                .Cast<object>()
                .ToArray();

            miseAJourEnCours = true;
            FormHelper.InitComboBox(comboBoxEspece, especes, true, especes.Contains(especeASelectionner) ? especeASelectionner : null, "ToString", true);
            miseAJourEnCours = false;

            // Called directly because the SelectedIndexChanged raised by the fill was ignored
            // under the flag.
            ChangerEspece();
        }

        private void ChangerEspece()
        {
            // Rehashes first so the view's lookups run against sets arranged under the current
            // hash.
            VerifierEmpreinteCategorie();
            Vue.ChangementEspece(EspeceSelectionnee);
            AfficherCaracteristiques();
        }

        /// <summary>
        /// Une ligne par caractéristique proposée, cochée quand elle est retenue pour l'espèce
        /// choisie.
        /// </summary>
        private void AfficherCaracteristiques()
        {
            CategorieCaracteristique categorieCaracteristique = Vue.CategorieCaracteristiqueSelectionnee;
            LienEspeceCategorieAliment lienEspece = Vue.LienEspeceCategorieAlimentSelectionne;

            IEnumerable<Caracteristique> caracteristiques;
            if (categorieCaracteristique != null)
            {
                labelCategorieCaracteristiqueValeur.Text = categorieCaracteristique.Nom;
                // A characteristic family without characteristics gives an empty grid.
                caracteristiques = categorieCaracteristique.Caracteristiques ?? Enumerable.Empty<Caracteristique>();
            }
            else
            {
                labelCategorieCaracteristiqueValeur.Text = "(caractéristiques retenues pour l'espèce)";
                // With no characteristic family chosen and no species selected, the grid is empty.
                caracteristiques = lienEspece == null
                    ? Enumerable.Empty<Caracteristique>()
                    : lienEspece.LiensEspeceCategorieAlimentCaracteristique.Select(l => l.Caracteristique);
            }

            miseAJourEnCours = true;
            dataGridViewCaracteristiques.Rows.Clear();
            // Nulls and duplicates are dropped and rows sorted by name.
            foreach (Caracteristique caracteristique in caracteristiques.Where(c => c != null).Distinct().OrderBy(c => c.Nom).ToList())
            {
                // A row is ticked as kept when the view's index holds a link for it; the sample
                // box mirrors that link's flag.
                LienEspeceCategorieAlimentCaracteristique lien = Vue.GetLienEspeceCategorieAlimentCaracteristique(caracteristique);
                dataGridViewCaracteristiques.AddRow(caracteristique, caracteristique.Nom, lien != null, lien != null && lien.IsCaracteristiqueEchantillon);
            }
            miseAJourEnCours = false;

            // The check columns' read-only state depends on whether a species link is selected, so
            // the display is refreshed after every redraw.
            GererAffichage();
        }

        private void AjouterCaracteristique(Caracteristique caracteristique, bool isCaracteristiqueEchantillon)
        {
            // The new link hangs on the selected species link; every caller has already checked
            // that one exists.
            Vue.AjouterLienEspeceCategorieAlimentCaracteristique(new LienEspeceCategorieAlimentCaracteristique
            {
                LienEspeceCategorieAliment = Vue.LienEspeceCategorieAlimentSelectionne,
                Caracteristique = caracteristique,
                IsCaracteristiqueEchantillon = isCaracteristiqueEchantillon
            });
        }

        /// <summary>
        /// Range de nouveau les liens de la famille (et l'index de la vue pour l'espèce choisie)
        /// quand le nom ou la famille parente saisis ont changé son code de hachage.
        /// </summary>
        private void VerifierEmpreinteCategorie()
        {
            int empreinte = Categorie.GetHashCode();
            // Example: after the name is edited the hash differs from the stored one; the stored
            // value is updated and all link sets are rebuilt once.
            if (empreinte != empreinteCategorie)
            {
                empreinteCategorie = empreinte;
                foreach (LienEspeceCategorieAliment lien in Categorie.LiensEspeceCategorieAliment)
                {
                    // Each species link's characteristic set is rebuilt, as well as the family's
                    // own set of species links.
                    Rehacher(lien.LiensEspeceCategorieAlimentCaracteristique);
                }
                Rehacher(Categorie.LiensEspeceCategorieAliment);

                LienEspeceCategorieAliment lienSelectionne = Vue.LienEspeceCategorieAlimentSelectionne;
                if (lienSelectionne != null)
                {
                    // Clearing and then reselecting the species makes the view rebuild its index
                    // from the rehashed links.
                    Vue.ChangementEspece(null);
                    Vue.ChangementEspece(lienSelectionne.Espece);
                }
            }
        }

        /// <summary>
        /// Vide puis remplit l'ensemble avec les mêmes éléments (sans le remplacer : NHibernate suit
        /// l'instance), pour les ranger sous leur code de hachage actuel.
        /// </summary>
        private static void Rehacher<T>(ISet<T> ensemble)
        {
            if (ensemble != null)
            {
                // Copied out first, because a set cannot be modified while it is being enumerated.
                List<T> elements = ensemble.ToList();
                ensemble.Clear();
                foreach (T element in elements)
                {
                    // Reinserting places each element under its current hash, so Contains and
                    // Remove find it again.
                    ensemble.Add(element);
                }
            }
        }

        private static IEnumerable<CategorieAliment> GetCategorieEtDescendantes(CategorieAliment categorie)
        {
            List<CategorieAliment> categories = new List<CategorieAliment> { categorie };
            // A null SousCategories counts as a leaf; otherwise each sub-family adds its whole
            // subtree.
            if (categorie.SousCategories != null)
            {
                foreach (CategorieAliment sousCategorie in categorie.SousCategories)
                {
                    categories.AddRange(GetCategorieEtDescendantes(sousCategorie));
                }
            }
            return categories;
        }

        #endregion Méthodes privées

        #region Evènements

        private void boutonCategorieParente_Click(object sender, EventArgs e)
        {
            // La famille elle-même et ses descendantes ne peuvent pas devenir sa parente.
            SelectionCategorieAlimentForm selection = new SelectionCategorieAlimentForm(Vue.DateTravail, GetCategorieEtDescendantes(Categorie));
            // A cancelled dialog or an empty choice leaves the parent unchanged.
            if (FormHelper.OuvrirFenetreModale(this, selection) == DialogResult.OK && selection.CategorieAlimentSelectionnee != null)
            {
                Categorie.CategorieParente = selection.CategorieAlimentSelectionnee;
                AfficherCategorieParente();
                // The parent feeds the family's hash, so the sets are rebuilt right after the
                // change.
                VerifierEmpreinteCategorie();
            }
        }

        private void boutonEspeces_Click(object sender, EventArgs e)
        {
            // Rehashes before the dialog receives the family and its links.
            VerifierEmpreinteCategorie();
            SelectionLiensEspeceCategorieAlimentForm selection = new SelectionLiensEspeceCategorieAlimentForm(Categorie, Vue.DateTravail);
            if (FormHelper.OuvrirFenetreModale(this, selection) == DialogResult.OK)
            {
                List<LienEspeceCategorieAliment> liensSelectionnes = selection.EspecesSelectionnees.ToList();
                ISet<LienEspeceCategorieAliment> liens = Categorie.LiensEspeceCategorieAliment;

                // Les liens gardés restent les mêmes objets, avec leurs caractéristiques ; un lien
                // retiré part avec les siennes à l'enregistrement.
                List<LienEspeceCategorieAliment> liensConserves = liens.Where(l => liensSelectionnes.Contains(l)).ToList();
                // Example: with links A and B held and B and C returned, B is kept as is, A goes
                // to liensRetires, and C is added. If C had been retired earlier in this window,
                // its old object comes back with its characteristics.
                liensRetires.AddRange(liens.Where(l => !liensSelectionnes.Contains(l)));
                List<LienEspeceCategorieAliment> liensAjoutes = liensSelectionnes
                    .Where(l => !liensConserves.Contains(l))
                    .Select(l => liensRetires.FirstOrDefault(r => r.Equals(l)) ?? l)
                    .ToList();
                // A link brought back leaves the retired list, so it is neither held twice nor
                // treated as removed.
                liensRetires.RemoveAll(r => liensAjoutes.Contains(r));

                // The set is emptied and refilled rather than replaced, so the family keeps the
                // same set instance.
                liens.Clear();
                foreach (LienEspeceCategorieAliment lien in liensConserves.Concat(liensAjoutes))
                {
                    liens.Add(lien);
                }

                Espece_Alimentation espece = EspeceSelectionnee;
                // The selected link may have been removed, so the view's selection is reset.
                // RemplirEspeces then reselects the previous species if it is still linked.
                Vue.ChangementEspece(null);
                RemplirEspeces(espece);
            }
        }

        private void comboBoxEspece_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!miseAJourEnCours)
            {
                ChangerEspece();
            }
        }

        private void boutonCategorieCaracteristique_Click(object sender, EventArgs e)
        {
            SelectionCategorieCaracteristiqueForm selection = new SelectionCategorieCaracteristiqueForm(Vue.DateTravail);
            if (FormHelper.OuvrirFenetreModale(this, selection) == DialogResult.OK)
            {
                Vue.ChangementCategorieCaracteristiques(selection.CategorieCaracteristiqueSelectionnee);
                AfficherCaracteristiques();
            }
        }

        private void dataGridViewCaracteristiques_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Une case cochée est prise en compte tout de suite, sans attendre la sortie de la cellule.
            if (dataGridViewCaracteristiques.IsCurrentCellDirty && dataGridViewCaracteristiques.CurrentCell is DataGridViewCheckBoxCell)
            {
                // Committing raises CellValueChanged at once; without it, a check box change is
                // only reported when the cell loses focus.
                dataGridViewCaracteristiques.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridViewCaracteristiques_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores changes made by the form itself, header rows, the name column, and edits
            // made while no species link is selected.
            if (miseAJourEnCours || e.RowIndex < 0 || Vue.LienEspeceCategorieAlimentSelectionne == null
                || (e.ColumnIndex != colonneRetenue.Index && e.ColumnIndex != colonneEchantillon.Index))
            {
                return;
            }

            VerifierEmpreinteCategorie();

            DataGridViewRow ligne = dataGridViewCaracteristiques.Rows[e.RowIndex];
            Caracteristique caracteristique = (Caracteristique)ligne.Tag;
            // Equals treats a null cell value as unchecked.
            bool retenue = Equals(ligne.Cells[colonneRetenue.Index].Value, true);
            bool echantillon = Equals(ligne.Cells[colonneEchantillon.Index].Value, true);
            LienEspeceCategorieAlimentCaracteristique lien = Vue.GetLienEspeceCategorieAlimentCaracteristique(caracteristique);

            // The flag stops the cell values written below from re-entering this handler.
            miseAJourEnCours = true;
            if (e.ColumnIndex == colonneRetenue.Index)
            {
                if (retenue && lien == null)
                {
                    AjouterCaracteristique(caracteristique, echantillon);
                }
                else if (!retenue && lien != null)
                {
                    Vue.SupprimerLienEspeceCategorieAlimentCaracteristique(lien);
                    // Dropping a characteristic also clears its sample box, since the link
                    // carrying that flag is gone.
                    ligne.Cells[colonneEchantillon.Index].Value = false;
                }
            }
            else if (lien != null)
            {
                // The sample box was toggled on a kept characteristic, so only the link's flag
                // changes.
                lien.IsCaracteristiqueEchantillon = echantillon;
            }
            else if (echantillon)
            {
                // Une caractéristique saisie sur les échantillons est forcément retenue.
                AjouterCaracteristique(caracteristique, true);
                ligne.Cells[colonneRetenue.Index].Value = true;
            }
            miseAJourEnCours = false;
        }

        private void boutonEnregistrer_Click(object sender, EventArgs e)
        {
            // Rehashes so that the sets handed to the save hold their elements under the current
            // hash.
            VerifierEmpreinteCategorie();
            Enregistrer();
        }

        #endregion Evènements

        #region Composants

        /// <summary>
        /// Lays out three columns (label, field, button) and nine rows, with the grid row taking
        /// the remaining height. The check columns share the width 20/20 against 60 for the name.
        /// The Enregistrer and Annuler buttons also carry DialogResult values, so in a modal window
        /// a click on them closes it with OK or Cancel after their handler runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPrincipal = new TableLayoutPanel();
            this.labelCategorieParente = new MetroLabel();
            this.labelCategorieParenteValeur = new MetroLabel();
            this.boutonCategorieParente = new MetroButton();
            this.labelNom = new MetroLabel();
            this.textBoxNom = new MetroTextBox();
            this.labelCode = new MetroLabel();
            this.textBoxCode = new MetroTextBox();
            this.labelLibelleDate = new MetroLabel();
            this.textBoxLibelleDate = new MetroTextBox();
            this.labelCommentaire = new MetroLabel();
            this.textBoxCommentaire = new MetroTextBox();
            this.labelEspece = new MetroLabel();
            this.comboBoxEspece = new MetroComboBox();
            this.boutonEspeces = new MetroButton();
            this.labelCategorieCaracteristique = new MetroLabel();
            this.labelCategorieCaracteristiqueValeur = new MetroLabel();
            this.boutonCategorieCaracteristique = new MetroButton();
            this.labelCaracteristiques = new MetroLabel();
            this.dataGridViewCaracteristiques = new DataGridView();
            this.colonneCaracteristique = new DataGridViewTextBoxColumn();
            this.colonneRetenue = new DataGridViewCheckBoxColumn();
            this.colonneEchantillon = new DataGridViewCheckBoxColumn();
            this.panelBoutons = new FlowLayoutPanel();
            this.boutonModifier = new MetroButton();
            this.boutonEnregistrer = new MetroButton();
            this.boutonAnnuler = new MetroButton();
            this.panelPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCaracteristiques)).BeginInit();
            this.panelBoutons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.ColumnCount = 3;
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle());
            this.panelPrincipal.Controls.Add(this.labelCategorieParente, 0, 0);
            this.panelPrincipal.Controls.Add(this.labelCategorieParenteValeur, 1, 0);
            this.panelPrincipal.Controls.Add(this.boutonCategorieParente, 2, 0);
            this.panelPrincipal.Controls.Add(this.labelNom, 0, 1);
            this.panelPrincipal.Controls.Add(this.textBoxNom, 1, 1);
            this.panelPrincipal.Controls.Add(this.labelCode, 0, 2);
            this.panelPrincipal.Controls.Add(this.textBoxCode, 1, 2);
            this.panelPrincipal.Controls.Add(this.labelLibelleDate, 0, 3);
            this.panelPrincipal.Controls.Add(this.textBoxLibelleDate, 1, 3);
            this.panelPrincipal.Controls.Add(this.labelCommentaire, 0, 4);
            this.panelPrincipal.Controls.Add(this.textBoxCommentaire, 1, 4);
            this.panelPrincipal.Controls.Add(this.labelEspece, 0, 5);
            this.panelPrincipal.Controls.Add(this.comboBoxEspece, 1, 5);
            this.panelPrincipal.Controls.Add(this.boutonEspeces, 2, 5);
            this.panelPrincipal.Controls.Add(this.labelCategorieCaracteristique, 0, 6);
            this.panelPrincipal.Controls.Add(this.labelCategorieCaracteristiqueValeur, 1, 6);
            this.panelPrincipal.Controls.Add(this.boutonCategorieCaracteristique, 2, 6);
            this.panelPrincipal.Controls.Add(this.labelCaracteristiques, 0, 7);
            this.panelPrincipal.Controls.Add(this.dataGridViewCaracteristiques, 1, 7);
            this.panelPrincipal.Controls.Add(this.panelBoutons, 0, 8);
            this.panelPrincipal.SetColumnSpan(this.textBoxNom, 2);
            this.panelPrincipal.SetColumnSpan(this.textBoxCode, 2);
            this.panelPrincipal.SetColumnSpan(this.textBoxLibelleDate, 2);
            this.panelPrincipal.SetColumnSpan(this.textBoxCommentaire, 2);
            this.panelPrincipal.SetColumnSpan(this.dataGridViewCaracteristiques, 2);
            this.panelPrincipal.SetColumnSpan(this.panelBoutons, 3);
            this.panelPrincipal.Dock = DockStyle.Fill;
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.RowCount = 9;
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelPrincipal.RowStyles.Add(new RowStyle());
            this.panelPrincipal.TabIndex = 0;
            // 
            // labelCategorieParente
            // 
            this.labelCategorieParente.Anchor = AnchorStyles.Left;
            this.labelCategorieParente.AutoSize = true;
            this.labelCategorieParente.Name = "labelCategorieParente";
            this.labelCategorieParente.Text = "Famille parente :";
            // 
            // labelCategorieParenteValeur
            // 
            this.labelCategorieParenteValeur.Anchor = AnchorStyles.Left;
            this.labelCategorieParenteValeur.AutoSize = true;
            this.labelCategorieParenteValeur.Name = "labelCategorieParenteValeur";
            // 
            // boutonCategorieParente
            // 
            this.boutonCategorieParente.Name = "boutonCategorieParente";
            this.boutonCategorieParente.Size = new Size(95, 25);
            this.boutonCategorieParente.TabIndex = 1;
            this.boutonCategorieParente.Text = "Choisir...";
            this.boutonCategorieParente.UseSelectable = true;
            this.boutonCategorieParente.Click += new EventHandler(this.boutonCategorieParente_Click);
            // 
            // labelNom
            // 
            this.labelNom.Anchor = AnchorStyles.Left;
            this.labelNom.AutoSize = true;
            this.labelNom.Name = "labelNom";
            this.labelNom.Text = "Nom :";
            // 
            // textBoxNom
            // 
            this.textBoxNom.Dock = DockStyle.Fill;
            this.textBoxNom.MaxLength = 255;
            this.textBoxNom.Name = "textBoxNom";
            this.textBoxNom.TabIndex = 2;
            this.textBoxNom.UseSelectable = true;
            // 
            // labelCode
            // 
            this.labelCode.Anchor = AnchorStyles.Left;
            this.labelCode.AutoSize = true;
            this.labelCode.Name = "labelCode";
            this.labelCode.Text = "Code :";
            // 
            // textBoxCode
            // 
            this.textBoxCode.Dock = DockStyle.Fill;
            this.textBoxCode.MaxLength = 50;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.TabIndex = 3;
            this.textBoxCode.UseSelectable = true;
            // 
            // labelLibelleDate
            // 
            this.labelLibelleDate.Anchor = AnchorStyles.Left;
            this.labelLibelleDate.AutoSize = true;
            this.labelLibelleDate.Name = "labelLibelleDate";
            this.labelLibelleDate.Text = "Libellé de la date :";
            // 
            // textBoxLibelleDate
            // 
            this.textBoxLibelleDate.Dock = DockStyle.Fill;
            this.textBoxLibelleDate.MaxLength = 100;
            this.textBoxLibelleDate.Name = "textBoxLibelleDate";
            this.textBoxLibelleDate.TabIndex = 4;
            this.textBoxLibelleDate.UseSelectable = true;
            // 
            // labelCommentaire
            // 
            this.labelCommentaire.AutoSize = true;
            this.labelCommentaire.Name = "labelCommentaire";
            this.labelCommentaire.Text = "Commentaire :";
            // 
            // textBoxCommentaire
            // 
            this.textBoxCommentaire.Dock = DockStyle.Fill;
            this.textBoxCommentaire.Multiline = true;
            this.textBoxCommentaire.Name = "textBoxCommentaire";
            this.textBoxCommentaire.ScrollBars = ScrollBars.Vertical;
            this.textBoxCommentaire.TabIndex = 5;
            this.textBoxCommentaire.UseSelectable = true;
            // 
            // labelEspece
            // 
            this.labelEspece.Anchor = AnchorStyles.Left;
            this.labelEspece.AutoSize = true;
            this.labelEspece.Name = "labelEspece";
            this.labelEspece.Text = "Espèce :";
            // 
            // comboBoxEspece
            // 
            this.comboBoxEspece.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxEspece.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEspece.Name = "comboBoxEspece";
            this.comboBoxEspece.TabIndex = 6;
            this.comboBoxEspece.UseSelectable = true;
            this.comboBoxEspece.SelectedIndexChanged += new EventHandler(this.comboBoxEspece_SelectedIndexChanged);
            // 
            // boutonEspeces
            // 
            this.boutonEspeces.Name = "boutonEspeces";
            this.boutonEspeces.Size = new Size(95, 25);
            this.boutonEspeces.TabIndex = 7;
            this.boutonEspeces.Text = "Espèces...";
            this.boutonEspeces.UseSelectable = true;
            this.boutonEspeces.Click += new EventHandler(this.boutonEspeces_Click);
            // 
            // labelCategorieCaracteristique
            // 
            this.labelCategorieCaracteristique.Anchor = AnchorStyles.Left;
            this.labelCategorieCaracteristique.AutoSize = true;
            this.labelCategorieCaracteristique.Name = "labelCategorieCaracteristique";
            this.labelCategorieCaracteristique.Text = "Famille de caractéristiques :";
            // 
            // labelCategorieCaracteristiqueValeur
            // 
            this.labelCategorieCaracteristiqueValeur.Anchor = AnchorStyles.Left;
            this.labelCategorieCaracteristiqueValeur.AutoSize = true;
            this.labelCategorieCaracteristiqueValeur.Name = "labelCategorieCaracteristiqueValeur";
            // 
            // boutonCategorieCaracteristique
            // 
            this.boutonCategorieCaracteristique.Name = "boutonCategorieCaracteristique";
            this.boutonCategorieCaracteristique.Size = new Size(95, 25);
            this.boutonCategorieCaracteristique.TabIndex = 8;
            this.boutonCategorieCaracteristique.Text = "Choisir...";
            this.boutonCategorieCaracteristique.UseSelectable = true;
            this.boutonCategorieCaracteristique.Click += new EventHandler(this.boutonCategorieCaracteristique_Click);
            // 
            // labelCaracteristiques
            // 
            this.labelCaracteristiques.AutoSize = true;
            this.labelCaracteristiques.Name = "labelCaracteristiques";
            this.labelCaracteristiques.Text = "Caractéristiques :";
            // 
            // dataGridViewCaracteristiques
            // 
            this.dataGridViewCaracteristiques.AllowUserToAddRows = false;
            this.dataGridViewCaracteristiques.AllowUserToDeleteRows = false;
            this.dataGridViewCaracteristiques.AllowUserToResizeRows = false;
            this.dataGridViewCaracteristiques.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewCaracteristiques.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCaracteristiques.Columns.AddRange(new DataGridViewColumn[] {
                this.colonneCaracteristique,
                this.colonneRetenue,
                this.colonneEchantillon});
            this.dataGridViewCaracteristiques.Dock = DockStyle.Fill;
            this.dataGridViewCaracteristiques.Name = "dataGridViewCaracteristiques";
            this.dataGridViewCaracteristiques.RowHeadersVisible = false;
            this.dataGridViewCaracteristiques.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCaracteristiques.TabIndex = 9;
            this.dataGridViewCaracteristiques.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridViewCaracteristiques_CurrentCellDirtyStateChanged);
            this.dataGridViewCaracteristiques.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewCaracteristiques_CellValueChanged);
            // 
            // colonneCaracteristique
            // 
            this.colonneCaracteristique.FillWeight = 60F;
            this.colonneCaracteristique.HeaderText = "Caractéristique";
            this.colonneCaracteristique.Name = "colonneCaracteristique";
            this.colonneCaracteristique.ReadOnly = true;
            // 
            // colonneRetenue
            // 
            this.colonneRetenue.FillWeight = 20F;
            this.colonneRetenue.HeaderText = "Retenue";
            this.colonneRetenue.Name = "colonneRetenue";
            // 
            // colonneEchantillon
            // 
            this.colonneEchantillon.FillWeight = 20F;
            this.colonneEchantillon.HeaderText = "Échantillons";
            this.colonneEchantillon.Name = "colonneEchantillon";
            // 
            // panelBoutons
            // 
            this.panelBoutons.AutoSize = true;
            this.panelBoutons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelBoutons.Controls.Add(this.boutonAnnuler);
            this.panelBoutons.Controls.Add(this.boutonEnregistrer);
            this.panelBoutons.Controls.Add(this.boutonModifier);
            this.panelBoutons.Dock = DockStyle.Fill;
            this.panelBoutons.FlowDirection = FlowDirection.RightToLeft;
            this.panelBoutons.Margin = new Padding(0);
            this.panelBoutons.Name = "panelBoutons";
            this.panelBoutons.Padding = new Padding(0, 5, 0, 0);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.DialogResult = DialogResult.Cancel;
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new Size(95, 25);
            this.boutonAnnuler.TabIndex = 12;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.DialogResult = DialogResult.OK;
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new Size(95, 25);
            this.boutonEnregistrer.TabIndex = 11;
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += new EventHandler(this.boutonEnregistrer_Click);
            // 
            // boutonModifier
            // 
            this.boutonModifier.Name = "boutonModifier";
            this.boutonModifier.Size = new Size(95, 25);
            this.boutonModifier.TabIndex = 10;
            this.boutonModifier.Text = "Modifier";
            this.boutonModifier.UseSelectable = true;
            this.boutonModifier.Click += (sender, e) => Modifier();
            // 
            // CategorieAlimentForm
            // 
            this.ClientSize = new Size(640, 640);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "CategorieAlimentForm";
            this.Padding = new Padding(20, 60, 20, 10);
            this.Text = "Famille d'aliments";
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCaracteristiques)).EndInit();
            this.panelBoutons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}

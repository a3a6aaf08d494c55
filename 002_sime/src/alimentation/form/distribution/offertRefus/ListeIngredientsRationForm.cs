using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BrightIdeasSoftware;
using MetroFramework.Controls;

using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.vues.distribution.offertRefus;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.distribution.offertRefus
{
    /// <summary>
    /// Pourcentages des ingrédients d'une ration mélangée. La fenêtre travaille sur une copie des
    /// ingrédients : après "Valider" (DialogResult.OK), l'appelant reporte les pourcentages de
    /// <see cref="ListeIngredientsRation"/> dans la ration (RationMelangee.Merge) ; "Annuler" laisse la
    /// ration intacte. Rien n'est enregistré en base ici.
    /// </summary>
    public class ListeIngredientsRationForm : DraverexBusinessBdForm
    {
        #region Attributs

        private Label labelMelange;
        private Label labelIngredients;
        private DRAVEREXObjectListView olvIngredients;
        private Label labelTotal;
        private MetroButton boutonValider;
        private MetroButton boutonAnnuler;
        private MetroButton boutonFermer;

        /// <summary>
        /// Vrai pendant la validation demandée par le bouton "Valider" (voir <see cref="Fermer"/>).
        /// </summary>
        private bool validationEnCours;

        private ListeIngredientsRationVue Vue
        {
            get { return (ListeIngredientsRationVue)vue; }
        }

        /// <summary>
        /// Ingrédients saisis (copie de la liste donnée au constructeur), à reporter dans la ration
        /// quand la fenêtre est validée.
        /// </summary>
        public ListeIngredientsRation ListeIngredientsRation
        {
            get { return Vue.ListeIngredientsRation; }
        }

        #endregion Attributs

        #region Constructeur

        /// <param name="listeIngredientsRation">Ingrédients de la ration ; ils ne sont pas modifiés par la fenêtre.</param>
        public ListeIngredientsRationForm(ListeIngredientsRation listeIngredientsRation)
            : base(new ListeIngredientsRationVue(Copier(listeIngredientsRation)))
        {
            InitializeComponent();

            // Mélange dont la ration est faite (connu par la ration des ingrédients).
            IngredientRation premier = ListeIngredientsRation.Ingredients.FirstOrDefault(i => i.Ration != null && i.Ration.Aliment != null);
            labelMelange.Text = premier == null ? "" : "Mélange d'aliments : " + premier.Ration.Aliment;
            labelMelange.Visible = premier != null;

            olvIngredients.SmallImageList = DRAVEREXIconList.ImageList;
            FormHelper.InitObjectListView(olvIngredients, ListeIngredientsRation.Ingredients.OrderBy(i => i.ToString()).ToList(), GetColonnes());
            AjouterLienPropertyControl(ListeIngredientsRation.CHAMP_INGREDIENTS, olvIngredients);

            AfficherTotal();
            GererAffichage();
        }

        /// <summary>
        /// Copie des ingrédients (même ration, même aliment, même pourcentage) : des ingrédients égaux
        /// à ceux de la liste donnée, pour RationMelangee.Merge.
        /// </summary>
        private static ListeIngredientsRation Copier(ListeIngredientsRation listeIngredientsRation)
        {
            ISet<IngredientRation> ingredients = new HashSet<IngredientRation>();
            if (listeIngredientsRation != null && listeIngredientsRation.Ingredients != null)
            {
                foreach (IngredientRation ingredient in listeIngredientsRation.Ingredients)
                {
                    ingredients.Add(new IngredientRation(ingredient));
                }
            }
            return new ListeIngredientsRation(ingredients);
        }

        #endregion Constructeur

        #region Méthodes protégées

        protected override void GererAffichage()
        {
            bool modification = IsModificationAutorisee();
            olvIngredients.CellEditActivation = modification ? ObjectListView.CellEditActivateMode.SingleClick : ObjectListView.CellEditActivateMode.None;
            boutonValider.Visible = modification;
            boutonAnnuler.Visible = modification;
            boutonFermer.Visible = !modification;
        }

        /// <summary>
        /// Fermeture après une validation acceptée : résultat OK pour l'appelant. Le bouton "Valider"
        /// ne porte pas DialogResult.OK : sous Mono, ce réglage ferme la fenêtre modale dès le clic,
        /// même quand les pourcentages sont refusés.
        /// </summary>
        protected override void Fermer()
        {
            if (validationEnCours && Modal)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                base.Fermer();
            }
        }

        #endregion Méthodes protégées

        #region Méthodes privées

        private static OLVColumn[] GetColonnes()
        {
            return new OLVColumn[]
            {
                new OLVColumn
                {
                    AspectName = Ingredient<RationMelangee>.CHAMP_ALIMENT_INGREDIENT + "." + Aliment.CHAMP_CODE,
                    ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                    IsEditable = false,
                    Text = "Code"
                },
                new OLVColumn
                {
                    AspectName = Ingredient<RationMelangee>.CHAMP_ALIMENT_INGREDIENT + "." + Aliment.CHAMP_NOM,
                    IsEditable = false,
                    MinimumWidth = 200,
                    Text = "Ingrédient"
                },
                // Seule colonne éditable : éditeur de pourcentage (de 0 à 99,99).
                new SICPAOLVColumnPourcentage
                {
                    AspectName = Ingredient<RationMelangee>.CHAMP_POURCENTAGE,
                    AspectToStringFormat = "{0:N2}",
                    Text = "Pourcentage",
                    TextAlign = HorizontalAlignment.Right
                }
            };
        }

        /// <summary>
        /// Somme des pourcentages, en rouge tant qu'elle ne fait pas 100.
        /// </summary>
        private void AfficherTotal()
        {
            decimal total = ListeIngredientsRation.Ingredients.Sum(i => i.Pourcentage);
            labelTotal.Text = string.Format("Total : {0:N2} %", total);
            labelTotal.ForeColor = total == 100m ? SystemColors.ControlText : Color.Red;
        }

        #endregion Méthodes privées

        #region Evènements

        /// <summary>
        /// La liste est redessinée après chaque saisie de cellule : le total suit.
        /// </summary>
        private void olvIngredients_Invalidated(object sender, InvalidateEventArgs e)
        {
            AfficherTotal();
        }

        /// <summary>
        /// Des pourcentages refusés gardent la fenêtre ouverte ; acceptés, ils la ferment avec OK
        /// (<see cref="Fermer"/>).
        /// </summary>
        private void boutonValider_Click(object sender, EventArgs e)
        {
            validationEnCours = true;
            try
            {
                Enregistrer();
            }
            finally
            {
                validationEnCours = false;
            }
        }

        #endregion Evènements

        #region Composants

        private void InitializeComponent()
        {
            this.labelMelange = new Label();
            this.labelIngredients = new Label();
            this.olvIngredients = new DRAVEREXObjectListView();
            this.labelTotal = new Label();
            this.boutonValider = new MetroButton();
            this.boutonAnnuler = new MetroButton();
            this.boutonFermer = new MetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.olvIngredients)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMelange
            // 
            this.labelMelange.AutoSize = true;
            this.labelMelange.Font = new Font(this.Font, FontStyle.Bold);
            this.labelMelange.Location = new Point(23, 65);
            this.labelMelange.Name = "labelMelange";
            // 
            // labelIngredients
            // 
            this.labelIngredients.AutoSize = true;
            this.labelIngredients.Location = new Point(23, 90);
            this.labelIngredients.Name = "labelIngredients";
            this.labelIngredients.Text = "Pourcentage de chaque ingrédient dans la ration (la somme doit faire 100 %) :";
            // 
            // olvIngredients
            // 
            this.olvIngredients.Location = new Point(23, 110);
            this.olvIngredients.MultiSelect = false;
            this.olvIngredients.Name = "olvIngredients";
            this.olvIngredients.Size = new Size(454, 200);
            this.olvIngredients.TabIndex = 0;
            this.olvIngredients.Invalidated += new InvalidateEventHandler(this.olvIngredients_Invalidated);
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.Location = new Point(23, 318);
            this.labelTotal.Name = "labelTotal";
            // 
            // boutonValider
            // 
            this.boutonValider.Location = new Point(281, 345);
            this.boutonValider.Name = "boutonValider";
            this.boutonValider.Size = new Size(95, 25);
            this.boutonValider.TabIndex = 1;
            this.boutonValider.Text = "Valider";
            this.boutonValider.UseSelectable = true;
            this.boutonValider.Click += new EventHandler(this.boutonValider_Click);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Location = new Point(382, 345);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new Size(95, 25);
            this.boutonAnnuler.TabIndex = 2;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            // 
            // boutonFermer
            // 
            this.boutonFermer.Location = new Point(382, 345);
            this.boutonFermer.Name = "boutonFermer";
            this.boutonFermer.Size = new Size(95, 25);
            this.boutonFermer.TabIndex = 3;
            this.boutonFermer.Text = "Fermer";
            this.boutonFermer.UseSelectable = true;
            this.boutonFermer.Click += (sender, e) => Fermer();
            // 
            // ListeIngredientsRationForm
            // 
            this.ClientSize = new Size(500, 385);
            this.Controls.Add(this.labelMelange);
            this.Controls.Add(this.labelIngredients);
            this.Controls.Add(this.olvIngredients);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.boutonValider);
            this.Controls.Add(this.boutonAnnuler);
            this.Controls.Add(this.boutonFermer);
            this.Name = "ListeIngredientsRationForm";
            this.Text = "Ingrédients de la ration";
            ((System.ComponentModel.ISupportInitialize)(this.olvIngredients)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}

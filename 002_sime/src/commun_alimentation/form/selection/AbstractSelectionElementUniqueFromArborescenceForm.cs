using BrightIdeasSoftware;
using MetroFramework.Forms;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sime.commun_alimentation.form.selection
{
    /// <summary>
    /// Formulaire de sélection d'un élément unique dans une arborescence : l'élément est choisi dans
    /// l'arbre puis retenu par Valider (ou par un double clic sur l'élément).
    /// Seuls les éléments du type de la sélection qui ne sont pas désactivés par la vue peuvent être
    /// retenus ; les autres nœuds (unités, familles parentes...) servent seulement à parcourir l'arbre.
    /// </summary>
    /// <typeparam name="TypeRacine">Le type des racines de l'arborescence.</typeparam>
    /// <typeparam name="TypeArborescence">Le type des éléments de l'arborescence.</typeparam>
    /// <typeparam name="TypeSelection">Le type de l'élément sélectionné.</typeparam>
    public abstract class AbstractSelectionElementUniqueFromArborescenceForm<TypeRacine, TypeArborescence, TypeSelection> : MetroForm
        where TypeRacine : TypeArborescence
        where TypeSelection : TypeArborescence
    {
        /// <summary>
        /// Vue fournissant l'arborescence et gardant l'élément retenu.
        /// </summary>
        private AbstractSelectionElementUniqueFromArborescenceVue<TypeRacine, TypeArborescence, TypeSelection> vue;

        /// <summary>
        /// L'élément retenu par Valider (valeur par défaut tant que rien n'a été validé).
        /// </summary>
        protected TypeSelection ElementSelectionne
        {
            get { return vue.ElementSelectionne; }
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="vue">La vue de sélection sur laquelle s'appuie le formulaire.</param>
        public AbstractSelectionElementUniqueFromArborescenceForm(AbstractSelectionElementUniqueFromArborescenceVue<TypeRacine, TypeArborescence, TypeSelection> vue)
        {
            InitializeComponent();

            // Init la vue
            this.vue = vue;

            tlvChoix.SmallImageList = DRAVEREXIconList.ImageList;

            // Les éléments désactivés restent visibles dans l'arbre mais grisés, ils ne peuvent
            // pas être sélectionnés.
            if (vue.ElementsDesactives != null)
            {
                tlvChoix.DisableObjects(vue.ElementsDesactives.ToList());
            }
        }

        /// <summary>
        /// L'arbre est rempli au chargement, une fois les constructeurs des classes filles exécutés.
        /// </summary>
        private void AbstractSelectionElementUniqueFromArborescenceForm_Load(object sender, EventArgs e)
        {
            InitArborescence();
        }

        /// <summary>
        /// Initialise l'arborescence de choix.
        /// </summary>
        private void InitArborescence()
        {
            // Le TreeListView demande les fils et la possibilité de déplier avec des objets non
            // typés : ils sont convertis avant d'interroger la vue.
            tlvChoix.CanExpandGetter = (x =>
            {
                return vue.CanExpand((TypeArborescence)x);
            });

            tlvChoix.ChildrenGetter = (x =>
            {
                return vue.GetChildren((TypeArborescence)x);
            });

            tlvChoix.Roots = vue.Roots;
        }

        #region Evènements

        private void boutonValider_Click(object sender, EventArgs e)
        {
            if (!RetenirChoix(true))
            {
                // Le bouton Valider ferme la fenêtre par défaut ; DialogResult.None la garde
                // ouverte tant qu'aucun élément valable n'est choisi.
                this.DialogResult = DialogResult.None;
            }
        }

        private void tlvChoix_DoubleClick(object sender, EventArgs e)
        {
            // Un double clic sur un nœud qui ne peut pas être retenu (une unité, une famille
            // parente...) ne fait que le déplier : pas de message d'erreur.
            if (RetenirChoix(false))
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion

        #region Validation du formulaire

        /// <summary>
        /// Retient l'élément sélectionné dans l'arbre s'il peut l'être.
        /// </summary>
        /// <param name="afficherErreur">Indique s'il faut afficher un message quand aucun élément valable n'est sélectionné.</param>
        /// <returns>Vrai si un élément a été retenu.</returns>
        private bool RetenirChoix(bool afficherErreur)
        {
            object choix = tlvChoix.SelectedObject;

            if (!IsChoixPossible(choix))
            {
                if (afficherErreur)
                {
                    AfficheurMessage.Instance.AfficherMessageErreur("Veuillez sélectionner un élément.", this);
                }

                return false;
            }

            vue.ElementSelectionne = (TypeSelection)choix;
            return true;
        }

        /// <summary>
        /// Indique si un élément de l'arbre peut être retenu : il doit être du type de la sélection
        /// et ne pas être désactivé.
        /// </summary>
        private bool IsChoixPossible(object choix)
        {
            if (!(choix is TypeSelection))
            {
                return false;
            }

            IEnumerable<TypeSelection> elementsDesactives = vue.ElementsDesactives;

            return elementsDesactives == null || !elementsDesactives.Contains((TypeSelection)choix);
        }

        #endregion

        #region Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.boutonValider = new MetroFramework.Controls.MetroButton();
            this.boutonAnnuler = new MetroFramework.Controls.MetroButton();
            this.tlvChoix = new BrightIdeasSoftware.TreeListView();
            this.colonneChoixNom = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            ((System.ComponentModel.ISupportInitialize)(this.tlvChoix)).BeginInit();
            this.SuspendLayout();
            // 
            // boutonValider
            // 
            this.boutonValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.boutonValider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.boutonValider.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.boutonValider.ForeColor = System.Drawing.Color.White;
            this.boutonValider.Location = new System.Drawing.Point(271, 514);
            this.boutonValider.Name = "boutonValider";
            this.boutonValider.Size = new System.Drawing.Size(75, 23);
            this.boutonValider.TabIndex = 1;
            this.boutonValider.Text = "Valider";
            this.boutonValider.UseCustomBackColor = true;
            this.boutonValider.UseCustomForeColor = true;
            this.boutonValider.UseSelectable = true;
            this.boutonValider.Click += new System.EventHandler(this.boutonValider_Click);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.boutonAnnuler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.boutonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.boutonAnnuler.ForeColor = System.Drawing.Color.White;
            this.boutonAnnuler.Location = new System.Drawing.Point(352, 514);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new System.Drawing.Size(75, 23);
            this.boutonAnnuler.TabIndex = 2;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseCustomBackColor = true;
            this.boutonAnnuler.UseCustomForeColor = true;
            this.boutonAnnuler.UseSelectable = true;
            // 
            // tlvChoix
            // 
            this.tlvChoix.AllColumns.Add(this.colonneChoixNom);
            this.tlvChoix.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlvChoix.CellEditUseWholeCell = false;
            this.tlvChoix.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colonneChoixNom});
            this.tlvChoix.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvChoix.FullRowSelect = true;
            this.tlvChoix.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvChoix.HideSelection = false;
            this.tlvChoix.Location = new System.Drawing.Point(23, 63);
            this.tlvChoix.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.tlvChoix.MultiSelect = false;
            this.tlvChoix.Name = "tlvChoix";
            this.tlvChoix.ShowGroups = false;
            this.tlvChoix.Size = new System.Drawing.Size(404, 438);
            this.tlvChoix.TabIndex = 0;
            this.tlvChoix.UseCompatibleStateImageBehavior = false;
            this.tlvChoix.View = System.Windows.Forms.View.Details;
            this.tlvChoix.VirtualMode = true;
            this.tlvChoix.DoubleClick += new System.EventHandler(this.tlvChoix_DoubleClick);
            // 
            // colonneChoixNom
            // 
            this.colonneChoixNom.AspectName = "ToString";
            this.colonneChoixNom.ImageAspectName = "Icon";
            this.colonneChoixNom.Text = "Nom";
            this.colonneChoixNom.Width = 380;
            // 
            // AbstractSelectionElementUniqueFromArborescenceForm
            // 
            this.AcceptButton = this.boutonValider;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.CancelButton = this.boutonAnnuler;
            this.ClientSize = new System.Drawing.Size(450, 550);
            this.ControlBox = false;
            this.Controls.Add(this.tlvChoix);
            this.Controls.Add(this.boutonAnnuler);
            this.Controls.Add(this.boutonValider);
            this.Name = "AbstractSelectionElementUniqueFromArborescenceForm";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 10);
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sélection";
            this.Load += new System.EventHandler(this.AbstractSelectionElementUniqueFromArborescenceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tlvChoix)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        private MetroFramework.Controls.MetroButton boutonValider;
        private MetroFramework.Controls.MetroButton boutonAnnuler;
        private TreeListView tlvChoix;
        private OLVColumn colonneChoixNom;
    }
}

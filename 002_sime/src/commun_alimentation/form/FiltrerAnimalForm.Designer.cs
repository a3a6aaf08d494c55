using System.Windows.Forms;

namespace sime.commun_alimentation.form
{
    partial class FiltrerAnimalForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiltrerAnimalForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnAjouterCritere = new System.Windows.Forms.Button();
            this.btnSupprimer = new System.Windows.Forms.Button();
            this.dgvFiltres = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnSupprimerFiltreEvent = new System.Windows.Forms.Button();
            this.btnAjouterFiltreEvent = new System.Windows.Forms.Button();
            this.dgvFiltresEvent = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFermer = new System.Windows.Forms.Button();
            this.btnAppliquer = new System.Windows.Forms.Button();
            this.reinitList = new System.Windows.Forms.CheckBox();
            this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiltres)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiltresEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(687, 239);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnAjouterCritere);
            this.tabPage1.Controls.Add(this.btnSupprimer);
            this.tabPage1.Controls.Add(this.dgvFiltres);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(679, 213);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Animal";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnAjouterCritere
            // 
            this.btnAjouterCritere.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAjouterCritere.Location = new System.Drawing.Point(505, 179);
            this.btnAjouterCritere.Name = "btnAjouterCritere";
            this.btnAjouterCritere.Size = new System.Drawing.Size(75, 23);
            this.btnAjouterCritere.TabIndex = 3;
            this.btnAjouterCritere.Text = "Ajouter";
            this.btnAjouterCritere.UseVisualStyleBackColor = true;
            this.btnAjouterCritere.Click += new System.EventHandler(this.UeAjouteFiltreAnimal);
            // 
            // btnSupprimer
            // 
            this.btnSupprimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSupprimer.Location = new System.Drawing.Point(586, 179);
            this.btnSupprimer.Name = "btnSupprimer";
            this.btnSupprimer.Size = new System.Drawing.Size(75, 23);
            this.btnSupprimer.TabIndex = 2;
            this.btnSupprimer.Text = "Supprimer";
            this.btnSupprimer.UseVisualStyleBackColor = true;
            this.btnSupprimer.Click += new System.EventHandler(this.UeSupprimerFiltreAnimal);
            // 
            // dgvFiltres
            // 
            this.dgvFiltres.AllowUserToAddRows = false;
            this.dgvFiltres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFiltres.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvFiltres.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFiltres.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvFiltres.Location = new System.Drawing.Point(12, 24);
            this.dgvFiltres.MultiSelect = false;
            this.dgvFiltres.Name = "dgvFiltres";
            this.dgvFiltres.Size = new System.Drawing.Size(659, 150);
            this.dgvFiltres.TabIndex = 1;
            this.dgvFiltres.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.ModifieListeOperateur);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Critères sur l\'animal :";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnSupprimerFiltreEvent);
            this.tabPage2.Controls.Add(this.btnAjouterFiltreEvent);
            this.tabPage2.Controls.Add(this.dgvFiltresEvent);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(679, 213);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Evènement";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnSupprimerFiltreEvent
            // 
            this.btnSupprimerFiltreEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSupprimerFiltreEvent.Location = new System.Drawing.Point(586, 179);
            this.btnSupprimerFiltreEvent.Name = "btnSupprimerFiltreEvent";
            this.btnSupprimerFiltreEvent.Size = new System.Drawing.Size(75, 23);
            this.btnSupprimerFiltreEvent.TabIndex = 5;
            this.btnSupprimerFiltreEvent.Text = "Supprimer";
            this.btnSupprimerFiltreEvent.UseVisualStyleBackColor = true;
            this.btnSupprimerFiltreEvent.Click += new System.EventHandler(this.btnSupprimerFiltreEvent_Click);
            // 
            // btnAjouterFiltreEvent
            // 
            this.btnAjouterFiltreEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAjouterFiltreEvent.Location = new System.Drawing.Point(505, 179);
            this.btnAjouterFiltreEvent.Name = "btnAjouterFiltreEvent";
            this.btnAjouterFiltreEvent.Size = new System.Drawing.Size(75, 23);
            this.btnAjouterFiltreEvent.TabIndex = 4;
            this.btnAjouterFiltreEvent.Text = "Ajouter";
            this.btnAjouterFiltreEvent.UseVisualStyleBackColor = true;
            this.btnAjouterFiltreEvent.Click += new System.EventHandler(this.btnAjouterFiltreEvent_Click);
            // 
            // dgvFiltresEvent
            // 
            this.dgvFiltresEvent.AllowUserToAddRows = false;
            this.dgvFiltresEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFiltresEvent.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvFiltresEvent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFiltresEvent.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvFiltresEvent.Location = new System.Drawing.Point(12, 24);
            this.dgvFiltresEvent.MultiSelect = false;
            this.dgvFiltresEvent.Name = "dgvFiltresEvent";
            this.dgvFiltresEvent.Size = new System.Drawing.Size(659, 150);
            this.dgvFiltresEvent.TabIndex = 1;
            this.dgvFiltresEvent.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvFiltresEvent_CellBeginEdit);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Critères sur l\'évènement sanitaire :";
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermer.Location = new System.Drawing.Point(601, 245);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(75, 23);
            this.btnFermer.TabIndex = 1;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.UseVisualStyleBackColor = true;
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // btnAppliquer
            // 
            this.btnAppliquer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAppliquer.Location = new System.Drawing.Point(520, 245);
            this.btnAppliquer.Name = "btnAppliquer";
            this.btnAppliquer.Size = new System.Drawing.Size(75, 23);
            this.btnAppliquer.TabIndex = 2;
            this.btnAppliquer.Text = "Appliquer";
            this.btnAppliquer.UseVisualStyleBackColor = true;
            this.btnAppliquer.Click += new System.EventHandler(this.UeAppliquerFiltre);
            // 
            // reinitList
            // 
            this.reinitList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.reinitList.AutoSize = true;
            this.reinitList.Location = new System.Drawing.Point(427, 248);
            this.reinitList.Name = "reinitList";
            this.reinitList.Size = new System.Drawing.Size(79, 17);
            this.reinitList.TabIndex = 3;
            this.reinitList.Text = "Réinitialiser";
            this.reinitList.UseVisualStyleBackColor = true;
            // 
            // errorProviderForm
            // 
            this.errorProviderForm.ContainerControl = this;
            // 
            // FiltrerAnimalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(687, 281);
            this.Controls.Add(this.reinitList);
            this.Controls.Add(this.btnAppliquer);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FiltrerAnimalForm";
            this.Text = "Filtrer les animaux";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiltres)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiltresEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

	private TabControl tabControl1;
	private TabPage tabPage1;
	private Button btnFermer;
	private Button btnAppliquer;
	private Label label1;
	private DataGridView dgvFiltres;
	private Button btnAjouterCritere;
	private Button btnSupprimer;
	private CheckBox reinitList;
	private ErrorProvider errorProviderForm;
	private TabPage tabPage2;
	private Label label2;
	private DataGridView dgvFiltresEvent;
	private Button btnSupprimerFiltreEvent;
	private Button btnAjouterFiltreEvent;
    }
}

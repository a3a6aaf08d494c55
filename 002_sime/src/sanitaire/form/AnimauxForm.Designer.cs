namespace sime.sanitaire.form
{
    partial class AnimauxForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sime.sanitaire.form.AnimauxForm));
            this.btnFermer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnRecuperer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.listeAnimaux = new draverex.DRAVEREXObectListView();
            this.textBoxFiltre = new MetroFramework.Controls.MetroTextBox();
            this.imageListDraverex = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.listeAnimaux)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFermer
            // 
            this.btnFermer.Image = null;
            this.btnFermer.Location = new System.Drawing.Point(925, 382);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(75, 23);
            this.btnFermer.TabIndex = 2;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.UseSelectable = true;
            this.btnFermer.UseVisualStyleBackColor = true;
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // btnRecuperer
            // 
            this.btnRecuperer.Image = null;
            this.btnRecuperer.Location = new System.Drawing.Point(840, 382);
            this.btnRecuperer.Name = "btnRecuperer";
            this.btnRecuperer.Size = new System.Drawing.Size(79, 23);
            this.btnRecuperer.TabIndex = 3;
            this.btnRecuperer.Text = "Récupérer";
            this.btnRecuperer.UseSelectable = true;
            this.btnRecuperer.UseVisualStyleBackColor = true;
            this.btnRecuperer.Click += new System.EventHandler(this.btnTraiter_Click);
            // 
            // listeAnimaux
            // 
            this.listeAnimaux.AllowColumnReorder = true;
            this.listeAnimaux.AllowDrop = true;
            this.listeAnimaux.CellEditUseWholeCell = false;
            this.listeAnimaux.CheckBoxes = true;
            this.listeAnimaux.CreateurListe = null;
            this.listeAnimaux.Cursor = System.Windows.Forms.Cursors.Default;
            this.listeAnimaux.EmptyListMsg = "Aucun élément";
            this.listeAnimaux.FullRowSelect = true;
            this.listeAnimaux.HeaderWordWrap = true;
            this.listeAnimaux.HideSelection = false;
            this.listeAnimaux.IsClearFilter = false;
            this.listeAnimaux.Location = new System.Drawing.Point(7, 77);
            this.listeAnimaux.MenuLabelGroupBy = "Grouper par \'{0}\'";
            this.listeAnimaux.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
            this.listeAnimaux.MenuLabelSortAscending = "Tri ascendant";
            this.listeAnimaux.MenuLabelSortDescending = "Tri descendant";
            this.listeAnimaux.MenuLabelTurnOffGroups = "Dégrouper";
            this.listeAnimaux.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
            this.listeAnimaux.MenuLabelUnsort = "Annuler tri";
            this.listeAnimaux.MultiSelect = false;
            this.listeAnimaux.Name = "listeAnimaux";
            this.listeAnimaux.ShowCommandMenuOnRightClick = true;
            this.listeAnimaux.ShowGroups = false;
            this.listeAnimaux.ShowItemToolTips = true;
            this.listeAnimaux.Size = new System.Drawing.Size(993, 299);
            this.listeAnimaux.SortGroupItemsByPrimaryColumn = false;
            this.listeAnimaux.TabIndex = 4;
            this.listeAnimaux.TintSortColumn = true;
            this.listeAnimaux.UseAlternatingBackColors = true;
            this.listeAnimaux.UseCellFormatEvents = true;
            this.listeAnimaux.UseCompatibleStateImageBehavior = false;
            this.listeAnimaux.UseFilterIndicator = true;
            this.listeAnimaux.UseFiltering = true;
            this.listeAnimaux.UseHotItem = true;
            this.listeAnimaux.View = System.Windows.Forms.View.Details;
            this.listeAnimaux.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.listeNotifications_FormatCell);
            // 
            // textBoxFiltre
            // 
            this.textBoxFiltre.CustomButton.Image = null;
            this.textBoxFiltre.CustomButton.Location = new System.Drawing.Point(146, 2);
            this.textBoxFiltre.CustomButton.Name = "";
            this.textBoxFiltre.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.textBoxFiltre.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxFiltre.CustomButton.TabIndex = 1;
            this.textBoxFiltre.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxFiltre.CustomButton.UseSelectable = true;
            this.textBoxFiltre.CustomButton.Visible = false;
            this.textBoxFiltre.Lines = new string[0];
            this.textBoxFiltre.Location = new System.Drawing.Point(836, 51);
            this.textBoxFiltre.MaxLength = 32767;
            this.textBoxFiltre.Name = "textBoxFiltre";
            this.textBoxFiltre.PasswordChar = '\0';
            this.textBoxFiltre.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxFiltre.SelectedText = "";
            this.textBoxFiltre.SelectionLength = 0;
            this.textBoxFiltre.SelectionStart = 0;
            this.textBoxFiltre.ShortcutsEnabled = true;
            this.textBoxFiltre.Size = new System.Drawing.Size(164, 20);
            this.textBoxFiltre.TabIndex = 5;
            this.textBoxFiltre.UseSelectable = true;
            this.textBoxFiltre.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxFiltre.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxFiltre.TextChanged += new System.EventHandler(this.textBoxFiltre_TextChanged);
            // 
            // imageListDraverex
            // 
            this.imageListDraverex.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDraverex.ImageStream")));
            this.imageListDraverex.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDraverex.Images.SetKeyName(0, "folder.ico");
            this.imageListDraverex.Images.SetKeyName(1, "UniteTalbezo.ico");
            this.imageListDraverex.Images.SetKeyName(2, "Site.ico");
            this.imageListDraverex.Images.SetKeyName(3, "animal.ico");
            this.imageListDraverex.Images.SetKeyName(4, "animalF.ico");
            this.imageListDraverex.Images.SetKeyName(5, "animalNA.ico");
            this.imageListDraverex.Images.SetKeyName(6, "calendar.ico");
            this.imageListDraverex.Images.SetKeyName(7, "eventTrait.ico");
            this.imageListDraverex.Images.SetKeyName(8, "eventPrelev.ico");
            this.imageListDraverex.Images.SetKeyName(9, "valide.ico");
            this.imageListDraverex.Images.SetKeyName(10, "medicament.ico");
            this.imageListDraverex.Images.SetKeyName(11, "medicamentRepet.ico");
            this.imageListDraverex.Images.SetKeyName(12, "traitLot.ico");
            this.imageListDraverex.Images.SetKeyName(13, "traitRepetLot.ico");
            this.imageListDraverex.Images.SetKeyName(14, "calendarLot.ico");
            this.imageListDraverex.Images.SetKeyName(15, "eventTraitLot.ico");
            this.imageListDraverex.Images.SetKeyName(16, "eventPrelevLot.ico");
            this.imageListDraverex.Images.SetKeyName(17, "eventTraitSP.ico");
            this.imageListDraverex.Images.SetKeyName(18, "eventTraitLotSP.ico");
            this.imageListDraverex.Images.SetKeyName(19, "animalNA_M.ico");
            this.imageListDraverex.Images.SetKeyName(20, "animalM_M.ico");
            this.imageListDraverex.Images.SetKeyName(21, "animalF_M.ico");
            this.imageListDraverex.Images.SetKeyName(22, "cochonF.ico");
            this.imageListDraverex.Images.SetKeyName(23, "cochonF_M.ico");
            this.imageListDraverex.Images.SetKeyName(24, "cochonM.ico");
            this.imageListDraverex.Images.SetKeyName(25, "cochonM_M.ico");
            this.imageListDraverex.Images.SetKeyName(26, "cochonNA.ico");
            this.imageListDraverex.Images.SetKeyName(27, "cochonNA_M.ico");
            this.imageListDraverex.Images.SetKeyName(28, "lapinF.ico");
            this.imageListDraverex.Images.SetKeyName(29, "lapinF_M.ico");
            this.imageListDraverex.Images.SetKeyName(30, "lapinM.ico");
            this.imageListDraverex.Images.SetKeyName(31, "lapinM_M.ico");
            this.imageListDraverex.Images.SetKeyName(32, "lapinNA.ico");
            this.imageListDraverex.Images.SetKeyName(33, "lapinNA_M.ico");
            this.imageListDraverex.Images.SetKeyName(34, "moutonF.ico");
            this.imageListDraverex.Images.SetKeyName(35, "moutonF_M.ico");
            this.imageListDraverex.Images.SetKeyName(36, "moutonM.ico");
            this.imageListDraverex.Images.SetKeyName(37, "moutonM_M.ico");
            this.imageListDraverex.Images.SetKeyName(38, "moutonNA.ico");
            this.imageListDraverex.Images.SetKeyName(39, "moutonNA_M.ico");
            this.imageListDraverex.Images.SetKeyName(40, "poissonF.ico");
            this.imageListDraverex.Images.SetKeyName(41, "poissonF_M.ico");
            this.imageListDraverex.Images.SetKeyName(42, "poissonM.ico");
            this.imageListDraverex.Images.SetKeyName(43, "poissonM_M.ico");
            this.imageListDraverex.Images.SetKeyName(44, "poissonNA.ico");
            this.imageListDraverex.Images.SetKeyName(45, "poissonNA_M.ico");
            this.imageListDraverex.Images.SetKeyName(46, "pouleF.ico");
            this.imageListDraverex.Images.SetKeyName(47, "pouleF_M.ico");
            this.imageListDraverex.Images.SetKeyName(48, "pouleM.ico");
            this.imageListDraverex.Images.SetKeyName(49, "pouleM_M.ico");
            this.imageListDraverex.Images.SetKeyName(50, "pouleNA.ico");
            this.imageListDraverex.Images.SetKeyName(51, "pouleNA_M.ico");
            this.imageListDraverex.Images.SetKeyName(52, "vacheF.ico");
            this.imageListDraverex.Images.SetKeyName(53, "vacheF_M.ico");
            this.imageListDraverex.Images.SetKeyName(54, "vacheM.ico");
            this.imageListDraverex.Images.SetKeyName(55, "vacheM_M.ico");
            this.imageListDraverex.Images.SetKeyName(56, "vacheNA.ico");
            this.imageListDraverex.Images.SetKeyName(57, "vacheNA_M.ico");
            this.imageListDraverex.Images.SetKeyName(58, "chevalF.ico");
            this.imageListDraverex.Images.SetKeyName(59, "chevalF_M.ico");
            this.imageListDraverex.Images.SetKeyName(60, "chevalM.ico");
            this.imageListDraverex.Images.SetKeyName(61, "chevalM_M.ico");
            this.imageListDraverex.Images.SetKeyName(62, "chevalNA.ico");
            this.imageListDraverex.Images.SetKeyName(63, "chevalNA_M.ico");
            this.imageListDraverex.Images.SetKeyName(64, "transgene.ico");
            this.imageListDraverex.Images.SetKeyName(65, "analyse.ico");
            this.imageListDraverex.Images.SetKeyName(66, "positif.ico");
            this.imageListDraverex.Images.SetKeyName(67, "negatif.ico");
            this.imageListDraverex.Images.SetKeyName(68, "canardF.ico");
            this.imageListDraverex.Images.SetKeyName(69, "canardF_M.ico");
            this.imageListDraverex.Images.SetKeyName(70, "canardM.ico");
            this.imageListDraverex.Images.SetKeyName(71, "canardM_M.ico");
            this.imageListDraverex.Images.SetKeyName(72, "BonLivraison.ico");
            this.imageListDraverex.Images.SetKeyName(73, "analyse_rap.ico");
            this.imageListDraverex.Images.SetKeyName(74, "doute.ico");
            this.imageListDraverex.Images.SetKeyName(75, "delete.ico");
            this.imageListDraverex.Images.SetKeyName(76, "valideModif.ico");
            this.imageListDraverex.Images.SetKeyName(77, "chevreuilF.ico");
            this.imageListDraverex.Images.SetKeyName(78, "chevreuilF_M.ico");
            this.imageListDraverex.Images.SetKeyName(79, "chevreuilM.ico");
            this.imageListDraverex.Images.SetKeyName(80, "chevreuilM_M.ico");
            this.imageListDraverex.Images.SetKeyName(81, "chevreuilNA.ico");
            this.imageListDraverex.Images.SetKeyName(82, "chevreuilNA_M.ico");
            this.imageListDraverex.Images.SetKeyName(83, "year.ico");
            this.imageListDraverex.Images.SetKeyName(84, "interventionChirurgicale.ico");
            // 
            // AnimauxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1023, 416);
            this.Controls.Add(this.textBoxFiltre);
            this.Controls.Add(this.listeAnimaux);
            this.Controls.Add(this.btnRecuperer);
            this.Controls.Add(this.btnFermer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AnimauxForm";
            this.Resizable = false;
            this.Text = "Animaux de l'élevage";
            ((System.ComponentModel.ISupportInitialize)(this.listeAnimaux)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnFermer;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnRecuperer;
        private draverex.DRAVEREXObectListView listeAnimaux;
        private MetroFramework.Controls.MetroTextBox textBoxFiltre;
        private System.Windows.Forms.ImageList imageListDraverex;


    }
}

namespace sime.sanitaire.form
{
    partial class EvenementForm
    {
        // Les champs des contrôles sont déclarés dans EvenementForm.cs ;
        // Dispose est dans EvenementForm.Mammite.cs.
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnRepeter;

        /// <summary>
        /// Place un contrôle dans son conteneur, à la position et à la largeur données.
        /// </summary>
        private static void placer(System.Windows.Forms.Control parent, System.Windows.Forms.Control control, string nom, string texte, int x, int y, int largeur)
        {
            control.Name = nom;
            if (texte != null)
                control.Text = texte;
            control.Location = new System.Drawing.Point(x, y);
            control.Size = new System.Drawing.Size(largeur, control is System.Windows.Forms.GroupBox || control is System.Windows.Forms.DataGridView ? control.Height : 23);
            parent.Controls.Add(control);
        }

        private static System.Windows.Forms.GroupBox groupe(System.Windows.Forms.Control parent, System.Windows.Forms.GroupBox g, string nom, string texte, int x, int y, int largeur, int hauteur)
        {
            g.Name = nom;
            g.Text = texte;
            g.Location = new System.Drawing.Point(x, y);
            g.Size = new System.Drawing.Size(largeur, hauteur);
            parent.Controls.Add(g);
            return g;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvenementForm));
            this.tabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.tabPageEvent = new MetroFramework.Controls.MetroTabPage();
            this.tabPageTrait = new MetroFramework.Controls.MetroTabPage();
            this.tabPageMammite = new MetroFramework.Controls.MetroTabPage();
            this.tabPageHistorique = new MetroFramework.Controls.MetroTabPage();
            this.btnAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnRepeter = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.avertissementProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.imageListForm = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();

            // 
            // Onglet évènement
            // 
            this.groupBox1 = groupe(this.tabPageEvent, new System.Windows.Forms.GroupBox(), "groupBox1", "Evènement", 5, 5, 830, 200);
            this.labelFamEvent = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox1, this.labelFamEvent, "labelFamEvent", "Famille :", 10, 22, 100);
            this.comboBoxFamilleEvent = new SyveVik.draverex.DraverexComboBox();
            placer(this.groupBox1, this.comboBoxFamilleEvent, "comboBoxFamilleEvent", null, 115, 20, 280);
            this.comboBoxFamilleEvent.Click += new System.EventHandler(this.OnClickComboFamilleEvent);
            this.comboBoxFamilleEvent.TextChanged += new System.EventHandler(this.comboBoxFamilleEvent_TextChanged);
            this.label1 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox1, this.label1, "label1", "Evènement :", 10, 52, 100);
            this.comboBoxEvent = new SyveVik.draverex.DraverexComboBox();
            placer(this.groupBox1, this.comboBoxEvent, "comboBoxEvent", null, 115, 50, 280);
            this.comboBoxEvent.Click += new System.EventHandler(this.OnClickComboEventRef);
            this.comboBoxEvent.SelectedValueChanged += new System.EventHandler(this.comboBoxEvent_SelectedValueChanged);
            this.labelType = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox1, this.labelType, "labelType", "Type :", 10, 82, 100);
            this.comboBoxType = new MetroFramework.Controls.MetroComboBox();
            placer(this.groupBox1, this.comboBoxType, "comboBoxType", null, 115, 80, 280);
            this.comboBoxType.Click += new System.EventHandler(this.OnClickComboType);
            this.comboBoxType.TextChanged += new System.EventHandler(this.comboBoxType_TextChanged);
            this.label2 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox1, this.label2, "label2", "Localisation :", 10, 112, 100);
            this.textBoxLocalisation = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBox1, this.textBoxLocalisation, "textBoxLocalisation", null, 115, 110, 280);
            this.labelDate = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox1, this.labelDate, "labelDate", "Date :", 430, 22, 100);
            this.dateEvenement = new MetroFramework.Controls.MetroDateTime();
            placer(this.groupBox1, this.dateEvenement, "dateEvenement", null, 535, 20, 120);
            this.dateEvenement.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateEvenement.ValueChanged += new System.EventHandler(this.dateEvenement_ValueChanged);
            this.label8 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox1, this.label8, "label8", "Date de fin :", 430, 52, 100);
            this.dateFin = new MetroFramework.Controls.MetroDateTime();
            placer(this.groupBox1, this.dateFin, "dateFin", null, 535, 50, 120);
            this.dateFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFin.CustomFormat = " ";
            this.dateFin.Enter += new System.EventHandler(this.dateFin_Enter);
            this.btnEffaceDateFin = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            placer(this.groupBox1, this.btnEffaceDateFin, "btnEffaceDateFin", "X", 660, 50, 25);
            this.btnEffaceDateFin.Click += new System.EventHandler(this.btnEffaceDateFin_Click);
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox1, this.metroLabel1, "metroLabel1", "Température :", 430, 82, 100);
            this.metroTextBoxTemperature = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBox1, this.metroTextBoxTemperature, "metroTextBoxTemperature", null, 535, 80, 60);
            this.checkBoxValide = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBox1, this.checkBoxValide, "checkBoxValide", "Validé", 535, 112, 100);

            this.groupBoxCommentaire = groupe(this.tabPageEvent, new System.Windows.Forms.GroupBox(), "groupBoxCommentaire", "Libellé et commentaire", 5, 210, 830, 200);
            this.labelLibelle = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBoxCommentaire, this.labelLibelle, "labelLibelle", "Libellé :", 10, 22, 100);
            this.textBoxLibelle = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBoxCommentaire, this.textBoxLibelle, "textBoxLibelle", null, 115, 20, 640);
            this.btnInitLibelle = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            placer(this.groupBoxCommentaire, this.btnInitLibelle, "btnInitLibelle", "Init.", 760, 20, 50);
            this.btnInitLibelle.Click += new System.EventHandler(this.btnInitLibelle_Click);
            this.labelCommentaire = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBoxCommentaire, this.labelCommentaire, "labelCommentaire", "Commentaire :", 10, 52, 100);
            this.textBoxCommentaire = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBoxCommentaire, this.textBoxCommentaire, "textBoxCommentaire", null, 115, 50, 695);
            this.textBoxCommentaire.Multiline = true;
            this.textBoxCommentaire.Height = 130;

            // 
            // Onglet traitements
            // 
            this.groupBoxProduits = groupe(this.tabPageTrait, new System.Windows.Forms.GroupBox(), "groupBoxProduits", "Traitements", 5, 5, 830, 160);
            this.dgvTraitements = new MetroFramework.Controls.MetroGrid();
            this.dgvTraitements.Height = 100;
            placer(this.groupBoxProduits, this.dgvTraitements, "dgvTraitements", null, 10, 20, 810);
            this.dgvTraitements.AllowUserToAddRows = false;
            this.dgvTraitements.AllowUserToDeleteRows = false;
            this.dgvTraitements.ReadOnly = true;
            this.dgvTraitements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTraitements.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTraitements_CellClick);
            this.btnAjouter = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            placer(this.groupBoxProduits, this.btnAjouter, "btnAjouter", "Ajouter", 10, 128, 100);
            this.btnAjouter.Click += new System.EventHandler(this.OnAjouterProduit);
            this.btnSupprimer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            placer(this.groupBoxProduits, this.btnSupprimer, "btnSupprimer", "Supprimer", 115, 128, 100);
            this.btnSupprimer.Click += new System.EventHandler(this.OnSupprimerTraits);
            this.btnMaj = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            placer(this.groupBoxProduits, this.btnMaj, "btnMaj", "Mettre à jour", 220, 128, 110);
            this.btnMaj.Click += new System.EventHandler(this.OnMiseAJour);

            this.groupBox2 = groupe(this.tabPageTrait, new System.Windows.Forms.GroupBox(), "groupBox2", "Détail du traitement", 5, 170, 830, 330);
            this.labelProduit = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.labelProduit, "labelProduit", "Produit :", 10, 22, 100);
            this.comboBoxProduit = new MetroFramework.Controls.MetroComboBox();
            placer(this.groupBox2, this.comboBoxProduit, "comboBoxProduit", null, 115, 20, 330);
            this.comboBoxProduit.TextChanged += new System.EventHandler(this.comboBoxProduit_TextChanged);
            this.comboBoxProduit.Click += new System.EventHandler(this.comboBoxProduit_Click);
            this.comboBoxProduit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxProduit_KeyPress);
            this.btnRapatrierProduit = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            placer(this.groupBox2, this.btnRapatrierProduit, "btnRapatrierProduit", "Rapatrier", 450, 20, 80);
            this.btnRapatrierProduit.Click += new System.EventHandler(this.btnRapatrierProduit_Click);
            this.btnErase = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            placer(this.groupBox2, this.btnErase, "btnErase", "Effacer", 535, 20, 70);
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            this.checkBoxHstosk = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBox2, this.checkBoxHstosk, "checkBoxHstosk", "Hors stock", 620, 22, 100);
            this.checkBoxHstosk.CheckedChanged += new System.EventHandler(this.checkBoxHstosk_CheckedChanged);
            this.label4 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.label4, "label4", "Nom produit :", 10, 52, 100);
            this.textBoxNomProduit = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBox2, this.textBoxNomProduit, "textBoxNomProduit", null, 115, 50, 200);
            this.textBoxNomProduit.TextChanged += new System.EventHandler(this.textBoxNomProduit_TextChanged);
            this.labelNumLot = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.labelNumLot, "labelNumLot", "N° lot :", 325, 52, 60);
            this.textBoxNumLotFabric = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBox2, this.textBoxNumLotFabric, "textBoxNumLotFabric", null, 390, 50, 120);
            this.textBoxNumLotFabric.TextChanged += new System.EventHandler(this.textBoxNumLotFabric_TextChanged);
            this.label7 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.label7, "label7", "Origine :", 520, 52, 60);
            this.textBoxOrigine = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBox2, this.textBoxOrigine, "textBoxOrigine", null, 585, 50, 230);
            this.textBoxOrigine.TextChanged += new System.EventHandler(this.textBoxOrigine_TextChanged);
            this.label5 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.label5, "label5", "Quantité :", 10, 82, 100);
            this.textBoxQuantite = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBox2, this.textBoxQuantite, "textBoxQuantite", null, 115, 80, 70);
            this.textBoxQuantite.TextChanged += new System.EventHandler(this.textBoxQuantite_TextChanged);
            this.radioButtonIndiv = new MetroFramework.Controls.MetroRadioButton();
            placer(this.groupBox2, this.radioButtonIndiv, "radioButtonIndiv", "par animal", 195, 82, 90);
            this.radioButtonTotale = new MetroFramework.Controls.MetroRadioButton();
            placer(this.groupBox2, this.radioButtonTotale, "radioButtonTotale", "totale", 290, 82, 70);
            this.labelCalculee = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.labelCalculee, "labelCalculee", "(calculée)", 365, 82, 80);
            this.labelCalculee.Visible = false;
            this.label6 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.label6, "label6", "Unité :", 450, 82, 60);
            this.comboBoxUnite = new SyveVik.draverex.DraverexComboBox();
            placer(this.groupBox2, this.comboBoxUnite, "comboBoxUnite", null, 515, 80, 150);
            this.comboBoxUnite.Click += new System.EventHandler(this.comboBoxUnite_Click);
            this.comboBoxUnite.TextChanged += new System.EventHandler(this.comboBoxUnite_TextChanged);
            this.labelVoieAdm = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.labelVoieAdm, "labelVoieAdm", "Voie d'adm. :", 10, 112, 100);
            this.comboBoxVoieAdm = new SyveVik.draverex.DraverexComboBox();
            placer(this.groupBox2, this.comboBoxVoieAdm, "comboBoxVoieAdm", null, 115, 110, 200);
            this.comboBoxVoieAdm.Click += new System.EventHandler(this.comboBoxVoieAdm_Click);
            this.comboBoxVoieAdm.TextChanged += new System.EventHandler(this.comboBoxVoieAdm_TextChanged);
            this.labelLocalisation = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.labelLocalisation, "labelLocalisation", "Localisation :", 325, 112, 90);
            this.comboBoxLocTrait = new SyveVik.draverex.DraverexComboBox();
            placer(this.groupBox2, this.comboBoxLocTrait, "comboBoxLocTrait", null, 420, 110, 200);
            this.comboBoxLocTrait.TextChanged += new System.EventHandler(this.comboBoxLocTrait_TextChanged);
            this.label3 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.label3, "label3", "Date :", 10, 142, 100);
            this.dateTimePickerDateTrait = new MetroFramework.Controls.MetroDateTime();
            placer(this.groupBox2, this.dateTimePickerDateTrait, "dateTimePickerDateTrait", null, 115, 140, 120);
            this.dateTimePickerDateTrait.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.label11 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.label11, "label11", "Heure :", 245, 142, 55);
            this.dateTimePickerHeure = new System.Windows.Forms.DateTimePicker();
            placer(this.groupBox2, this.dateTimePickerHeure, "dateTimePickerHeure", null, 305, 140, 70);
            this.dateTimePickerHeure.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerHeure.CustomFormat = "HH:mm";
            this.dateTimePickerHeure.ShowUpDown = true;
            this.dateTimePickerHeure.Enter += new System.EventHandler(this.dateTimePickerHeure_Enter);
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.metroLabel2, "metroLabel2", "Moment :", 385, 142, 65);
            this.comboBoxMoment = new MetroFramework.Controls.MetroComboBox();
            placer(this.groupBox2, this.comboBoxMoment, "comboBoxMoment", null, 455, 140, 120);
            this.comboBoxMoment.Click += new System.EventHandler(this.OnClickComboMoment);
            this.label13 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.label13, "label13", "Opérateur :", 10, 172, 100);
            this.comboBoxOperateur = new SyveVik.draverex.DraverexComboBox();
            placer(this.groupBox2, this.comboBoxOperateur, "comboBoxOperateur", null, 115, 170, 260);
            this.comboBoxOperateur.Click += new System.EventHandler(this.OnClickComboOperateur);
            this.labelProtocole = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.labelProtocole, "labelProtocole", "Protocole :", 385, 172, 75);
            this.textBoxProtocole = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBox2, this.textBoxProtocole, "textBoxProtocole", null, 465, 170, 150);
            this.textBoxProtocole.TextChanged += new System.EventHandler(this.textBoxProtocole_TextChanged);
            this.labelProtocole.Visible = true;
            this.label9 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox2, this.label9, "label9", "Ordonnance :", 620, 172, 85);
            this.textBoxOrdonnance = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBox2, this.textBoxOrdonnance, "textBoxOrdonnance", null, 710, 170, 110);
            this.textBoxOrdonnance.TextChanged += new System.EventHandler(this.textBoxOrdonnance_TextChanged);
            this.groupBoxViande = groupe(this.groupBox2, new System.Windows.Forms.GroupBox(), "groupBoxViande", "Délai viande", 10, 200, 260, 80);
            this.radioButtonJourViande = new MetroFramework.Controls.MetroRadioButton();
            placer(this.groupBoxViande, this.radioButtonJourViande, "radioButtonJourViande", "jours :", 10, 20, 65);
            this.radioButtonJourViande.CheckedChanged += new System.EventHandler(this.radioButtonJourViande_CheckedChanged);
            this.textBoxViande = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBoxViande, this.textBoxViande, "textBoxViande", null, 80, 18, 50);
            this.textBoxViande.TextChanged += new System.EventHandler(this.textBoxViande_TextChanged);
            this.radioButtonInterditViande = new MetroFramework.Controls.MetroRadioButton();
            placer(this.groupBoxViande, this.radioButtonInterditViande, "radioButtonInterditViande", "Interdit", 140, 20, 100);
            this.radioButtonInterditViande.CheckedChanged += new System.EventHandler(this.radioButtonInterditViande_CheckedChanged);
            this.radioButtonNonConcerneViande = new MetroFramework.Controls.MetroRadioButton();
            placer(this.groupBoxViande, this.radioButtonNonConcerneViande, "radioButtonNonConcerneViande", "Non concerné", 10, 48, 120);
            this.radioButtonNonConcerneViande.CheckedChanged += new System.EventHandler(this.radioButtonNonConcerneViande_CheckedChanged);
            this.groupBoxLait = groupe(this.groupBox2, new System.Windows.Forms.GroupBox(), "groupBoxLait", "Délai lait", 280, 200, 260, 80);
            this.radioButtonJourLait = new MetroFramework.Controls.MetroRadioButton();
            placer(this.groupBoxLait, this.radioButtonJourLait, "radioButtonJourLait", "jours :", 10, 20, 65);
            this.radioButtonJourLait.CheckedChanged += new System.EventHandler(this.radioButtonJourLait_CheckedChanged);
            this.textBoxLait = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBoxLait, this.textBoxLait, "textBoxLait", null, 80, 18, 50);
            this.textBoxLait.TextChanged += new System.EventHandler(this.textBoxLait_TextChanged);
            this.radioButtonInterditLait = new MetroFramework.Controls.MetroRadioButton();
            placer(this.groupBoxLait, this.radioButtonInterditLait, "radioButtonInterditLait", "Interdit", 140, 20, 100);
            this.radioButtonInterditLait.CheckedChanged += new System.EventHandler(this.radioButtonInterditLait_CheckedChanged);
            this.radioButtonNonConcerneLait = new MetroFramework.Controls.MetroRadioButton();
            placer(this.groupBoxLait, this.radioButtonNonConcerneLait, "radioButtonNonConcerneLait", "Non concerné", 10, 48, 120);
            this.radioButtonNonConcerneLait.CheckedChanged += new System.EventHandler(this.radioButtonNonConcerneLait_CheckedChanged);
            this.groupBox6 = groupe(this.groupBox2, new System.Windows.Forms.GroupBox(), "groupBox6", "Devenir du produit", 550, 200, 150, 80);
            this.metroRadioButtonGarder = new MetroFramework.Controls.MetroRadioButton();
            placer(this.groupBox6, this.metroRadioButtonGarder, "metroRadioButtonGarder", "Garder", 10, 20, 120);
            this.metroRadioButtonJeter = new MetroFramework.Controls.MetroRadioButton();
            placer(this.groupBox6, this.metroRadioButtonJeter, "metroRadioButtonJeter", "Jeter", 10, 48, 120);
            this.metroRadioButtonJeter.CheckedChanged += new System.EventHandler(this.metroRadioButtonJeter_CheckedChanged);
            this.checkBoxValideTrait = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBox2, this.checkBoxValideTrait, "checkBoxValideTrait", "Traitement validé", 10, 295, 150);

            // 
            // Onglet mammite
            // 
            this.groupBox3 = groupe(this.tabPageMammite, new System.Windows.Forms.GroupBox(), "groupBox3", "Etat général", 5, 5, 410, 110);
            this.labelTemperature = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox3, this.labelTemperature, "labelTemperature", "Stade :", 10, 22, 80);
            this.comboBoxStade = new SyveVik.draverex.DraverexComboBox();
            placer(this.groupBox3, this.comboBoxStade, "comboBoxStade", null, 95, 20, 180);
            this.label10 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox3, this.label10, "label10", "Temp. :", 285, 22, 55);
            this.textBoxTemperature = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBox3, this.textBoxTemperature, "textBoxTemperature", null, 345, 20, 55);
            this.checkBoxEGNorm = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBox3, this.checkBoxEGNorm, "checkBoxEGNorm", "Normal", 10, 55, 120);
            this.checkBoxEGNorm.CheckedChanged += new System.EventHandler(this.checkBoxEGNorm_CheckedChanged);
            this.checkBoxEGAbattu = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBox3, this.checkBoxEGAbattu, "checkBoxEGAbattu", "Abattu", 135, 55, 120);
            this.checkBoxEGAbattu.CheckedChanged += new System.EventHandler(this.checkBoxEGAbattu_CheckedChanged);
            this.checkBoxEGChute = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBox3, this.checkBoxEGChute, "checkBoxEGChute", "Chute de production", 260, 55, 145);
            this.checkBoxEGChute.CheckedChanged += new System.EventHandler(this.checkBoxEGChute_CheckedChanged);
            this.groupBox4 = groupe(this.tabPageMammite, new System.Windows.Forms.GroupBox(), "groupBox4", "Etat de la mamelle", 425, 5, 410, 110);
            this.checkBoxEMNorm = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBox4, this.checkBoxEMNorm, "checkBoxEMNorm", "Normale", 10, 25, 90);
            this.checkBoxEMNorm.CheckedChanged += new System.EventHandler(this.checkBoxEMNorm_CheckedChanged);
            this.checkBoxEMChaude = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBox4, this.checkBoxEMChaude, "checkBoxEMChaude", "Chaude", 105, 25, 90);
            this.checkBoxEMChaude.CheckedChanged += new System.EventHandler(this.checkBoxEMChaude_CheckedChanged);
            this.checkBoxEMEnflee = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBox4, this.checkBoxEMEnflee, "checkBoxEMEnflee", "Enflée", 200, 25, 90);
            this.checkBoxEMEnflee.CheckedChanged += new System.EventHandler(this.checkBoxEMEnflee_CheckedChanged);
            this.checkBoxEMDure = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBox4, this.checkBoxEMDure, "checkBoxEMDure", "Dure", 295, 25, 90);
            this.checkBoxEMDure.CheckedChanged += new System.EventHandler(this.checkBoxEMDure_CheckedChanged);
            this.groupBoxAspect = groupe(this.tabPageMammite, new System.Windows.Forms.GroupBox(), "groupBoxAspect", "Aspect du lait", 5, 120, 410, 60);
            this.checkBoxALNorm = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBoxAspect, this.checkBoxALNorm, "checkBoxALNorm", "Normal", 10, 25, 90);
            this.checkBoxALNorm.CheckedChanged += new System.EventHandler(this.checkBoxALNorm_CheckedChanged);
            this.checkBoxALGrumeaux = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBoxAspect, this.checkBoxALGrumeaux, "checkBoxALGrumeaux", "Grumeaux", 105, 25, 90);
            this.checkBoxALGrumeaux.CheckedChanged += new System.EventHandler(this.checkBoxALGrumeaux_CheckedChanged);
            this.checkBoxALNoRep = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBoxAspect, this.checkBoxALNoRep, "checkBoxALNoRep", "Non renseigné", 200, 25, 110);
            this.checkBoxALNoRep.CheckedChanged += new System.EventHandler(this.checkBoxALNoRep_CheckedChanged);
            this.checkBoxALAutre = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBoxAspect, this.checkBoxALAutre, "checkBoxALAutre", "Autre", 320, 25, 80);
            this.checkBoxALAutre.CheckedChanged += new System.EventHandler(this.checkBoxALAutre_CheckedChanged);
            this.groupBoxAgg = groupe(this.tabPageMammite, new System.Windows.Forms.GroupBox(), "groupBoxAgg", "Aggravation", 425, 120, 410, 60);
            this.checkBoxAGGNon = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBoxAgg, this.checkBoxAGGNon, "checkBoxAGGNon", "Non", 10, 25, 70);
            this.checkBoxAGGNon.CheckedChanged += new System.EventHandler(this.checkBoxAGGNon_CheckedChanged);
            this.checkBoxAGG_EG = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBoxAgg, this.checkBoxAGG_EG, "checkBoxAGG_EG", "Etat général", 85, 25, 105);
            this.checkBoxAGG_EG.CheckedChanged += new System.EventHandler(this.checkBoxAGG_EG_CheckedChanged);
            this.checkBoxAGG_EM = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBoxAgg, this.checkBoxAGG_EM, "checkBoxAGG_EM", "Mamelle", 195, 25, 90);
            this.checkBoxAGG_EM.CheckedChanged += new System.EventHandler(this.checkBoxAGG_EM_CheckedChanged);
            this.checkBoxAGG_AL = new MetroFramework.Controls.MetroCheckBox();
            placer(this.groupBoxAgg, this.checkBoxAGG_AL, "checkBoxAGG_AL", "Aspect du lait", 290, 25, 115);
            this.checkBoxAGG_AL.CheckedChanged += new System.EventHandler(this.checkBoxAGG_AL_CheckedChanged);
            this.groupBoxTrayons = groupe(this.tabPageMammite, new System.Windows.Forms.GroupBox(), "groupBoxTrayons", "Trayons", 5, 185, 830, 190);
            this.dgvTrayons = new System.Windows.Forms.DataGridView();
            this.dgvTrayons.Height = 125;
            placer(this.groupBoxTrayons, this.dgvTrayons, "dgvTrayons", null, 10, 20, 810);
            this.dgvTrayons.AllowUserToAddRows = false;
            this.dgvTrayons.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvTrayons_EditingControlShowing);
            this.dgvTrayons.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTrayons_CellValueChanged);
            this.dgvTrayons.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTrayons_CellClick);
            this.btnAjouterTrayon = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            placer(this.groupBoxTrayons, this.btnAjouterTrayon, "btnAjouterTrayon", "Ajouter", 10, 155, 100);
            this.btnAjouterTrayon.Click += new System.EventHandler(this.btnAjouterTrayon_Click);
            this.btnSupprTrayon = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            placer(this.groupBoxTrayons, this.btnSupprTrayon, "btnSupprTrayon", "Supprimer", 115, 155, 100);
            this.btnSupprTrayon.Click += new System.EventHandler(this.btnSupprTrayon_Click);
            this.groupBox5 = groupe(this.tabPageMammite, new System.Windows.Forms.GroupBox(), "groupBox5", "Observations", 5, 380, 830, 90);
            this.label12 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox5, this.label12, "label12", "Obs. 1 :", 10, 22, 60);
            this.textBoxObs1 = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBox5, this.textBoxObs1, "textBoxObs1", null, 75, 20, 745);
            this.label14 = new MetroFramework.Controls.MetroLabel();
            placer(this.groupBox5, this.label14, "label14", "Obs. 2 :", 10, 52, 60);
            this.textBoxObs2 = new MetroFramework.Controls.MetroTextBox();
            placer(this.groupBox5, this.textBoxObs2, "textBoxObs2", null, 75, 50, 745);

            // 
            // Onglet historique
            // 
            this.groupBox7 = groupe(this.tabPageHistorique, new System.Windows.Forms.GroupBox(), "groupBox7", "Historique des dévalidations", 5, 5, 830, 300);
            this.dgvHistoEvent = new MetroFramework.Controls.MetroGrid();
            this.dgvHistoEvent.Height = 265;
            placer(this.groupBox7, this.dgvHistoEvent, "dgvHistoEvent", null, 10, 20, 810);
            this.dgvHistoEvent.AllowUserToAddRows = false;
            this.dgvHistoEvent.ReadOnly = true;

            // 
            // tabControl1
            // 
            this.tabPageEvent.Text = "Evènement";
            this.tabPageEvent.Name = "tabPageEvent";
            this.tabPageTrait.Text = "Traitements";
            this.tabPageTrait.Name = "tabPageTrait";
            this.tabPageMammite.Text = "Mammite";
            this.tabPageMammite.Name = "tabPageMammite";
            this.tabPageHistorique.Text = "Historique";
            this.tabPageHistorique.Name = "tabPageHistorique";
            this.tabControl1.Controls.Add(this.tabPageEvent);
            this.tabControl1.Controls.Add(this.tabPageTrait);
            this.tabControl1.Controls.Add(this.tabPageMammite);
            this.tabControl1.Location = new System.Drawing.Point(20, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(850, 540);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControler_Slecting);
            // 
            // boutons
            // 
            placer(this, this.btnRepeter, "btnRepeter", "Répéter", 20, 610, 100);
            this.btnRepeter.Click += new System.EventHandler(this.UeOuvreDetail);
            placer(this, this.btnEnregistrer, "btnEnregistrer", "Enregistrer", 660, 610, 100);
            this.btnEnregistrer.Click += new System.EventHandler(this.btnEnregistrer_Click);
            placer(this, this.btnAnnuler, "btnAnnuler", "Annuler", 770, 610, 100);
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_click);
            // 
            // errorProviderForm, imageListForm (0 : erreur, 1 : obligatoire)
            // 
            this.errorProviderForm.ContainerControl = this;
            this.avertissementProvider.ContainerControl = this;
            this.imageListForm.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForm.ImageStream")));
            this.imageListForm.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // EvenementForm
            // 
            this.ClientSize = new System.Drawing.Size(890, 650);
            this.Controls.Add(this.tabControl1);
            this.Name = "EvenementForm";
            this.Text = "Evènement sanitaire";
            this.ResumeLayout(false);
        }
    }
}

namespace sime.alimentation.transferts.aladin.forms
{
    using MetroFramework.Controls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class TransfertAladinForm
    {
        private System.Windows.Forms.TableLayoutPanel panelPrincipal;
        private MetroFramework.Controls.MetroLabel labelFichierDonnees;
        private MetroFramework.Controls.MetroTextBox textBoxDonnees;
        private MetroFramework.Controls.MetroButton boutonParcourirDonnees;
        private MetroFramework.Controls.MetroButton boutonLancerTransfert;
        private MetroFramework.Controls.MetroLabel labelFichierParametrage;
        private MetroFramework.Controls.MetroTextBox textBoxParametrage;
        private MetroFramework.Controls.MetroButton boutonParcourirParametrage;
        private MetroFramework.Controls.MetroLabel labelSauvegarder;
        private TableLayoutPanel panelSauvegarder;
        private MetroLabel labelSite;
        private MetroLabel labelNomSite;
        private MetroCheckBox checkBoxParametrage;
        private MetroCheckBox checkBoxAliments;
        private MetroCheckBox checkBoxDistributions;
        private MetroTextBox console;
        private MetroCheckBox checkBoxRegimes;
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
            panelPrincipal = new TableLayoutPanel();
            labelFichierDonnees = new MetroLabel();
            textBoxDonnees = new MetroTextBox();
            boutonParcourirDonnees = new MetroButton();
            boutonLancerTransfert = new MetroButton();
            labelFichierParametrage = new MetroLabel();
            textBoxParametrage = new MetroTextBox();
            boutonParcourirParametrage = new MetroButton();
            labelSauvegarder = new MetroLabel();
            panelSauvegarder = new TableLayoutPanel();
            checkBoxParametrage = new MetroCheckBox();
            checkBoxAliments = new MetroCheckBox();
            checkBoxDistributions = new MetroCheckBox();
            labelSite = new MetroLabel();
            labelNomSite = new MetroLabel();
            console = new MetroTextBox();
            checkBoxRegimes = new MetroCheckBox();
            panelPrincipal.SuspendLayout();
            panelSauvegarder.SuspendLayout();
            SuspendLayout();
            // 
            // panelPrincipal
            // 
            panelPrincipal.ColumnCount = 3;
            panelPrincipal.ColumnStyles.Add(new ColumnStyle());
            panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            panelPrincipal.ColumnStyles.Add(new ColumnStyle());
            panelPrincipal.Controls.Add(labelFichierDonnees, 0, 1);
            panelPrincipal.Controls.Add(textBoxDonnees, 1, 1);
            panelPrincipal.Controls.Add(boutonParcourirDonnees, 2, 1);
            panelPrincipal.Controls.Add(boutonLancerTransfert, 0, 4);
            panelPrincipal.Controls.Add(labelFichierParametrage, 0, 2);
            panelPrincipal.Controls.Add(textBoxParametrage, 1, 2);
            panelPrincipal.Controls.Add(boutonParcourirParametrage, 2, 2);
            panelPrincipal.Controls.Add(labelSauvegarder, 0, 3);
            panelPrincipal.Controls.Add(panelSauvegarder, 1, 3);
            panelPrincipal.Controls.Add(labelSite, 0, 0);
            panelPrincipal.Controls.Add(labelNomSite, 1, 0);
            panelPrincipal.Controls.Add(console, 0, 5);
            panelPrincipal.Dock = DockStyle.Fill;
            panelPrincipal.Location = new Point(20, 60);
            panelPrincipal.Name = "panelPrincipal";
            panelPrincipal.RowCount = 6;
            panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            panelPrincipal.Size = new Size(760, 520);
            panelPrincipal.TabIndex = 0;
            // 
            // labelFichierDonnees
            // 
            labelFichierDonnees.Anchor = AnchorStyles.Left;
            labelFichierDonnees.AutoSize = true;
            labelFichierDonnees.Location = new Point(3, 43);
            labelFichierDonnees.Name = "labelFichierDonnees";
            labelFichierDonnees.Size = new Size(107, 19);
            labelFichierDonnees.TabIndex = 0;
            labelFichierDonnees.Text = "Fichier données :";
            // 
            // textBoxDonnees
            // 
            textBoxDonnees.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // 
            // 
            // 
            textBoxDonnees.CustomButton.Image = null;
            textBoxDonnees.CustomButton.Location = new Point(510, 1);
            textBoxDonnees.CustomButton.Name = "";
            textBoxDonnees.CustomButton.Size = new Size(21, 21);
            textBoxDonnees.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            textBoxDonnees.CustomButton.TabIndex = 1;
            textBoxDonnees.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            textBoxDonnees.CustomButton.UseSelectable = true;
            textBoxDonnees.CustomButton.Visible = false;
            textBoxDonnees.Lines = new string[0];
            textBoxDonnees.Location = new Point(144, 41);
            textBoxDonnees.MaxLength = 32767;
            textBoxDonnees.Name = "textBoxDonnees";
            textBoxDonnees.PasswordChar = '\0';
            textBoxDonnees.ScrollBars = ScrollBars.None;
            textBoxDonnees.SelectedText = "";
            textBoxDonnees.SelectionLength = 0;
            textBoxDonnees.SelectionStart = 0;
            textBoxDonnees.ShortcutsEnabled = true;
            textBoxDonnees.Size = new Size(532, 23);
            textBoxDonnees.TabIndex = 1;
            textBoxDonnees.UseSelectable = true;
            textBoxDonnees.WaterMarkColor = Color.FromArgb(109, 109, 109);
            textBoxDonnees.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // boutonParcourirDonnees
            // 
            boutonParcourirDonnees.Anchor = AnchorStyles.None;
            boutonParcourirDonnees.Location = new Point(682, 41);
            boutonParcourirDonnees.Name = "boutonParcourirDonnees";
            boutonParcourirDonnees.Size = new Size(75, 23);
            boutonParcourirDonnees.TabIndex = 2;
            boutonParcourirDonnees.Text = "Parcourir";
            boutonParcourirDonnees.UseSelectable = true;
            boutonParcourirDonnees.Click += boutonParcourirDonnees_Click;
            // 
            // boutonLancerTransfert
            // 
            boutonLancerTransfert.Anchor = AnchorStyles.None;
            panelPrincipal.SetColumnSpan(boutonLancerTransfert, 3);
            boutonLancerTransfert.Location = new Point(305, 153);
            boutonLancerTransfert.Name = "boutonLancerTransfert";
            boutonLancerTransfert.Size = new Size(150, 23);
            boutonLancerTransfert.TabIndex = 5;
            boutonLancerTransfert.Text = "Lancer le transfert";
            boutonLancerTransfert.UseSelectable = true;
            boutonLancerTransfert.Click += boutonLancerTransfert_Click;
            // 
            // labelFichierParametrage
            // 
            labelFichierParametrage.Anchor = AnchorStyles.Left;
            labelFichierParametrage.AutoSize = true;
            labelFichierParametrage.Location = new Point(3, 78);
            labelFichierParametrage.Name = "labelFichierParametrage";
            labelFichierParametrage.Size = new Size(135, 19);
            labelFichierParametrage.TabIndex = 7;
            labelFichierParametrage.Text = "Fichier paramétrage :";
            // 
            // textBoxParametrage
            // 
            textBoxParametrage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // 
            // 
            // 
            textBoxParametrage.CustomButton.Image = null;
            textBoxParametrage.CustomButton.Location = new Point(510, 1);
            textBoxParametrage.CustomButton.Name = "";
            textBoxParametrage.CustomButton.Size = new Size(21, 21);
            textBoxParametrage.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            textBoxParametrage.CustomButton.TabIndex = 1;
            textBoxParametrage.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            textBoxParametrage.CustomButton.UseSelectable = true;
            textBoxParametrage.CustomButton.Visible = false;
            textBoxParametrage.Lines = new string[0];
            textBoxParametrage.Location = new Point(144, 76);
            textBoxParametrage.MaxLength = 32767;
            textBoxParametrage.Name = "textBoxParametrage";
            textBoxParametrage.PasswordChar = '\0';
            textBoxParametrage.ScrollBars = ScrollBars.None;
            textBoxParametrage.SelectedText = "";
            textBoxParametrage.SelectionLength = 0;
            textBoxParametrage.SelectionStart = 0;
            textBoxParametrage.ShortcutsEnabled = true;
            textBoxParametrage.Size = new Size(532, 23);
            textBoxParametrage.TabIndex = 8;
            textBoxParametrage.UseSelectable = true;
            textBoxParametrage.WaterMarkColor = Color.FromArgb(109, 109, 109);
            textBoxParametrage.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // boutonParcourirParametrage
            // 
            boutonParcourirParametrage.Anchor = AnchorStyles.None;
            boutonParcourirParametrage.Location = new Point(682, 76);
            boutonParcourirParametrage.Name = "boutonParcourirParametrage";
            boutonParcourirParametrage.Size = new Size(75, 23);
            boutonParcourirParametrage.TabIndex = 9;
            boutonParcourirParametrage.Text = "Parcourir";
            boutonParcourirParametrage.UseSelectable = true;
            boutonParcourirParametrage.Click += boutonParcourirParametrage_Click;
            // 
            // labelSauvegarder
            // 
            labelSauvegarder.Anchor = AnchorStyles.Left;
            labelSauvegarder.AutoSize = true;
            labelSauvegarder.Location = new Point(3, 113);
            labelSauvegarder.Name = "labelSauvegarder";
            labelSauvegarder.Size = new Size(90, 19);
            labelSauvegarder.TabIndex = 10;
            labelSauvegarder.Text = "Sauvegarder :";
            // 
            // panelSauvegarder
            // 
            panelSauvegarder.ColumnCount = 4;
            panelSauvegarder.ColumnStyles.Add(new ColumnStyle());
            panelSauvegarder.ColumnStyles.Add(new ColumnStyle());
            panelSauvegarder.ColumnStyles.Add(new ColumnStyle());
            panelSauvegarder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            panelSauvegarder.Controls.Add(checkBoxParametrage, 0, 0);
            panelSauvegarder.Controls.Add(checkBoxAliments, 1, 0);
            panelSauvegarder.Controls.Add(checkBoxDistributions, 2, 0);
            panelSauvegarder.Controls.Add(checkBoxRegimes, 3, 0);
            panelSauvegarder.Dock = DockStyle.Fill;
            panelSauvegarder.Location = new Point(141, 105);
            panelSauvegarder.Margin = new Padding(0);
            panelSauvegarder.Name = "panelSauvegarder";
            panelSauvegarder.RowCount = 1;
            panelSauvegarder.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            panelSauvegarder.Size = new Size(538, 35);
            panelSauvegarder.TabIndex = 11;
            // 
            // checkBoxParametrage
            // 
            checkBoxParametrage.Anchor = AnchorStyles.None;
            checkBoxParametrage.AutoSize = true;
            checkBoxParametrage.Location = new Point(3, 10);
            checkBoxParametrage.Name = "checkBoxParametrage";
            checkBoxParametrage.Size = new Size(105, 15);
            checkBoxParametrage.TabIndex = 0;
            checkBoxParametrage.Text = "paramétrage     ";
            checkBoxParametrage.UseSelectable = true;
            // 
            // checkBoxAliments
            // 
            checkBoxAliments.Anchor = AnchorStyles.None;
            checkBoxAliments.AutoSize = true;
            checkBoxAliments.Location = new Point(114, 10);
            checkBoxAliments.Name = "checkBoxAliments";
            checkBoxAliments.Size = new Size(83, 15);
            checkBoxAliments.TabIndex = 1;
            checkBoxAliments.Text = "aliments     ";
            checkBoxAliments.UseSelectable = true;
            // 
            // checkBoxDistributions
            // 
            checkBoxDistributions.Anchor = AnchorStyles.Left;
            checkBoxDistributions.AutoSize = true;
            checkBoxDistributions.Location = new Point(203, 10);
            checkBoxDistributions.Name = "checkBoxDistributions";
            checkBoxDistributions.Size = new Size(104, 15);
            checkBoxDistributions.TabIndex = 2;
            checkBoxDistributions.Text = "distributions     ";
            checkBoxDistributions.UseSelectable = true;
            // 
            // labelSite
            // 
            labelSite.Anchor = AnchorStyles.Left;
            labelSite.AutoSize = true;
            labelSite.Location = new Point(3, 8);
            labelSite.Name = "labelSite";
            labelSite.Size = new Size(37, 19);
            labelSite.TabIndex = 14;
            labelSite.Text = "Site :";
            // 
            // labelNomSite
            // 
            labelNomSite.Anchor = AnchorStyles.Left;
            labelNomSite.AutoSize = true;
            labelNomSite.Location = new Point(144, 8);
            labelNomSite.Name = "labelNomSite";
            labelNomSite.Size = new Size(88, 19);
            labelNomSite.TabIndex = 16;
            labelNomSite.Text = "labelNomSite";
            // 
            // console
            // 
            panelPrincipal.SetColumnSpan(console, 3);
            // 
            // 
            // 
            console.CustomButton.Image = null;
            console.CustomButton.Location = new Point(432, 2);
            console.CustomButton.Name = "";
            console.CustomButton.Size = new Size(319, 319);
            console.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            console.CustomButton.TabIndex = 1;
            console.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            console.CustomButton.UseSelectable = true;
            console.CustomButton.Visible = false;
            console.Dock = DockStyle.Fill;
            console.Lines = new string[0];
            console.Location = new Point(3, 193);
            console.MaxLength = 32767;
            console.Multiline = true;
            console.Name = "console";
            console.PasswordChar = '\0';
            console.ReadOnly = true;
            console.ScrollBars = ScrollBars.None;
            console.SelectedText = "";
            console.SelectionLength = 0;
            console.SelectionStart = 0;
            console.ShortcutsEnabled = true;
            console.Size = new Size(754, 324);
            console.TabIndex = 17;
            console.UseSelectable = true;
            console.WaterMarkColor = Color.FromArgb(109, 109, 109);
            console.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // checkBoxRegimes
            // 
            checkBoxRegimes.Anchor = AnchorStyles.Left;
            checkBoxRegimes.AutoSize = true;
            checkBoxRegimes.Location = new Point(313, 10);
            checkBoxRegimes.Name = "checkBoxRegimes";
            checkBoxRegimes.Size = new Size(65, 15);
            checkBoxRegimes.TabIndex = 3;
            checkBoxRegimes.Text = "régimes";
            checkBoxRegimes.UseSelectable = true;
            // 
            // TransfertAladinForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 600);
            Controls.Add(panelPrincipal);
            Name = "TransfertAladinForm";
            this.Text = "Transfert Aladin";
            panelPrincipal.ResumeLayout(false);
            panelPrincipal.PerformLayout();
            panelSauvegarder.ResumeLayout(false);
            panelSauvegarder.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
    }
}

/*
 * Builds a fixed-size Metro dialog that cannot be resized. A two-tab control sits above a
 * right-aligned strip holding the Enregistrer and Annuler buttons. InitializeComponent creates
 * every control, nests them in table and flow layouts and wires the three button Click events.
 * Each handler forwards to a processing method: Parcourir and Enregistrer show a message through
 * the shared AfficheurMessage instance, while Annuler closes the form.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using sime.commun.helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sime.commun_alimentation.form.modeles
{
    /// <summary>
    /// Modèle de formulaire avec plusieurs TabControl pour organiser le contenu.
    /// </summary>
    public class ModeleTabControlForm : MetroForm
    {
        /// <summary>
        /// Outer grid: row 0 holds the tab control and takes all spare height, and row 1 holds the
        /// button strip at its natural height.
        /// </summary>
        private TableLayoutPanel panelPrincipal;
        private MetroTabControl tabControl;
        private MetroTabPage tab1;
        private TableLayoutPanel tab1Panel;
        private MetroLabel labelTextBox;
        private MetroTextBox textBox;
        private MetroLabel labelComboBox;
        private ComboBox comboBox;
        private MetroButton boutonParcourir;
        private MetroLabel labelCheckBox;
        private MetroCheckBox checkBox;
        private MetroLabel labelTextBoxMultiline;
        private MetroTextBox textBoxMultiline;
        private MetroTabPage tab2;
        private TableLayoutPanel tab2Panel;
        private FlowLayoutPanel panelBoutons;
        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;
        private IContainer components = null;

        #region Code généré par le concepteur

        /// <summary>
        /// Constructeur du formulaire.
        /// </summary>
        public ModeleTabControlForm()
        {
            InitializeComponent();
        }

        #region Méthodes gérant les évènements

        /// <summary>
        /// Evènement cliqué sur le bouton Parcourir.
        /// </summary>
        /// <param name="sender">Bouton.</param>
        /// <param name="e">Paramètres de l'évènement cliqué.</param>
        private void boutonParcourir_Click(object sender, EventArgs e)
        {
            Parcourir();
        }

        /// <summary>
        /// Evènement cliqué sur le bouton Enregistrer.
        /// </summary>
        /// <param name="sender">Bouton.</param>
        /// <param name="e">Paramètres de l'évènement cliqué.</param>
        private void boutonEnregistrer_Click(object sender, EventArgs e)
        {
            Enregistrer();
        }

        /// <summary>
        /// Evènement cliqué sur le bouton Annuler.
        /// </summary>
        /// <param name="sender">Bouton.</param>
        /// <param name="e">Paramètres de l'évènement cliqué.</param>
        private void boutonAnnuler_Click(object sender, EventArgs e)
        {
            Annuler();
        }

        #endregion

        #region Méthodes de traitement
        
        /// <summary>
        /// Action sur le bouton Parcourir.
        /// </summary>
        private void Parcourir()
        {
            // Passes the form itself along with the text, so the message is tied to this dialog.
            AfficheurMessage.Instance.AfficherMessageInformation("Clic sur le bouton Parcourir.", this, null);
        }

        /// <summary>
        /// Action sur le bouton Enregistrer.
        /// </summary>
        private void Enregistrer()
        {
            // Uses the warning variant, unlike the information message shown by Parcourir.
            AfficheurMessage.Instance.AfficherMessageAvertissement("Clic sur le bouton Enregistrer.", this, null);
        }

        /// <summary>
        /// Action sur le bouton Annuler.
        /// </summary>
        private void Annuler()
        {
            // Also reached by pressing Escape, because boutonAnnuler is the form's CancelButton
            // and its Click runs this path.
            Close();
        }

        #endregion

        /// <summary>
        /// Libère les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées.</param>
        protected override void Dispose(bool disposing)
        {
            // components is touched only on managed disposal and when it is not null, while
            // base.Dispose runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended before properties are set and resumed at the end, so sizes are
        /// computed once. The client area of 700x400, minus padding of 20+20 and 60+10, gives the
        /// 660x330 main panel, split into 296 for the tabs and 34 for the buttons. With RightToLeft
        /// flow, Annuler is added first, so it sits rightmost at x 582, with Enregistrer to its
        /// left at 501.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPrincipal = new TableLayoutPanel();
            this.tabControl = new MetroTabControl();
            this.tab1 = new MetroTabPage();
            this.tab1Panel = new TableLayoutPanel();
            this.labelTextBox = new MetroLabel();
            this.textBox = new MetroTextBox();
            this.labelComboBox = new MetroLabel();
            this.comboBox = new ComboBox();
            this.boutonParcourir = new MetroButton();
            this.labelCheckBox = new MetroLabel();
            this.checkBox = new MetroCheckBox();
            this.labelTextBoxMultiline = new MetroLabel();
            this.textBoxMultiline = new MetroTextBox();
            this.tab2 = new MetroTabPage();
            this.tab2Panel = new TableLayoutPanel();
            this.panelBoutons = new FlowLayoutPanel();
            this.boutonAnnuler = new MetroButton();
            this.boutonEnregistrer = new MetroButton();
            this.panelPrincipal.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tab1.SuspendLayout();
            this.tab1Panel.SuspendLayout();
            this.tab2.SuspendLayout();
            this.panelBoutons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.ColumnCount = 1;
            this.panelPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelPrincipal.Controls.Add(this.tabControl, 0, 0);
            this.panelPrincipal.Controls.Add(this.panelBoutons, 0, 1);
            this.panelPrincipal.Dock = DockStyle.Fill;
            this.panelPrincipal.Location = new Point(20, 60);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.RowCount = 2;
            this.panelPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelPrincipal.RowStyles.Add(new RowStyle());
            this.panelPrincipal.Size = new Size(660, 330);
            this.panelPrincipal.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tab1);
            this.tabControl.Controls.Add(this.tab2);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Margin = new Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(660, 296);
            this.tabControl.TabIndex = 0;
            this.tabControl.UseSelectable = true;
            // 
            // tab1
            // 
            this.tab1.Controls.Add(this.tab1Panel);
            this.tab1.HorizontalScrollbarBarColor = true;
            this.tab1.HorizontalScrollbarHighlightOnWheel = false;
            this.tab1.HorizontalScrollbarSize = 10;
            this.tab1.Location = new Point(4, 38);
            this.tab1.Name = "tab1";
            this.tab1.Size = new Size(652, 254);
            this.tab1.TabIndex = 0;
            this.tab1.Text = "Tab 1";
            this.tab1.VerticalScrollbarBarColor = true;
            this.tab1.VerticalScrollbarHighlightOnWheel = false;
            this.tab1.VerticalScrollbarSize = 10;
            // 
            // tab1Panel
            // 
            this.tab1Panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tab1Panel.BackColor = Color.White;
            this.tab1Panel.ColumnCount = 3;
            this.tab1Panel.ColumnStyles.Add(new ColumnStyle());
            this.tab1Panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tab1Panel.ColumnStyles.Add(new ColumnStyle());
            this.tab1Panel.Controls.Add(this.labelTextBox, 0, 0);
            this.tab1Panel.Controls.Add(this.textBox, 1, 0);
            this.tab1Panel.Controls.Add(this.labelComboBox, 0, 1);
            this.tab1Panel.Controls.Add(this.comboBox, 1, 1);
            this.tab1Panel.Controls.Add(this.boutonParcourir, 2, 1);
            this.tab1Panel.Controls.Add(this.labelCheckBox, 0, 2);
            this.tab1Panel.Controls.Add(this.checkBox, 1, 2);
            this.tab1Panel.Controls.Add(this.labelTextBoxMultiline, 0, 3);
            this.tab1Panel.Controls.Add(this.textBoxMultiline, 1, 3);
            this.tab1Panel.Location = new Point(0, 3);
            this.tab1Panel.Name = "tab1Panel";
            this.tab1Panel.RowCount = 4;
            this.tab1Panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tab1Panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tab1Panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tab1Panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tab1Panel.Size = new Size(652, 251);
            this.tab1Panel.TabIndex = 0;
            // 
            // labelTextBox
            // 
            this.labelTextBox.Anchor = AnchorStyles.Left;
            this.labelTextBox.AutoSize = true;
            this.labelTextBox.Location = new Point(3, 5);
            this.labelTextBox.Name = "labelTextBox";
            this.labelTextBox.Size = new Size(85, 19);
            this.labelTextBox.TabIndex = 0;
            this.labelTextBox.Text = "label TextBox";
            // 
            // textBox
            // 
            this.textBox.CustomButton.Image = null;
            this.textBox.CustomButton.Location = new Point(429, 2);
            this.textBox.CustomButton.Name = "";
            this.textBox.CustomButton.Size = new Size(19, 19);
            this.textBox.CustomButton.Style = MetroColorStyle.Blue;
            this.textBox.CustomButton.TabIndex = 1;
            this.textBox.CustomButton.Theme = MetroThemeStyle.Light;
            this.textBox.CustomButton.UseSelectable = true;
            this.textBox.CustomButton.Visible = false;
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.Lines = new string[0];
            this.textBox.Location = new Point(117, 3);
            this.textBox.MaxLength = 32767;
            this.textBox.Name = "textBox";
            this.textBox.PasswordChar = '\0';
            this.textBox.ScrollBars = ScrollBars.None;
            this.textBox.SelectedText = "";
            this.textBox.SelectionLength = 0;
            this.textBox.SelectionStart = 0;
            this.textBox.ShortcutsEnabled = true;
            this.textBox.Size = new Size(451, 24);
            this.textBox.TabIndex = 1;
            this.textBox.UseSelectable = true;
            this.textBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.textBox.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // labelComboBox
            // 
            this.labelComboBox.Anchor = AnchorStyles.Left;
            this.labelComboBox.AutoSize = true;
            this.labelComboBox.Location = new Point(3, 35);
            this.labelComboBox.Name = "labelComboBox";
            this.labelComboBox.Size = new Size(108, 19);
            this.labelComboBox.TabIndex = 0;
            this.labelComboBox.Text = "label ComboBox";
            // 
            // comboBox
            // 
            this.comboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new Point(117, 34);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new Size(451, 21);
            this.comboBox.TabIndex = 2;
            // 
            // boutonParcourir
            // 
            this.boutonParcourir.Anchor = AnchorStyles.None;
            this.boutonParcourir.Location = new Point(574, 33);
            this.boutonParcourir.Name = "boutonParcourir";
            this.boutonParcourir.Size = new Size(75, 23);
            this.boutonParcourir.TabIndex = 3;
            this.boutonParcourir.Text = "Parcourir...";
            this.boutonParcourir.UseSelectable = true;
            this.boutonParcourir.Click += new EventHandler(this.boutonParcourir_Click);
            // 
            // labelCheckBox
            // 
            this.labelCheckBox.Anchor = AnchorStyles.Left;
            this.labelCheckBox.AutoSize = true;
            this.labelCheckBox.Location = new Point(3, 65);
            this.labelCheckBox.Name = "labelCheckBox";
            this.labelCheckBox.Size = new Size(94, 19);
            this.labelCheckBox.TabIndex = 0;
            this.labelCheckBox.Text = "labelCheckBox";
            // 
            // checkBox
            // 
            this.checkBox.Anchor = AnchorStyles.Left;
            this.checkBox.AutoSize = true;
            this.checkBox.Location = new Point(117, 67);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new Size(26, 15);
            this.checkBox.TabIndex = 4;
            this.checkBox.Text = " ";
            this.checkBox.UseSelectable = true;
            // 
            // labelTextBoxMultiline
            // 
            this.labelTextBoxMultiline.Anchor = AnchorStyles.Left;
            this.labelTextBoxMultiline.AutoSize = true;
            this.labelTextBoxMultiline.Location = new Point(3, 151);
            this.labelTextBoxMultiline.Name = "labelTextBoxMultiline";
            this.labelTextBoxMultiline.Size = new Size(85, 38);
            this.labelTextBoxMultiline.TabIndex = 0;
            this.labelTextBoxMultiline.Text = "label TextBox\r\nMultiline";
            // 
            // textBoxMultiline
            // 
            this.textBoxMultiline.CustomButton.Image = null;
            this.textBoxMultiline.CustomButton.Location = new Point(297, 1);
            this.textBoxMultiline.CustomButton.Name = "";
            this.textBoxMultiline.CustomButton.Size = new Size(153, 153);
            this.textBoxMultiline.CustomButton.Style = MetroColorStyle.Blue;
            this.textBoxMultiline.CustomButton.TabIndex = 1;
            this.textBoxMultiline.CustomButton.Theme = MetroThemeStyle.Light;
            this.textBoxMultiline.CustomButton.UseSelectable = true;
            this.textBoxMultiline.CustomButton.Visible = false;
            this.textBoxMultiline.Dock = DockStyle.Fill;
            this.textBoxMultiline.Lines = new string[0];
            this.textBoxMultiline.Location = new Point(117, 93);
            this.textBoxMultiline.MaxLength = 32767;
            this.textBoxMultiline.Multiline = true;
            this.textBoxMultiline.Name = "textBoxMultiline";
            this.textBoxMultiline.PasswordChar = '\0';
            this.textBoxMultiline.ScrollBars = ScrollBars.Vertical;
            this.textBoxMultiline.SelectedText = "";
            this.textBoxMultiline.SelectionLength = 0;
            this.textBoxMultiline.SelectionStart = 0;
            this.textBoxMultiline.ShortcutsEnabled = true;
            this.textBoxMultiline.Size = new Size(451, 155);
            this.textBoxMultiline.TabIndex = 5;
            this.textBoxMultiline.UseSelectable = true;
            this.textBoxMultiline.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.textBoxMultiline.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // tab2
            // 
            this.tab2.Controls.Add(this.tab2Panel);
            this.tab2.HorizontalScrollbarBarColor = true;
            this.tab2.HorizontalScrollbarHighlightOnWheel = false;
            this.tab2.HorizontalScrollbarSize = 10;
            this.tab2.Location = new Point(4, 38);
            this.tab2.Name = "tab2";
            this.tab2.Size = new Size(652, 254);
            this.tab2.TabIndex = 1;
            this.tab2.Text = "Tab 2";
            this.tab2.VerticalScrollbarBarColor = true;
            this.tab2.VerticalScrollbarHighlightOnWheel = false;
            this.tab2.VerticalScrollbarSize = 10;
            // 
            // tab2Panel
            // 
            this.tab2Panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tab2Panel.BackColor = Color.White;
            this.tab2Panel.ColumnCount = 2;
            this.tab2Panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tab2Panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tab2Panel.Location = new Point(0, 3);
            this.tab2Panel.Name = "tab2Panel";
            this.tab2Panel.RowCount = 2;
            this.tab2Panel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tab2Panel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tab2Panel.Size = new Size(652, 351);
            this.tab2Panel.TabIndex = 0;
            // 
            // panelBoutons
            // 
            this.panelBoutons.AutoSize = true;
            this.panelBoutons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelBoutons.Controls.Add(this.boutonAnnuler);
            this.panelBoutons.Controls.Add(this.boutonEnregistrer);
            this.panelBoutons.Dock = DockStyle.Fill;
            this.panelBoutons.FlowDirection = FlowDirection.RightToLeft;
            this.panelBoutons.Location = new Point(0, 296);
            this.panelBoutons.Margin = new Padding(0);
            this.panelBoutons.Name = "panelBoutons";
            this.panelBoutons.Padding = new Padding(0, 5, 0, 0);
            this.panelBoutons.Size = new Size(660, 34);
            this.panelBoutons.TabIndex = 0;
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Anchor = AnchorStyles.None;
            this.boutonAnnuler.BackColor = Color.FromArgb(0, 174, 219);
            this.boutonAnnuler.DialogResult = DialogResult.Cancel;
            this.boutonAnnuler.ForeColor = Color.White;
            this.boutonAnnuler.Location = new Point(582, 8);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new Size(75, 23);
            this.boutonAnnuler.TabIndex = 7;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseCustomBackColor = true;
            this.boutonAnnuler.UseCustomForeColor = true;
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += new EventHandler(this.boutonAnnuler_Click);
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.Anchor = AnchorStyles.None;
            this.boutonEnregistrer.BackColor = Color.FromArgb(0, 174, 219);
            this.boutonEnregistrer.DialogResult = DialogResult.OK;
            this.boutonEnregistrer.ForeColor = Color.White;
            this.boutonEnregistrer.Location = new Point(501, 8);
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new Size(75, 23);
            this.boutonEnregistrer.TabIndex = 6;
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.UseCustomBackColor = true;
            this.boutonEnregistrer.UseCustomForeColor = true;
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += new EventHandler(this.boutonEnregistrer_Click);
            // 
            // ModeleTabControlForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = MetroFormBorderStyle.FixedSingle;
            this.CancelButton = this.boutonAnnuler;
            this.ClientSize = new Size(700, 400);
            this.ControlBox = false;
            this.Controls.Add(this.panelPrincipal);
            this.Name = "ModeleTabControlForm";
            this.Padding = new Padding(20, 60, 20, 10);
            this.Resizable = false;
            this.Text = "ModeleTabControlForm";
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tab1.ResumeLayout(false);
            this.tab1Panel.ResumeLayout(false);
            this.tab1Panel.PerformLayout();
            this.tab2.ResumeLayout(false);
            this.panelBoutons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        #endregion
    }
}

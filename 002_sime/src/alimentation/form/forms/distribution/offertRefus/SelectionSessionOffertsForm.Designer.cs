namespace sime.alimentation.form.forms.distribution.offertRefus
{
    public partial class SelectionSessionOffertsForm
    {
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
            if (disposing && (components != null))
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
            panelGeneral = new System.Windows.Forms.TableLayoutPanel();
            labelInformation = new MetroFramework.Controls.MetroLabel();
            boutonModifierSessionSelectionnee = new MetroFramework.Controls.MetroButton();
            boutonCreerNouvelleSession = new MetroFramework.Controls.MetroButton();
            olvSessionsOfferts = new sime.commun_alimentation.draverex.DRAVEREXObjectListView();
            panelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)olvSessionsOfferts).BeginInit();
            SuspendLayout();
            // 
            // panelGeneral
            // 
            panelGeneral.ColumnCount = 2;
            panelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            panelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            panelGeneral.Controls.Add(labelInformation, 0, 0);
            panelGeneral.Controls.Add(olvSessionsOfferts, 0, 2);
            panelGeneral.Controls.Add(boutonModifierSessionSelectionnee, 0, 1);
            panelGeneral.Controls.Add(boutonCreerNouvelleSession, 1, 1);
            panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            panelGeneral.Location = new System.Drawing.Point(20, 60);
            panelGeneral.Name = "panelGeneral";
            panelGeneral.RowCount = 3;
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelGeneral.Size = new System.Drawing.Size(560, 320);
            panelGeneral.TabIndex = 0;
            // 
            // labelInformation
            // 
            labelInformation.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelInformation.AutoSize = true;
            panelGeneral.SetColumnSpan(labelInformation, 2);
            labelInformation.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            labelInformation.Location = new System.Drawing.Point(106, 11);
            labelInformation.Name = "labelInformation";
            labelInformation.Size = new System.Drawing.Size(347, 38);
            labelInformation.TabIndex = 0;
            labelInformation.Text = "Il existe déjà {0} d'offerts pour ces animaux à cette date.\r\nVeuillez choisir l'action à effectuer.";
            // 
            // boutonModifierSessionSelectionnee
            // 
            boutonModifierSessionSelectionnee.Anchor = System.Windows.Forms.AnchorStyles.None;
            boutonModifierSessionSelectionnee.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            boutonModifierSessionSelectionnee.ForeColor = System.Drawing.Color.White;
            boutonModifierSessionSelectionnee.Location = new System.Drawing.Point(40, 78);
            boutonModifierSessionSelectionnee.Name = "boutonModifierSessionSelectionnee";
            boutonModifierSessionSelectionnee.Size = new System.Drawing.Size(200, 23);
            boutonModifierSessionSelectionnee.TabIndex = 1;
            boutonModifierSessionSelectionnee.Text = "Modifier la session{0}";
            boutonModifierSessionSelectionnee.UseCustomBackColor = true;
            boutonModifierSessionSelectionnee.UseCustomForeColor = true;
            boutonModifierSessionSelectionnee.UseSelectable = true;
            boutonModifierSessionSelectionnee.Click += boutonModifierSessionSelectionnee_Click;
            // 
            // boutonCreerNouvelleSession
            // 
            boutonCreerNouvelleSession.Anchor = System.Windows.Forms.AnchorStyles.None;
            boutonCreerNouvelleSession.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            boutonCreerNouvelleSession.ForeColor = System.Drawing.Color.White;
            boutonCreerNouvelleSession.Location = new System.Drawing.Point(320, 78);
            boutonCreerNouvelleSession.Name = "boutonCreerNouvelleSession";
            boutonCreerNouvelleSession.Size = new System.Drawing.Size(200, 23);
            boutonCreerNouvelleSession.TabIndex = 2;
            boutonCreerNouvelleSession.Text = "Créer une nouvelle session";
            boutonCreerNouvelleSession.UseCustomBackColor = true;
            boutonCreerNouvelleSession.UseCustomForeColor = true;
            boutonCreerNouvelleSession.UseSelectable = true;
            boutonCreerNouvelleSession.Click += boutonCreerNouvelleSession_Click;
            // 
            // olvSessionsOfferts
            // 
            olvSessionsOfferts.AllowColumnReorder = true;
            olvSessionsOfferts.AllowDrop = true;
            olvSessionsOfferts.CellEditUseWholeCell = false;
            panelGeneral.SetColumnSpan(olvSessionsOfferts, 2);
            olvSessionsOfferts.CreateurListe = null;
            olvSessionsOfferts.Cursor = System.Windows.Forms.Cursors.Default;
            olvSessionsOfferts.Dock = System.Windows.Forms.DockStyle.Fill;
            olvSessionsOfferts.EmptyListMsg = "";
            olvSessionsOfferts.FullRowSelect = true;
            olvSessionsOfferts.HeaderWordWrap = true;
            olvSessionsOfferts.HideSelection = false;
            olvSessionsOfferts.Location = new System.Drawing.Point(3, 123);
            olvSessionsOfferts.MenuLabelGroupBy = "Grouper par '{0}'";
            olvSessionsOfferts.MenuLabelLockGroupingOn = "Bloquer le regroupement sur '{0}'";
            olvSessionsOfferts.MenuLabelSortAscending = "Tri ascendant";
            olvSessionsOfferts.MenuLabelSortDescending = "Tri descendant";
            olvSessionsOfferts.MenuLabelTurnOffGroups = "Dégrouper";
            olvSessionsOfferts.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur '{0}'";
            olvSessionsOfferts.MenuLabelUnsort = "Annuler tri";
            olvSessionsOfferts.Name = "olvSessionsOfferts";
            olvSessionsOfferts.ShowCommandMenuOnRightClick = true;
            olvSessionsOfferts.ShowGroups = false;
            olvSessionsOfferts.ShowItemToolTips = true;
            olvSessionsOfferts.Size = new System.Drawing.Size(554, 194);
            olvSessionsOfferts.SortGroupItemsByPrimaryColumn = false;
            olvSessionsOfferts.TabIndex = 3;
            olvSessionsOfferts.TabStop = false;
            olvSessionsOfferts.TintSortColumn = true;
            olvSessionsOfferts.UnfocusedSelectedBackColor = System.Drawing.SystemColors.Highlight;
            olvSessionsOfferts.UnfocusedSelectedForeColor = System.Drawing.SystemColors.HighlightText;
            olvSessionsOfferts.UseAlternatingBackColors = true;
            olvSessionsOfferts.UseCompatibleStateImageBehavior = false;
            olvSessionsOfferts.UseFilterIndicator = true;
            olvSessionsOfferts.UseFiltering = true;
            olvSessionsOfferts.UseHotItem = true;
            olvSessionsOfferts.View = System.Windows.Forms.View.Details;
            // 
            // SelectionSessionOffertsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(600, 400);
            ControlBox = false;
            Controls.Add(panelGeneral);
            Name = "SelectionSessionOffertsForm";
            Text = "Sélection de session d'offerts";
            panelGeneral.ResumeLayout(false);
            panelGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)olvSessionsOfferts).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel panelGeneral;
        private MetroFramework.Controls.MetroLabel labelInformation;
        private MetroFramework.Controls.MetroButton boutonModifierSessionSelectionnee;
        private MetroFramework.Controls.MetroButton boutonCreerNouvelleSession;
        private commun_alimentation.draverex.DRAVEREXObjectListView olvSessionsOfferts;
    }
}

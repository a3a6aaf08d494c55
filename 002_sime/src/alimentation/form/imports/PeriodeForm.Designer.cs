namespace sime.alimentation.form.imports
{
    partial class PeriodeForm
    {
        /// <summary>
        /// Conteneur des composants.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libère les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être libérées.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.panelPrincipal = new System.Windows.Forms.TableLayoutPanel();
            this.labelDateDebut = new MetroFramework.Controls.MetroLabel();
            this.labelDateFin = new MetroFramework.Controls.MetroLabel();
            this.dateDebut = new System.Windows.Forms.DateTimePicker();
            this.dateFin = new System.Windows.Forms.DateTimePicker();
            this.checkBoxDateFinInconnue = new MetroFramework.Controls.MetroCheckBox();
            this.boutonValider = new MetroFramework.Controls.MetroButton();
            this.labelNumeros = new MetroFramework.Controls.MetroLabel();
            this.dgvNumeros = new System.Windows.Forms.DataGridView();
            this.labelNumerosMultiples = new MetroFramework.Controls.MetroLabel();
            this.panelPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNumeros)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.ColumnCount = 3;
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPrincipal.Controls.Add(this.labelDateDebut, 0, 0);
            this.panelPrincipal.Controls.Add(this.labelDateFin, 0, 1);
            this.panelPrincipal.Controls.Add(this.dateDebut, 1, 0);
            this.panelPrincipal.Controls.Add(this.dateFin, 1, 1);
            this.panelPrincipal.Controls.Add(this.checkBoxDateFinInconnue, 2, 1);
            this.panelPrincipal.Controls.Add(this.boutonValider, 2, 4);
            this.panelPrincipal.Controls.Add(this.labelNumeros, 0, 3);
            this.panelPrincipal.Controls.Add(this.dgvNumeros, 1, 3);
            this.panelPrincipal.Controls.Add(this.labelNumerosMultiples, 1, 2);
            this.panelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrincipal.Location = new System.Drawing.Point(20, 60);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.RowCount = 5;
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelPrincipal.Size = new System.Drawing.Size(460, 430);
            this.panelPrincipal.TabIndex = 0;
            // 
            // labelDateDebut
            // 
            this.labelDateDebut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDateDebut.AutoSize = true;
            this.labelDateDebut.Location = new System.Drawing.Point(3, 5);
            this.labelDateDebut.Name = "labelDateDebut";
            this.labelDateDebut.Size = new System.Drawing.Size(51, 19);
            this.labelDateDebut.TabIndex = 0;
            this.labelDateDebut.Text = "Début :";
            // 
            // labelDateFin
            // 
            this.labelDateFin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDateFin.AutoSize = true;
            this.labelDateFin.Location = new System.Drawing.Point(3, 35);
            this.labelDateFin.Name = "labelDateFin";
            this.labelDateFin.Size = new System.Drawing.Size(33, 19);
            this.labelDateFin.TabIndex = 0;
            this.labelDateFin.Text = "Fin :";
            // 
            // dateDebut
            // 
            this.dateDebut.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dateDebut.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDebut.Location = new System.Drawing.Point(79, 5);
            this.dateDebut.Name = "dateDebut";
            this.dateDebut.Size = new System.Drawing.Size(95, 20);
            this.dateDebut.TabIndex = 7;
            // 
            // dateFin
            // 
            this.dateFin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dateFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFin.Location = new System.Drawing.Point(79, 35);
            this.dateFin.Name = "dateFin";
            this.dateFin.Size = new System.Drawing.Size(95, 20);
            this.dateFin.TabIndex = 8;
            // 
            // checkBoxDateFinInconnue
            // 
            this.checkBoxDateFinInconnue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDateFinInconnue.AutoSize = true;
            this.checkBoxDateFinInconnue.Location = new System.Drawing.Point(180, 37);
            this.checkBoxDateFinInconnue.Name = "checkBoxDateFinInconnue";
            this.checkBoxDateFinInconnue.Size = new System.Drawing.Size(132, 15);
            this.checkBoxDateFinInconnue.TabIndex = 9;
            this.checkBoxDateFinInconnue.Text = "date de fin inconnue";
            this.checkBoxDateFinInconnue.UseSelectable = true;
            this.checkBoxDateFinInconnue.CheckedChanged += new System.EventHandler(this.checkBoxDateFinInconnue_CheckedChanged);
            // 
            // boutonValider
            // 
            this.boutonValider.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.boutonValider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.boutonValider.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.boutonValider.ForeColor = System.Drawing.Color.White;
            this.boutonValider.Location = new System.Drawing.Point(382, 403);
            this.boutonValider.Name = "boutonValider";
            this.boutonValider.Size = new System.Drawing.Size(75, 23);
            this.boutonValider.TabIndex = 6;
            this.boutonValider.Text = "Valider";
            this.boutonValider.UseCustomBackColor = true;
            this.boutonValider.UseCustomForeColor = true;
            this.boutonValider.UseSelectable = true;
            this.boutonValider.Click += new System.EventHandler(this.boutonValider_Click);
            // 
            // labelNumeros
            // 
            this.labelNumeros.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNumeros.AutoSize = true;
            this.labelNumeros.Location = new System.Drawing.Point(3, 235);
            this.labelNumeros.Name = "labelNumeros";
            this.labelNumeros.Size = new System.Drawing.Size(70, 19);
            this.labelNumeros.TabIndex = 10;
            this.labelNumeros.Text = "Numéros :";
            // 
            // dgvNumeros
            // 
            this.dgvNumeros.AllowUserToAddRows = false;
            this.dgvNumeros.AllowUserToDeleteRows = false;
            this.dgvNumeros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.panelPrincipal.SetColumnSpan(this.dgvNumeros, 2);
            this.dgvNumeros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNumeros.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvNumeros.Location = new System.Drawing.Point(79, 93);
            this.dgvNumeros.Name = "dgvNumeros";
            this.dgvNumeros.Size = new System.Drawing.Size(378, 304);
            this.dgvNumeros.TabIndex = 11;
            // 
            // labelNumerosMultiples
            // 
            this.labelNumerosMultiples.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNumerosMultiples.AutoSize = true;
            this.panelPrincipal.SetColumnSpan(this.labelNumerosMultiples, 2);
            this.labelNumerosMultiples.Location = new System.Drawing.Point(79, 65);
            this.labelNumerosMultiples.Name = "labelNumerosMultiples";
            this.labelNumerosMultiples.Size = new System.Drawing.Size(219, 19);
            this.labelNumerosMultiples.TabIndex = 12;
            this.labelNumerosMultiples.Text = "Séparez les numéros par un espace.";
            // 
            // PeriodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(500, 500);
            this.Controls.Add(this.panelPrincipal);
            this.Name = "PeriodeForm";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 10);
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.Text = "Période";
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNumeros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel panelPrincipal;
        private MetroFramework.Controls.MetroLabel labelDateDebut;
        private MetroFramework.Controls.MetroLabel labelDateFin;
        private MetroFramework.Controls.MetroButton boutonValider;
        private System.Windows.Forms.DateTimePicker dateDebut;
        private System.Windows.Forms.DateTimePicker dateFin;
        private MetroFramework.Controls.MetroCheckBox checkBoxDateFinInconnue;
        private MetroFramework.Controls.MetroLabel labelNumeros;
        private System.Windows.Forms.DataGridView dgvNumeros;
        private MetroFramework.Controls.MetroLabel labelNumerosMultiples;
    }
}

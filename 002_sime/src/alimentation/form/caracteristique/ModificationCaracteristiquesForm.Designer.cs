using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MetroFramework.Controls;
using MetroFramework.Forms;
using sime.alimentation.business.caracteristique;
using sime.alimentation.vues.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.caracteristique
{
	public class ModificationCaracteristiquesForm : MetroForm
	{
		private ModificationCaracteristiquesVue vue;

		private TableLayoutPanel panelCategories;

		private MetroButton boutonValider;

		private MetroButton boutonAnnuler;

		private Panel panelPrincipal;

		public IElementAvecCaracteristiques Element
		{
			get { return vue.Element; }
		}

		private IDictionary<CategorieCaracteristique, GroupBox> mapCategorieGroupBox = new Dictionary<CategorieCaracteristique, GroupBox>();

		private IDictionary<CategorieCaracteristique, TableLayoutPanel> mapCategoriePanel = new Dictionary<CategorieCaracteristique, TableLayoutPanel>();

		private IDictionary<CategorieCaracteristique, int> mapCategorieNbCaracteristiques = new Dictionary<CategorieCaracteristique, int>();

		private IDictionary<IValeurCaracteristique, ISet<Control>> mapValeurCaracteristiqueControles = new Dictionary<IValeurCaracteristique, ISet<Control>>();

		public IDictionary<ComboBox, string> mapComboBoxValeurCourante = new Dictionary<ComboBox, string>();

		private ISet<Control> controlesValeursCaracteristiques = new HashSet<Control>();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ModificationCaracteristiquesForm(IElementAvecCaracteristiques element)
		{
			this.InitializeComponent();
			this.Icon = DRAVEREXIconList.GetIcon((int) DRAVEREXIconList.Icon.ModificationCaracteristiques);
			vue = new ModificationCaracteristiquesVue(element);
			AfficherCategories();
			AfficherValeursCaracteristiques();
		}

		private void boutonValider_Click(object sender, EventArgs e)
		{
			Valider();
		}

		private void AfficherCategories()
		{
			panelCategories = FormHelper.GetTableLayoutPanel("panelCategories", DockStyle.Top);
			panelPrincipal.Controls.Add(panelCategories);

			foreach (CategorieCaracteristique categorieCaracteristique in vue.CategoriesCaracteristiques)
			{
				AfficherCategorie(categorieCaracteristique);
			}
		}

		private void AfficherCategorie(CategorieCaracteristique categorieCaracteristique)
		{
			if (mapCategorieGroupBox.ContainsKey(categorieCaracteristique))
			{
				mapCategorieGroupBox[categorieCaracteristique].Visible = true;
			}
			else
			{
				AjouterCategorie(categorieCaracteristique);
			}
		}

		private void AjouterCategorie(CategorieCaracteristique categorieCaracteristique)
		{
			mapCategorieNbCaracteristiques.Add(categorieCaracteristique, 0);

			String nomCategorie = categorieCaracteristique.Nom;

			FormHelper.AddAutoSizeRow(panelCategories);

			String nomGroupBox = "groupBox_" + nomCategorie;
			GroupBox groupBox = FormHelper.GetGroupBox(nomGroupBox, nomCategorie, DockStyle.Fill);
			panelCategories.Controls.Add(groupBox, 0, panelCategories.RowCount - 1);
			mapCategorieGroupBox.Add(categorieCaracteristique, groupBox);

			String nomPanel = "panel_" + nomCategorie;
			TableLayoutPanel panel = FormHelper.GetTableLayoutPanel(nomPanel, DockStyle.Fill);
			FormHelper.AddColumns(panel, 3, new ColumnStyle(SizeType.AutoSize), new ColumnStyle(SizeType.Percent, 60), new ColumnStyle(SizeType.Percent, 40));
			groupBox.Controls.Add(panel);
			mapCategoriePanel.Add(categorieCaracteristique, panel);
		}

		private void SupprimerCategorie(CategorieCaracteristique categorieCaracteristique)
		{
			GroupBox groupBox = mapCategorieGroupBox[categorieCaracteristique];
			groupBox.Visible = false;
		}

		private void AfficherValeursCaracteristiques()
		{
			foreach (IValeurCaracteristique valeurCaracteristique in vue.ValeursCaracteristiques)
			{
				AfficherValeurCaracteristique(valeurCaracteristique);
			}
		}

		private void AfficherValeurCaracteristique(IValeurCaracteristique valeurCaracteristique)
		{
			CategorieCaracteristique categorieCaracteristique = valeurCaracteristique.Caracteristique.Categorie;
			if (!mapCategorieGroupBox.ContainsKey(categorieCaracteristique) || !mapCategorieGroupBox[categorieCaracteristique].Visible)
			{
				AfficherCategorie(categorieCaracteristique);
			}

			mapCategorieNbCaracteristiques[categorieCaracteristique]++;

			if (mapValeurCaracteristiqueControles.ContainsKey(valeurCaracteristique))
			{
				foreach (Control control in mapValeurCaracteristiqueControles[valeurCaracteristique])
				{
					control.Visible = true;
				}
			}
			else
			{
				AjouterValeurCaracteristique(valeurCaracteristique);
			}
		}

		private void AjouterValeurCaracteristique(IValeurCaracteristique valeurCaracteristique)
		{
			CategorieCaracteristique categorieCaracteristique = valeurCaracteristique.Caracteristique.Categorie;
			TableLayoutPanel panel = mapCategoriePanel[categorieCaracteristique];

			FormHelper.AddAutoSizeRow(panel);
			int numRow = panel.RowCount - 1;

			mapValeurCaracteristiqueControles[valeurCaracteristique] = new HashSet<Control>();

			String nomCaracteristique = "caracteristique_" + categorieCaracteristique.Nom + "_" + valeurCaracteristique.NomAdminCaracteristique;

			String nomControlLabel = nomCaracteristique + "_label";
			MetroLabel label = FormHelper.GetMetroLabel(nomControlLabel, valeurCaracteristique.LabelCaracteristique, AnchorStyles.Left);
			mapValeurCaracteristiqueControles[valeurCaracteristique].Add(label);
			panel.Controls.Add(label, 0, numRow);

			String nomControlField = nomCaracteristique + "_field";
			Control fieldControl = null;

			if (valeurCaracteristique.Caracteristique.ValeursDiscretes.Count > 0)
			{
				ComboBox comboBox = (ComboBox) FormHelper.GetComboBox(nomControlField, 0, valeurCaracteristique.Caracteristique.ValeursDiscretes.ToArray(), true, "ToString", DockStyle.Fill);
				mapComboBoxValeurCourante[comboBox] = valeurCaracteristique.Valeur;
				comboBox.SelectedIndexChanged += comboBox_SelectedIndexChanged;
				fieldControl = comboBox;
			}
			else
			{
				fieldControl = FormHelper.GetMetroTextBox(nomControlField, 0, DockStyle.Fill);
			}

			fieldControl.Tag = valeurCaracteristique;
			fieldControl.Text = valeurCaracteristique.Valeur;
			panel.Controls.Add(fieldControl, 1, numRow);
			mapValeurCaracteristiqueControles[valeurCaracteristique].Add(fieldControl);
			controlesValeursCaracteristiques.Add(fieldControl);

			if (valeurCaracteristique.Caracteristique.UniteMesure != null)
			{
				String nomControlUnite = nomCaracteristique + "_unite";
				MetroLabel labelUnite = FormHelper.GetMetroLabel(nomControlUnite, valeurCaracteristique.Caracteristique.UniteMesure.ToString(), AnchorStyles.Left);
				mapValeurCaracteristiqueControles[valeurCaracteristique].Add(labelUnite);
				panel.Controls.Add(labelUnite, 2, numRow);
			}
		}

		private void SupprimerValeurCaracteristique(IValeurCaracteristique valeurCaracteristique)
		{
			foreach (Control control in mapValeurCaracteristiqueControles[valeurCaracteristique])
			{
				control.Visible = false;
			}

			CategorieCaracteristique categorieCaracteristique = valeurCaracteristique.Caracteristique.Categorie;
			mapCategorieNbCaracteristiques[categorieCaracteristique]--;

			if (mapCategorieNbCaracteristiques[categorieCaracteristique] == 0)
			{
				SupprimerCategorie(categorieCaracteristique);
			}
		}

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox) sender;
			Caracteristique caracteristique = ((IValeurCaracteristique) comboBox.Tag).Caracteristique;
			ValeurDiscrete selectedValeurDiscrete = (ValeurDiscrete) FormHelper.GetSelectedItem(comboBox);

			String valeurCourante = mapComboBoxValeurCourante[comboBox];
			String nouvelleValeur = selectedValeurDiscrete.Valeur;

			if (!Object.Equals(valeurCourante, nouvelleValeur))
			{
				mapComboBoxValeurCourante[comboBox] = nouvelleValeur;

				ISet<IValeurCaracteristique> valeurCaracteristiquesASupprimer, valeurCaracteristiquesAAfficher;
				vue.SelectionValeurDiscrete(caracteristique, selectedValeurDiscrete, out valeurCaracteristiquesASupprimer, out valeurCaracteristiquesAAfficher);

				foreach (IValeurCaracteristique valeurCaracteristique in valeurCaracteristiquesASupprimer)
					SupprimerValeurCaracteristique(valeurCaracteristique);

				foreach (IValeurCaracteristique valeurCaracteristique in valeurCaracteristiquesAAfficher)
					AfficherValeurCaracteristique(valeurCaracteristique);
			}
		}

		private void Valider()
		{
			DateTime now = DateTime.Now;

			foreach (Control control in controlesValeursCaracteristiques)
			{
				IValeurCaracteristique valeurCaracteristique = (IValeurCaracteristique) control.Tag;

				if (control.Visible)
				{
					String valeurCourante = control.Text;
					if (!Utilitaire.StringEqualsOrBlank(valeurCaracteristique.Valeur, valeurCourante))
					{
						valeurCaracteristique.Valeur = valeurCourante;
						valeurCaracteristique.DateValeur = now;
					}
				}
				else
				{
					vue.Element.SupprimerValeurCaracteristique(valeurCaracteristique);
				}
			}
			this.Close();
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.boutonValider = new MetroFramework.Controls.MetroButton();
			this.boutonAnnuler = new MetroFramework.Controls.MetroButton();
			this.panelPrincipal = new System.Windows.Forms.Panel();
			this.SuspendLayout();

			// boutonValider
			this.boutonValider.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.boutonValider.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (174)))), ((int) (((byte) (219)))));
			this.boutonValider.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.boutonValider.ForeColor = System.Drawing.Color.White;
			this.boutonValider.Location = new System.Drawing.Point(471, 664);
			this.boutonValider.Name = "boutonValider";
			this.boutonValider.Size = new System.Drawing.Size(75, 23);
			this.boutonValider.TabIndex = 1;
			this.boutonValider.TabStop = false;
			this.boutonValider.Text = "Valider";
			this.boutonValider.UseCustomBackColor = true;
			this.boutonValider.UseCustomForeColor = true;
			this.boutonValider.UseSelectable = true;
			this.boutonValider.Click += new System.EventHandler(this.boutonValider_Click);

			// boutonAnnuler
			this.boutonAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.boutonAnnuler.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (174)))), ((int) (((byte) (219)))));
			this.boutonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.boutonAnnuler.ForeColor = System.Drawing.Color.White;
			this.boutonAnnuler.Location = new System.Drawing.Point(552, 664);
			this.boutonAnnuler.Name = "boutonAnnuler";
			this.boutonAnnuler.Size = new System.Drawing.Size(75, 23);
			this.boutonAnnuler.TabIndex = 2;
			this.boutonAnnuler.TabStop = false;
			this.boutonAnnuler.Text = "Annuler";
			this.boutonAnnuler.UseCustomBackColor = true;
			this.boutonAnnuler.UseCustomForeColor = true;
			this.boutonAnnuler.UseSelectable = true;

			// panelPrincipal
			this.panelPrincipal.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelPrincipal.AutoScroll = true;
			this.panelPrincipal.Location = new System.Drawing.Point(23, 63);
			this.panelPrincipal.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			this.panelPrincipal.Name = "panelPrincipal";
			this.panelPrincipal.Size = new System.Drawing.Size(604, 588);
			this.panelPrincipal.TabIndex = 3;

			// ModificationCaracteristiquesForm
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
			this.CancelButton = this.boutonAnnuler;
			this.ClientSize = new System.Drawing.Size(650, 700);
			this.ControlBox = false;
			this.Controls.Add(this.panelPrincipal);
			this.Controls.Add(this.boutonAnnuler);
			this.Controls.Add(this.boutonValider);
			this.Name = "ModificationCaracteristiquesForm";
			this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 10);
			this.Resizable = false;
			this.Text = "Modification des caractéristiques";
			this.ResumeLayout(false);
		}

		#endregion
	}
}

/*
 * Shows a settings window that reports whether the application can reach its database and eight
 * named web services. Each row pairs a 32x32 status light with a red label that stays hidden
 * unless its check fails. The test button runs every check in turn on the UI thread, first the
 * database and then each service, and repaints after each row. Both buttons stay disabled during
 * the run.
 */
using MetroFramework.Forms;
using sime.commun.business;
using sime.commun.helper;
using sime.commun_alimentation.services;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sime.commun.form
{
	public class ParametresForm : MetroForm
	{
		private MetroFramework.Controls.MetroTabControl tabControl1;
		private MetroFramework.Controls.MetroTabPage tabPage1;
		private System.Windows.Forms.PictureBox pictureBoxTest;
		/// <summary>
		/// Holds three images used by index: 0 before any test, 1 on failure and 2 on success.
		/// These indices must match the key order set in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.ImageList imageListParametres;
		private System.Windows.Forms.PictureBox pictureBoxGeel;
		private MetroFramework.Controls.MetroTextBox.MetroTextButton boutonFermer;
		private MetroFramework.Controls.MetroTextBox.MetroTextButton boutonTestConnexion;
		private MetroFramework.Controls.MetroLabel resultatGeel;
		private MetroFramework.Controls.MetroLabel resultatTest;
		private MetroFramework.Controls.MetroLabel resultatSivol;
		private System.Windows.Forms.PictureBox pictureBoxSivol;
		private MetroFramework.Controls.MetroLabel labelGeel;
		private MetroFramework.Controls.MetroLabel labelTest;
		private MetroFramework.Controls.MetroLabel labelSivol;
		private MetroFramework.Controls.MetroLabel resultatBD;
		private MetroFramework.Controls.MetroLabel labelBD;
		private System.Windows.Forms.PictureBox pictureBD;
		private MetroFramework.Controls.MetroLabel labelGeedoc;
		private MetroFramework.Controls.MetroLabel resultatGeedoc;
		private System.Windows.Forms.PictureBox pictureBoxGeedoc;
		private MetroFramework.Controls.MetroLabel labelMargauP;
		private MetroFramework.Controls.MetroLabel labelMargauB;
		private System.Windows.Forms.PictureBox pictureBoxMargauB;
		private System.Windows.Forms.PictureBox pictureBoxMargauP;
		private MetroFramework.Controls.MetroLabel resultatMargauP;
		private MetroFramework.Controls.MetroLabel resultatMargauB;
		private MetroFramework.Controls.MetroLabel resultatPoisson;
		private System.Windows.Forms.PictureBox pictureBoxPoisson;
		private MetroFramework.Controls.MetroLabel labelPoisson;
		private MetroFramework.Controls.MetroLabel labelZenveria;
		private System.Windows.Forms.PictureBox pictureBoxZenveria;
		private MetroFramework.Controls.MetroLabel resultatZenveria;
		private IContainer components;

		/// <summary>
		/// InitializeComponent must run first, because the image list and the picture boxes are
		/// only created there.
		/// </summary>
		public ParametresForm()
		{
            InitializeComponent();
            Image image = this.imageListParametres.Images[0];
            this.pictureBD.Image = image;
            this.pictureBoxGeedoc.Image = image;
            this.pictureBoxGeel.Image = image;
            this.pictureBoxMargauB.Image = image;
            this.pictureBoxMargauP.Image = image;
            this.pictureBoxSivol.Image = image;
            this.pictureBoxPoisson.Image = image;
            this.pictureBoxTest.Image = image;
            this.pictureBoxZenveria.Image = image;
        }

		private void boutonTestConnexion_Click(object sender, EventArgs e)
		{
			this.TestConnexion();
		}

		private void boutonFermer_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Checks run one after another, so a slow service delays every row after it.
		/// </summary>
		private void TestConnexion()
		{
			boutonFermer.Enabled = false;
			boutonTestConnexion.Enabled = false;
			try
			{
				// Reading the latest application version serves as the database probe. A null
				// result means the query ran but returned nothing, while an exception means the
				// access itself failed.
				VersionApplication derniereVersionApplication = ServicesCommun.GetVersionApplicationService().GetDerniereVersionApplication();
				if (derniereVersionApplication == null)
				{
					this.pictureBD.Image = this.imageListParametres.Images[1];
					this.resultatBD.Text = "Problème d'accès à la table";
					this.resultatBD.Visible = true;
				}
				else
				{
					this.pictureBD.Image = this.imageListParametres.Images[2];
					this.resultatBD.Text = "";
					this.resultatBD.Visible = false;
				}
			}
			catch (Exception exception)
			{
				this.pictureBD.Image = this.imageListParametres.Images[1];
				this.resultatBD.Text = "Tentative de connexion à la base de données : ECHEC ! " + exception.Message;
				this.resultatBD.Visible = true;
			}
            // Repaints now so the database result shows before the web service checks block the UI
            // thread.
            this.Refresh();
            // Each name is passed unchanged to ConnexionWsHelper, so it must match what that
            // helper expects. The call order follows the rows from top to bottom.
            this.TestConnexionWS("GEEDOC", this.pictureBoxGeedoc, this.resultatGeedoc);
            this.TestConnexionWS("GEEL", this.pictureBoxGeel, this.resultatGeel);
            this.TestConnexionWS("MARGAUB", this.pictureBoxMargauB, this.resultatMargauB);
            this.TestConnexionWS("MARGAUP", this.pictureBoxMargauP, this.resultatMargauP);
            this.TestConnexionWS("SIVOL", this.pictureBoxSivol, this.resultatSivol);
            this.TestConnexionWS("POISSON", this.pictureBoxPoisson, this.resultatPoisson);
            this.TestConnexionWS("TEST", this.pictureBoxTest, this.resultatTest);
            this.TestConnexionWS("ZENVERIA", this.pictureBoxZenveria, this.resultatZenveria);
            boutonFermer.Enabled = true;
			boutonTestConnexion.Enabled = true;
		}

		/// <summary>
		/// On success, this clears and hides the row's label. On failure, it shows the error
		/// message from the helper.
		/// </summary>
		private void TestConnexionWS(string nomWs, PictureBox pictureBox, Label label)
		{
			string messageErreur;
			bool flag = ConnexionWsHelper.isConnexionOk(nomWs, out messageErreur);
			if (flag)
			{
				pictureBox.Image = this.imageListParametres.Images[2];
				label.Text = "";
				label.Visible = false;
			}
			else
			{
				pictureBox.Image = this.imageListParametres.Images[1];
				label.Text = messageErreur;
				label.Visible = true;
			}
			// Without this repaint, results would appear only when the whole sequence ends,
			// because the handler never yields to the message loop.
			this.Refresh();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout. The database row and the first seven service rows sit in
		/// tabPage1, while the Zenveria row and both buttons are added straight to the form.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametresForm));
            this.tabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.tabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.resultatPoisson = new MetroFramework.Controls.MetroLabel();
            this.pictureBoxPoisson = new System.Windows.Forms.PictureBox();
            this.labelPoisson = new MetroFramework.Controls.MetroLabel();
            this.resultatMargauP = new MetroFramework.Controls.MetroLabel();
            this.resultatMargauB = new MetroFramework.Controls.MetroLabel();
            this.pictureBoxMargauB = new System.Windows.Forms.PictureBox();
            this.pictureBoxMargauP = new System.Windows.Forms.PictureBox();
            this.labelMargauP = new MetroFramework.Controls.MetroLabel();
            this.labelMargauB = new MetroFramework.Controls.MetroLabel();
            this.resultatGeedoc = new MetroFramework.Controls.MetroLabel();
            this.pictureBoxGeedoc = new System.Windows.Forms.PictureBox();
            this.labelGeedoc = new MetroFramework.Controls.MetroLabel();
            this.resultatBD = new MetroFramework.Controls.MetroLabel();
            this.labelBD = new MetroFramework.Controls.MetroLabel();
            this.pictureBD = new System.Windows.Forms.PictureBox();
            this.labelSivol = new MetroFramework.Controls.MetroLabel();
            this.labelTest = new MetroFramework.Controls.MetroLabel();
            this.labelGeel = new MetroFramework.Controls.MetroLabel();
            this.resultatSivol = new MetroFramework.Controls.MetroLabel();
            this.pictureBoxSivol = new System.Windows.Forms.PictureBox();
            this.resultatTest = new MetroFramework.Controls.MetroLabel();
            this.resultatGeel = new MetroFramework.Controls.MetroLabel();
            this.pictureBoxGeel = new System.Windows.Forms.PictureBox();
            this.pictureBoxTest = new System.Windows.Forms.PictureBox();
            this.imageListParametres = new System.Windows.Forms.ImageList(this.components);
            this.boutonFermer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.boutonTestConnexion = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.labelZenveria = new MetroFramework.Controls.MetroLabel();
            this.pictureBoxZenveria = new System.Windows.Forms.PictureBox();
            this.resultatZenveria = new MetroFramework.Controls.MetroLabel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPoisson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMargauB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMargauP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGeedoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSivol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGeel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxZenveria)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(20, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(697, 402);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.resultatPoisson);
            this.tabPage1.Controls.Add(this.pictureBoxPoisson);
            this.tabPage1.Controls.Add(this.labelPoisson);
            this.tabPage1.Controls.Add(this.resultatMargauP);
            this.tabPage1.Controls.Add(this.resultatMargauB);
            this.tabPage1.Controls.Add(this.pictureBoxMargauB);
            this.tabPage1.Controls.Add(this.pictureBoxMargauP);
            this.tabPage1.Controls.Add(this.labelMargauP);
            this.tabPage1.Controls.Add(this.labelMargauB);
            this.tabPage1.Controls.Add(this.resultatGeedoc);
            this.tabPage1.Controls.Add(this.pictureBoxGeedoc);
            this.tabPage1.Controls.Add(this.labelGeedoc);
            this.tabPage1.Controls.Add(this.resultatBD);
            this.tabPage1.Controls.Add(this.labelBD);
            this.tabPage1.Controls.Add(this.pictureBD);
            this.tabPage1.Controls.Add(this.labelSivol);
            this.tabPage1.Controls.Add(this.labelTest);
            this.tabPage1.Controls.Add(this.labelGeel);
            this.tabPage1.Controls.Add(this.resultatSivol);
            this.tabPage1.Controls.Add(this.pictureBoxSivol);
            this.tabPage1.Controls.Add(this.resultatTest);
            this.tabPage1.Controls.Add(this.resultatGeel);
            this.tabPage1.Controls.Add(this.pictureBoxGeel);
            this.tabPage1.Controls.Add(this.pictureBoxTest);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(689, 360);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Connexions";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // resultatPoisson
            // 
            this.resultatPoisson.ForeColor = System.Drawing.Color.Red;
            this.resultatPoisson.Location = new System.Drawing.Point(161, 275);
            this.resultatPoisson.Name = "resultatPoisson";
            this.resultatPoisson.Size = new System.Drawing.Size(504, 32);
            this.resultatPoisson.TabIndex = 26;
            this.resultatPoisson.Text = "resultatPoisson";
            this.resultatPoisson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resultatPoisson.Visible = false;
            // 
            // pictureBoxPoisson
            // 
            this.pictureBoxPoisson.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxPoisson.Location = new System.Drawing.Point(119, 275);
            this.pictureBoxPoisson.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPoisson.Name = "pictureBoxPoisson";
            this.pictureBoxPoisson.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxPoisson.TabIndex = 25;
            this.pictureBoxPoisson.TabStop = false;
            // 
            // labelPoisson
            // 
            this.labelPoisson.AutoSize = true;
            this.labelPoisson.Location = new System.Drawing.Point(38, 282);
            this.labelPoisson.Name = "labelPoisson";
            this.labelPoisson.Size = new System.Drawing.Size(77, 19);
            this.labelPoisson.TabIndex = 24;
            this.labelPoisson.Text = "WS Poisson";
            // 
            // resultatMargauP
            // 
            this.resultatMargauP.ForeColor = System.Drawing.Color.Red;
            this.resultatMargauP.Location = new System.Drawing.Point(161, 190);
            this.resultatMargauP.Name = "resultatMargauP";
            this.resultatMargauP.Size = new System.Drawing.Size(501, 32);
            this.resultatMargauP.TabIndex = 23;
            this.resultatMargauP.Text = "resultatMargauP";
            this.resultatMargauP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resultatMargauP.Visible = false;
            // 
            // resultatMargauB
            // 
            this.resultatMargauB.ForeColor = System.Drawing.Color.Red;
            this.resultatMargauB.Location = new System.Drawing.Point(161, 146);
            this.resultatMargauB.Name = "resultatMargauB";
            this.resultatMargauB.Size = new System.Drawing.Size(501, 32);
            this.resultatMargauB.TabIndex = 22;
            this.resultatMargauB.Text = "resultatMargauB";
            this.resultatMargauB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resultatMargauB.Visible = false;
            // 
            // pictureBoxMargauB
            // 
            this.pictureBoxMargauB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxMargauB.Location = new System.Drawing.Point(119, 146);
            this.pictureBoxMargauB.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxMargauB.Name = "pictureBoxMargauB";
            this.pictureBoxMargauB.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxMargauB.TabIndex = 21;
            this.pictureBoxMargauB.TabStop = false;
            // 
            // pictureBoxMargauP
            // 
            this.pictureBoxMargauP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxMargauP.Location = new System.Drawing.Point(119, 190);
            this.pictureBoxMargauP.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxMargauP.Name = "pictureBoxMargauP";
            this.pictureBoxMargauP.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxMargauP.TabIndex = 20;
            this.pictureBoxMargauP.TabStop = false;
            // 
            // labelMargauP
            // 
            this.labelMargauP.AutoSize = true;
            this.labelMargauP.Location = new System.Drawing.Point(24, 197);
            this.labelMargauP.Name = "labelMargauP";
            this.labelMargauP.Size = new System.Drawing.Size(91, 19);
            this.labelMargauP.TabIndex = 19;
            this.labelMargauP.Text = "WS Margau P";
            // 
            // labelMargauB
            // 
            this.labelMargauB.AutoSize = true;
            this.labelMargauB.Location = new System.Drawing.Point(24, 153);
            this.labelMargauB.Name = "labelMargauB";
            this.labelMargauB.Size = new System.Drawing.Size(91, 19);
            this.labelMargauB.TabIndex = 18;
            this.labelMargauB.Text = "WS Margau B";
            // 
            // resultatGeedoc
            // 
            this.resultatGeedoc.ForeColor = System.Drawing.Color.Red;
            this.resultatGeedoc.Location = new System.Drawing.Point(161, 58);
            this.resultatGeedoc.Name = "resultatGeedoc";
            this.resultatGeedoc.Size = new System.Drawing.Size(501, 32);
            this.resultatGeedoc.TabIndex = 17;
            this.resultatGeedoc.Text = "resultatGeedoc";
            this.resultatGeedoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resultatGeedoc.Visible = false;
            // 
            // pictureBoxGeedoc
            // 
            this.pictureBoxGeedoc.Location = new System.Drawing.Point(119, 58);
            this.pictureBoxGeedoc.Name = "pictureBoxGeedoc";
            this.pictureBoxGeedoc.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxGeedoc.TabIndex = 16;
            this.pictureBoxGeedoc.TabStop = false;
            // 
            // labelGeedoc
            // 
            this.labelGeedoc.AutoSize = true;
            this.labelGeedoc.Location = new System.Drawing.Point(37, 65);
            this.labelGeedoc.Name = "labelGeedoc";
            this.labelGeedoc.Size = new System.Drawing.Size(78, 19);
            this.labelGeedoc.TabIndex = 15;
            this.labelGeedoc.Text = "WS Geedoc";
            // 
            // resultatBD
            // 
            this.resultatBD.ForeColor = System.Drawing.Color.Red;
            this.resultatBD.Location = new System.Drawing.Point(161, 14);
            this.resultatBD.Name = "resultatBD";
            this.resultatBD.Size = new System.Drawing.Size(501, 32);
            this.resultatBD.TabIndex = 14;
            this.resultatBD.Text = "resultatBD";
            this.resultatBD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resultatBD.Visible = false;
            // 
            // labelBD
            // 
            this.labelBD.AutoSize = true;
            this.labelBD.Location = new System.Drawing.Point(7, 21);
            this.labelBD.Name = "labelBD";
            this.labelBD.Size = new System.Drawing.Size(108, 19);
            this.labelBD.TabIndex = 13;
            this.labelBD.Text = "Base de données";
            // 
            // pictureBD
            // 
            this.pictureBD.Location = new System.Drawing.Point(119, 14);
            this.pictureBD.Name = "pictureBD";
            this.pictureBD.Size = new System.Drawing.Size(32, 32);
            this.pictureBD.TabIndex = 12;
            this.pictureBD.TabStop = false;
            // 
            // labelSivol
            // 
            this.labelSivol.AutoSize = true;
            this.labelSivol.Location = new System.Drawing.Point(55, 241);
            this.labelSivol.Name = "labelSivol";
            this.labelSivol.Size = new System.Drawing.Size(60, 19);
            this.labelSivol.TabIndex = 11;
            this.labelSivol.Text = "WS Sivol";
            // 
            // labelTest
            // 
            this.labelTest.AutoSize = true;
            this.labelTest.Location = new System.Drawing.Point(59, 324);
            this.labelTest.Name = "labelTest";
            this.labelTest.Size = new System.Drawing.Size(56, 19);
            this.labelTest.TabIndex = 10;
            this.labelTest.Text = "WS Test";
            // 
            // labelGeel
            // 
            this.labelGeel.AutoSize = true;
            this.labelGeel.Location = new System.Drawing.Point(56, 109);
            this.labelGeel.Name = "labelGeel";
            this.labelGeel.Size = new System.Drawing.Size(59, 19);
            this.labelGeel.TabIndex = 9;
            this.labelGeel.Text = "WS Geel";
            // 
            // resultatSivol
            // 
            this.resultatSivol.ForeColor = System.Drawing.Color.Red;
            this.resultatSivol.Location = new System.Drawing.Point(161, 234);
            this.resultatSivol.Name = "resultatSivol";
            this.resultatSivol.Size = new System.Drawing.Size(504, 32);
            this.resultatSivol.TabIndex = 8;
            this.resultatSivol.Text = "resultatSivol";
            this.resultatSivol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resultatSivol.Visible = false;
            // 
            // pictureBoxSivol
            // 
            this.pictureBoxSivol.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxSivol.Location = new System.Drawing.Point(119, 234);
            this.pictureBoxSivol.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxSivol.Name = "pictureBoxSivol";
            this.pictureBoxSivol.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxSivol.TabIndex = 7;
            this.pictureBoxSivol.TabStop = false;
            // 
            // resultatTest
            // 
            this.resultatTest.ForeColor = System.Drawing.Color.Red;
            this.resultatTest.Location = new System.Drawing.Point(161, 317);
            this.resultatTest.Name = "resultatTest";
            this.resultatTest.Size = new System.Drawing.Size(501, 32);
            this.resultatTest.TabIndex = 5;
            this.resultatTest.Text = "resultatTest";
            this.resultatTest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resultatTest.Visible = false;
            // 
            // resultatGeel
            // 
            this.resultatGeel.ForeColor = System.Drawing.Color.Red;
            this.resultatGeel.Location = new System.Drawing.Point(161, 102);
            this.resultatGeel.Name = "resultatGeel";
            this.resultatGeel.Size = new System.Drawing.Size(501, 32);
            this.resultatGeel.TabIndex = 4;
            this.resultatGeel.Text = "resultatGeel";
            this.resultatGeel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resultatGeel.Visible = false;
            // 
            // pictureBoxGeel
            // 
            this.pictureBoxGeel.Location = new System.Drawing.Point(119, 102);
            this.pictureBoxGeel.Name = "pictureBoxGeel";
            this.pictureBoxGeel.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxGeel.TabIndex = 3;
            this.pictureBoxGeel.TabStop = false;
            // 
            // pictureBoxTest
            // 
            this.pictureBoxTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxTest.Location = new System.Drawing.Point(119, 317);
            this.pictureBoxTest.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTest.Name = "pictureBoxTest";
            this.pictureBoxTest.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxTest.TabIndex = 2;
            this.pictureBoxTest.TabStop = false;
            // 
            // imageListParametres
            // 
            this.imageListParametres.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListParametres.ImageStream")));
            this.imageListParametres.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListParametres.Images.SetKeyName(0, "voyant-noir.gif");
            this.imageListParametres.Images.SetKeyName(1, "voyant-rouge.gif");
            this.imageListParametres.Images.SetKeyName(2, "voyant-vert.gif");
            // 
            // boutonFermer
            // 
            this.boutonFermer.Image = null;
            this.boutonFermer.Location = new System.Drawing.Point(642, 508);
            this.boutonFermer.Name = "boutonFermer";
            this.boutonFermer.Size = new System.Drawing.Size(75, 23);
            this.boutonFermer.TabIndex = 1;
            this.boutonFermer.Text = "Fermer";
            this.boutonFermer.UseSelectable = true;
            this.boutonFermer.UseVisualStyleBackColor = true;
            this.boutonFermer.Click += new System.EventHandler(this.boutonFermer_Click);
            // 
            // boutonTestConnexion
            // 
            this.boutonTestConnexion.Image = null;
            this.boutonTestConnexion.Location = new System.Drawing.Point(531, 508);
            this.boutonTestConnexion.Name = "boutonTestConnexion";
            this.boutonTestConnexion.Size = new System.Drawing.Size(105, 23);
            this.boutonTestConnexion.TabIndex = 2;
            this.boutonTestConnexion.Text = "Test Connexion";
            this.boutonTestConnexion.UseSelectable = true;
            this.boutonTestConnexion.UseVisualStyleBackColor = true;
            this.boutonTestConnexion.Click += new System.EventHandler(this.boutonTestConnexion_Click);
            // 
            // labelZenveria
            // 
            this.labelZenveria.AutoSize = true;
            this.labelZenveria.Location = new System.Drawing.Point(79, 465);
            this.labelZenveria.Name = "labelZenveria";
            this.labelZenveria.Size = new System.Drawing.Size(58, 19);
            this.labelZenveria.TabIndex = 27;
            this.labelZenveria.Text = "WS Zenveria";
            // 
            // pictureBoxZenveria
            // 
            this.pictureBoxZenveria.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxZenveria.Location = new System.Drawing.Point(143, 461);
            this.pictureBoxZenveria.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxZenveria.Name = "pictureBoxZenveria";
            this.pictureBoxZenveria.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxZenveria.TabIndex = 28;
            this.pictureBoxZenveria.TabStop = false;
            // 
            // resultatZenveria
            // 
            this.resultatZenveria.ForeColor = System.Drawing.Color.Red;
            this.resultatZenveria.Location = new System.Drawing.Point(185, 461);
            this.resultatZenveria.Name = "resultatZenveria";
            this.resultatZenveria.Size = new System.Drawing.Size(501, 32);
            this.resultatZenveria.TabIndex = 27;
            this.resultatZenveria.Text = "resultatZenveria";
            this.resultatZenveria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resultatZenveria.Visible = false;
            // 
            // ParametresForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(737, 542);
            this.Controls.Add(this.resultatZenveria);
            this.Controls.Add(this.pictureBoxZenveria);
            this.Controls.Add(this.labelZenveria);
            this.Controls.Add(this.boutonTestConnexion);
            this.Controls.Add(this.boutonFermer);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ParametresForm";
            this.Resizable = false;
            this.Text = "Paramètres";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPoisson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMargauB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMargauP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGeedoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSivol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGeel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxZenveria)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

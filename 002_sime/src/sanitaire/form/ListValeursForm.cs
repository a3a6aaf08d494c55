/*
 * Shows a dialog where the user ticks strings from a list and gets back the ticked ones. The
 * caller sets Valeurs (every choice) and ValeursRetenues (the choices to pre-check), calls load,
 * then shows the form. load wraps each string in an object with a Valeur property, builds two
 * columns, checks rows already retained and sizes the columns. The Récupérer button refills
 * ValeursRetenues from the checked rows, while Annuler closes and leaves it as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using sime.sanitaire.business;
using System.Linq;
using MetroFramework.Controls;
using BrightIdeasSoftware;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Checkbox picker over a list of strings, returning the checked ones in ValeursRetenues.
    /// </summary>
    public class ListValeursForm : MetroForm
    {
        private MetroTabControl tabControl1;
        private MetroTabPage tabPage1;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAnnuler;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnEnregistrer;
        public BindingSource bonLivraisonBindingSource;
        private ErrorProvider errorProviderForm;
        private ImageList imageListForm;
        private ObjectListView listeValeurs;

        /// <summary>
        /// Read only inside load, so a change made after load shows nothing until load runs again.
        /// </summary>
        private List<string> valeurs = new List<string>();

        public List<string> Valeurs
        {
            get { return valeurs; }
            set { valeurs = value; }
        }

        /// <summary>
        /// Serves both as input, for the pre-checking in load, and as output, from the save
        /// handler.
        /// </summary>
        private List<string> valeursRetenues = new List<string>();

        public List<string> ValeursRetenues
        {
            get { return valeursRetenues; }
            set { valeursRetenues = value; }
        }

        private IContainer components = null;
        
        public ListValeursForm()
        {
            InitializeComponent();          
        }

        /// <summary>
        /// Must be called after setting Valeurs and ValeursRetenues and before showing the form;
        /// the constructor does not fill the list.
        /// </summary>
        public void load()
        {

            // These repeat the labels set in InitializeComponent, but the two Use* lines below
            // turn off alternating colours and hot tracking, which InitializeComponent turned on.
            listeValeurs.MenuLabelSortAscending = "Tri ascendant";
            listeValeurs.MenuLabelSortDescending = "Tri descendant";
            listeValeurs.MenuLabelGroupBy = "Grouper par '{0}'";
            listeValeurs.MenuLabelLockGroupingOn = "Bloquer le regroupement sur '{0}'";
            listeValeurs.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur '{0}'";
            listeValeurs.MenuLabelTurnOffGroups = "Dégrouper";
            listeValeurs.MenuLabelUnsort = "Annuler tri";
            listeValeurs.UseAlternatingBackColors = false;
            listeValeurs.UseHotItem = false;
            // These labels are static, so they change the filter menu for every ObjectListView in
            // the application.
            BrightIdeasSoftware.FilterMenuBuilder.CLEAR_ALL_FILTERS_LABEL = "Effacer les filtres";
            BrightIdeasSoftware.FilterMenuBuilder.APPLY_LABEL = "Appliquer";
            BrightIdeasSoftware.FilterMenuBuilder.FILTERING_LABEL = "Filtrer";
            BrightIdeasSoftware.FilterMenuBuilder.SELECT_ALL_LABEL = "Sélectionner Tout";

            // Empties the list before the columns are added and rebuilt.
            listeValeurs.SetObjects(new List<string>());
            OLVColumn aray = new OLVColumn();
            aray.Text = "";

            OLVColumn colValeur = new OLVColumn();
            colValeur.AspectName = "Valeur";
            colValeur.Text = "Valeur";

            // The untitled first column carries the checkboxes, keeping them apart from the value
            // column.
            listeValeurs.AllColumns.Add(aray);

            listeValeurs.AllColumns.Add(colValeur);
            // RebuildColumns moves the AllColumns entries into Columns, which ajusteColonnes
            // walks, so the columns must be built before sizing.
            listeValeurs.RebuildColumns();


            // Each string is wrapped in an object with a Valeur property because colValeur reads
            // its aspect by that name; a bare string has no such property.
            listeValeurs.SetObjects(valeurs.Select(v => new { Valeur = v }).ToList());

            // Pre-checking happens after SetObjects, since the items only exist once the objects
            // are set. A value in valeursRetenues that is not in valeurs is simply ignored.
            if ( valeursRetenues.Count > 0)
            {
                String valeur;
                foreach (OLVListItem item in listeValeurs.Items)
                {
                    // Rows are anonymous objects, so the value is read back by reflection on the
                    // "Valeur" property; renaming that property in the Select above breaks this
                    // lookup and the save handler.
                    valeur = item.RowObject.GetType().GetProperty("Valeur").GetValue(item.RowObject, null).ToString();
                if (valeursRetenues.Contains(valeur))
                        item.Checked =true;
                }
            }
            
            //ajustement des largeurs
            ajusteColonnes();
        }

        /// <summary>
        /// Ajuste la taille des colonnes pour coller au contenu
        /// </summary>
        private void ajusteColonnes()
        {
            // The foreach gives no index, so i counts columns to match the index AutoResizeColumn
            // expects.
            int i = 0;
            int width;
            foreach (OLVColumn col in listeValeurs.Columns)
            {
                listeValeurs.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
                // The header text plus a 10-pixel margin sets a minimum width, so a short value
                // never truncates its header.
                width = TextRenderer.MeasureText(col.Text, this.Font).Width + 10;
                // Example: if the header measures 38 pixels, the minimum is 48, and a column sized
                // to 30 by its content is widened to 48, while a column already 60 wide is left
                // alone.
                if (width > col.Width)
                {
                    col.Width = width;
                }
                i++;
            }
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            // The list passed in by the caller is cleared and refilled in place, so the caller's
            // reference sees the result; cancelling leaves it untouched.
            valeursRetenues.Clear();           
            // If nothing is checked, the loop adds nothing and ValeursRetenues ends empty.
            foreach (object modele in listeValeurs.CheckedObjects)
            {
                valeursRetenues.Add(modele.GetType().GetProperty("Valeur").GetValue(modele, null).ToString());
            }
            // Neither button sets DialogResult, so the caller can tell the outcome only from the
            // contents of ValeursRetenues.
            this.Close();
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// components owns the error provider, image list and binding source, so disposing it
        /// releases all three with the form.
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
        /// Creates the controls and lays them out, turns on checkboxes and filtering for the list,
        /// loads the image list from the form's resources and wires both buttons to their click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListValeursForm));
            this.tabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.tabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.btnAnnuler = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnEnregistrer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.errorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageListForm = new System.Windows.Forms.ImageList(this.components);
            this.listeValeurs = new BrightIdeasSoftware.ObjectListView();
            this.bonLivraisonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listeValeurs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonLivraisonBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(20, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(296, 199);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.listeValeurs);
            this.tabPage1.HorizontalScrollbar = true;
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(288, 157);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Valeurs";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbar = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Image = null;
            this.btnAnnuler.Location = new System.Drawing.Point(253, 265);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(75, 23);
            this.btnAnnuler.TabIndex = 1;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.UseSelectable = true;
            this.btnAnnuler.UseVisualStyleBackColor = true;
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.Image = null;
            this.btnEnregistrer.Location = new System.Drawing.Point(167, 265);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new System.Drawing.Size(75, 23);
            this.btnEnregistrer.TabIndex = 2;
            this.btnEnregistrer.Text = "Récupérer";
            this.btnEnregistrer.UseSelectable = true;
            this.btnEnregistrer.UseVisualStyleBackColor = true;
            this.btnEnregistrer.Click += new System.EventHandler(this.btnEnregistrer_Click);
            // 
            // errorProviderForm
            // 
            this.errorProviderForm.ContainerControl = this;
            // 
            // imageListForm
            // 
            this.imageListForm.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForm.ImageStream")));
            this.imageListForm.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForm.Images.SetKeyName(0, "erreur.jpg");
            this.imageListForm.Images.SetKeyName(1, "required.jpg");
            // 
            // listeValeurs
            // 
            this.listeValeurs.AllowColumnReorder = true;
            this.listeValeurs.CellEditUseWholeCell = false;
            this.listeValeurs.CheckBoxes = true;
            this.listeValeurs.Cursor = System.Windows.Forms.Cursors.Default;
            this.listeValeurs.EmptyListMsg = "Aucun élément";
            this.listeValeurs.SelectedBackColor = System.Drawing.Color.Empty;
            this.listeValeurs.SelectedForeColor = System.Drawing.Color.Empty;
            this.listeValeurs.Location = new System.Drawing.Point(8, 8);
            this.listeValeurs.MenuLabelGroupBy = "Grouper par \'{0}\'";
            this.listeValeurs.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
            this.listeValeurs.MenuLabelSortAscending = "Tri ascendant";
            this.listeValeurs.MenuLabelSortDescending = "Tri descendant";
            this.listeValeurs.MenuLabelTurnOffGroups = "Dégrouper";
            this.listeValeurs.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
            this.listeValeurs.MenuLabelUnsort = "Annuler tri";
            this.listeValeurs.Name = "listeValeurs";
            this.listeValeurs.ShowCommandMenuOnRightClick = true;
            this.listeValeurs.ShowGroups = false;
            this.listeValeurs.ShowItemToolTips = true;
            this.listeValeurs.Size = new System.Drawing.Size(267, 143);
            this.listeValeurs.SortGroupItemsByPrimaryColumn = false;
            this.listeValeurs.TabIndex = 5;
            this.listeValeurs.TintSortColumn = true;
            this.listeValeurs.UseAlternatingBackColors = true;
            this.listeValeurs.UseCellFormatEvents = true;
            this.listeValeurs.UseCompatibleStateImageBehavior = false;
            this.listeValeurs.UseFilterIndicator = true;
            this.listeValeurs.UseFiltering = true;
            this.listeValeurs.UseHotItem = true;
            this.listeValeurs.View = System.Windows.Forms.View.Details;
            // 
            // bonLivraisonBindingSource
            // 
            this.bonLivraisonBindingSource.DataSource = typeof(sime.sanitaire.business.BonLivraison);
            // 
            // ListValeursForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(336, 299);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnAnnuler);
            this.Name = "ListValeursForm";
            this.Resizable = false;
            this.Tag = "  ";
            this.Text = "Liste des valeurs possibles";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listeValeurs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonLivraisonBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

    }
}

/*
 * Provides the generic list window that typed lists derive from: a work date bar, a search box, an
 * ObjectListView and an element count, filled from an IListeAvecSuppressionVue. Subclasses supply
 * the columns and the three context menus. Control events are forwarded to methods of
 * DRAVEREXListForm, which receives the controls through Init. Deletion asks the vue about each
 * element before its row is removed.
 */
namespace sime.commun_alimentation.draverex {
    using BrightIdeasSoftware;
    using MetroFramework.Controls;
    using sime.commun.helper;
    using sime.commun_alimentation.vues.util.interfaces;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public abstract class DRAVEREXListView<T> : DRAVEREXListForm where T : DRAVEREXBusiness {
        private MetroTextBox textBoxRecherche;

        private MetroLabel labelRechercher;

        private MetroLabel labelNbElements;

        private TableLayoutPanel panelPrincipal;

        protected DRAVEREXObjectListView draverexOlv;

        private ToolStrip toolStrip;

        private TableLayoutPanel panelEntete;

        private System.Windows.Forms.CheckBox checkBoxDateTravail;

        private MetroLabel labelDateTravail;

        private System.Windows.Forms.DateTimePicker dateTravail;

        /// <summary>
        /// Reads the same vue field as the base form, typed for listing and deletion.
        /// </summary>
        protected IListeAvecSuppressionVue<T> Vue {
            get {
                return (IListeAvecSuppressionVue<T>)this.vue;
            }
        }

        /// <summary>
        /// The vue is cast to IDateTravailVue for the base constructor, so it must implement both
        /// interfaces or construction throws InvalidCastException. InitializeComponent must run
        /// before Init, which receives the controls it creates. GetColonnes is abstract and called
        /// here, so a subclass override runs before the subclass constructor body and cannot rely
        /// on anything that body sets.
        /// </summary>
        public DRAVEREXListView(IListeAvecSuppressionVue<T> vue, bool afficherDateTravail, bool afficherCheckBoxDateTravail, bool isFormatageCellules = false) : base((IDateTravailVue)vue, afficherDateTravail, afficherCheckBoxDateTravail) {
            this.InitializeComponent();
            this.Init(this.draverexOlv, this.dateTravail, this.checkBoxDateTravail, this.labelDateTravail, this.toolStrip, this.textBoxRecherche, this.labelNbElements);
            // Cell formatting events, and so FormatageCellules, fire only when the caller asked
            // for them.
            this.draverexOlv.UseCellFormatEvents = isFormatageCellules;

            this.AfficherObjets(this.Vue.Objets, this.GetColonnes());
            this.AfficherNbElements();
        }

        private void checkBoxDateTravail_CheckedChanged(object sender, EventArgs e) {
            this.GererActivationDateTravail(this.checkBoxDateTravail.Checked);
        }

        private void dateTravail_ValueChanged(object sender, EventArgs e) {
            this.ChangementDateTravail();
        }

        private void textBoxRecherche_TextChanged(object sender, EventArgs e) {
            this.FiltrerRecherche();
        }

        /// <summary>
        /// Entering the list refreshes the element count shown below it.
        /// </summary>
        private void draverexOlv_Enter(object sender, EventArgs e) {
            this.AfficherNbElements();
        }

        private void draverexOlv_SelectedIndexChanged(object sender, EventArgs e) {
            this.SelectionnerElementListe();
        }

        private void draverexOlv_DoubleClick(object sender, EventArgs e) {
            this.OuvrirElementSelectionneListe();
        }

        private void draverexOlv_CellRightClick(object sender, CellRightClickEventArgs e) {
            // One selected row gets the single-element menu, two or more get the multi-element
            // menu, and none gets the empty-selection menu; the menu is rebuilt on every right
            // click.
            this.draverexOlv.ContextMenu = this.IsUnSeulElementSelectionne() || this.IsPlusieursElementsSelectionnes()
                ? (this.IsUnSeulElementSelectionne()
                    ? this.GetContextMenuSelectionUnSeulElement()
                    : this.GetContextMenuSelectionPlusieursElements())
                : this.GetContextMenuSelectionAucunElement();
        }

        private void draverexOlv_FormatCell(object sender, FormatCellEventArgs e) {
            this.FormatageCellules(e);
        }

        public virtual void RafraichirDonneesFiltrees(IList<T> donneesFiltrees) {
            this.AfficherObjets(donneesFiltrees);
        }

        /// <summary>
        /// Each element is checked on its own, so in a mixed selection the allowed ones are deleted
        /// and removed from the list while the others stay. A refusal with a blank message is
        /// silent. The foreach casts each element to T, so the set must hold only T.
        /// </summary>
        protected override void Supprimer(ISet<object> elements) {
            string message;
            foreach (T element in elements) {
                message = null;
                if (this.Vue.IsSuppressionPossible(element, out message)) {
                    this.Vue.Supprimer(element);
                    this.draverexOlv.RemoveObject(element);
                } else if (!string.IsNullOrWhiteSpace(message)) {
                    AfficheurMessage.Instance.AfficherMessageErreur(message, this);
                }
            }
        }

        protected abstract BrightIdeasSoftware.OLVColumn[] GetColonnes();

        protected abstract ContextMenu GetContextMenuSelectionUnSeulElement();

        protected abstract ContextMenu GetContextMenuSelectionPlusieursElements();

        protected abstract ContextMenu GetContextMenuSelectionAucunElement();

        /// <summary>
        /// Empty hook for subclasses, reached only when isFormatageCellules was true.
        /// </summary>
        protected virtual void FormatageCellules(FormatCellEventArgs e) {}

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The tool strip starts hidden, the work date check box starts checked, and the count
		/// label reads "0 élément" before the constructor calls AfficherNbElements.
		/// </summary>
		private void InitializeComponent() {
            this.textBoxRecherche = new MetroFramework.Controls.MetroTextBox();
            this.labelRechercher = new MetroFramework.Controls.MetroLabel();
            this.labelNbElements = new MetroFramework.Controls.MetroLabel();
            this.panelPrincipal = new System.Windows.Forms.TableLayoutPanel();
            this.draverexOlv = new sime.commun_alimentation.draverex.DRAVEREXObjectListView();
            this.panelEntete = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.checkBoxDateTravail = new System.Windows.Forms.CheckBox();
            this.labelDateTravail = new MetroFramework.Controls.MetroLabel();
            this.dateTravail = new System.Windows.Forms.DateTimePicker();
            this.panelPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.draverexOlv)).BeginInit();
            this.panelEntete.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxRecherche
            // 
            this.textBoxRecherche.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRecherche.CustomButton.Image = null;
            this.textBoxRecherche.CustomButton.Location = new System.Drawing.Point(178, 1);
            this.textBoxRecherche.CustomButton.Name = "";
            this.textBoxRecherche.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.textBoxRecherche.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxRecherche.CustomButton.TabIndex = 1;
            this.textBoxRecherche.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxRecherche.CustomButton.UseSelectable = true;
            this.textBoxRecherche.CustomButton.Visible = false;
            this.textBoxRecherche.Lines = new string[0];
            this.textBoxRecherche.Location = new System.Drawing.Point(565, 31);
            this.textBoxRecherche.MaxLength = 32767;
            this.textBoxRecherche.Name = "textBoxRecherche";
            this.textBoxRecherche.PasswordChar = '\0';
            this.textBoxRecherche.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxRecherche.SelectedText = "";
            this.textBoxRecherche.SelectionLength = 0;
            this.textBoxRecherche.SelectionStart = 0;
            this.textBoxRecherche.ShortcutsEnabled = true;
            this.textBoxRecherche.Size = new System.Drawing.Size(200, 23);
            this.textBoxRecherche.TabIndex = 1;
            this.textBoxRecherche.UseSelectable = true;
            this.textBoxRecherche.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxRecherche.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxRecherche.TextChanged += new System.EventHandler(this.textBoxRecherche_TextChanged);
            // 
            // labelRechercher
            // 
            this.labelRechercher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRechercher.AutoSize = true;
            this.labelRechercher.Location = new System.Drawing.Point(478, 35);
            this.labelRechercher.Name = "labelRechercher";
            this.labelRechercher.Size = new System.Drawing.Size(81, 19);
            this.labelRechercher.TabIndex = 0;
            this.labelRechercher.Text = "Rechercher :";
            // 
            // labelNbElements
            // 
            this.labelNbElements.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNbElements.AutoSize = true;
            this.labelNbElements.Location = new System.Drawing.Point(0, 511);
            this.labelNbElements.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.labelNbElements.Name = "labelNbElements";
            this.labelNbElements.Size = new System.Drawing.Size(67, 19);
            this.labelNbElements.TabIndex = 0;
            this.labelNbElements.Text = "0 élément";
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.ColumnCount = 1;
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPrincipal.Controls.Add(this.draverexOlv, 0, 1);
            this.panelPrincipal.Controls.Add(this.labelNbElements, 0, 2);
            this.panelPrincipal.Controls.Add(this.panelEntete, 0, 0);
            this.panelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrincipal.Location = new System.Drawing.Point(20, 60);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.RowCount = 3;
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelPrincipal.Size = new System.Drawing.Size(760, 530);
            this.panelPrincipal.TabIndex = 100;
            // 
            // draverexOlv
            // 
            this.draverexOlv.AllowColumnReorder = true;
            this.draverexOlv.AllowDrop = true;
            this.draverexOlv.CellEditUseWholeCell = false;
            this.draverexOlv.CreateurListe = null;
            this.draverexOlv.Cursor = System.Windows.Forms.Cursors.Default;
            this.draverexOlv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.draverexOlv.EmptyListMsg = "Aucun élément";
            this.draverexOlv.FullRowSelect = true;
            this.draverexOlv.HeaderWordWrap = true;
            this.draverexOlv.HideSelection = false;
            this.draverexOlv.Location = new System.Drawing.Point(0, 29);
            this.draverexOlv.Margin = new System.Windows.Forms.Padding(0);
            this.draverexOlv.MenuLabelGroupBy = "Grouper par \'{0}\'";
            this.draverexOlv.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
            this.draverexOlv.MenuLabelSortAscending = "Tri ascendant";
            this.draverexOlv.MenuLabelSortDescending = "Tri descendant";
            this.draverexOlv.MenuLabelTurnOffGroups = "Dégrouper";
            this.draverexOlv.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
            this.draverexOlv.MenuLabelUnsort = "Annuler tri";
            this.draverexOlv.Name = "draverexOlv";
            this.draverexOlv.ShowCommandMenuOnRightClick = true;
            this.draverexOlv.ShowGroups = false;
            this.draverexOlv.ShowItemToolTips = true;
            this.draverexOlv.Size = new System.Drawing.Size(760, 479);
            this.draverexOlv.SortGroupItemsByPrimaryColumn = false;
            this.draverexOlv.TabIndex = 4;
            this.draverexOlv.TintSortColumn = true;
            this.draverexOlv.UnfocusedSelectedBackColor = System.Drawing.SystemColors.Highlight;
            this.draverexOlv.UnfocusedSelectedForeColor = System.Drawing.SystemColors.HighlightText;
            this.draverexOlv.UseAlternatingBackColors = true;
            this.draverexOlv.UseCompatibleStateImageBehavior = false;
            this.draverexOlv.UseFilterIndicator = true;
            this.draverexOlv.UseFiltering = true;
            this.draverexOlv.UseHotItem = true;
            this.draverexOlv.View = System.Windows.Forms.View.Details;
            this.draverexOlv.CellRightClick += new System.EventHandler<BrightIdeasSoftware.CellRightClickEventArgs>(this.draverexOlv_CellRightClick);
            this.draverexOlv.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.draverexOlv_FormatCell);
            this.draverexOlv.SelectedIndexChanged += new System.EventHandler(this.draverexOlv_SelectedIndexChanged);
            this.draverexOlv.DoubleClick += new System.EventHandler(this.draverexOlv_DoubleClick);
            this.draverexOlv.Enter += new System.EventHandler(this.draverexOlv_Enter);
            // 
            // panelEntete
            // 
            this.panelEntete.AutoSize = true;
            this.panelEntete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEntete.ColumnCount = 4;
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelEntete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelEntete.Controls.Add(this.toolStrip, 3, 0);
            this.panelEntete.Controls.Add(this.checkBoxDateTravail, 0, 0);
            this.panelEntete.Controls.Add(this.labelDateTravail, 1, 0);
            this.panelEntete.Controls.Add(this.dateTravail, 2, 0);
            this.panelEntete.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEntete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEntete.Location = new System.Drawing.Point(0, 0);
            this.panelEntete.Margin = new System.Windows.Forms.Padding(0);
            this.panelEntete.Name = "panelEntete";
            this.panelEntete.RowCount = 1;
            this.panelEntete.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelEntete.Size = new System.Drawing.Size(760, 29);
            this.panelEntete.TabIndex = 0;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.White;
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Location = new System.Drawing.Point(222, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(538, 29);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            this.toolStrip.Visible = false;
            // 
            // checkBoxDateTravail
            // 
            this.checkBoxDateTravail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxDateTravail.AutoSize = true;
            this.checkBoxDateTravail.Checked = true;
            this.checkBoxDateTravail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDateTravail.Location = new System.Drawing.Point(3, 7);
            this.checkBoxDateTravail.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.checkBoxDateTravail.Name = "checkBoxDateTravail";
            this.checkBoxDateTravail.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDateTravail.TabIndex = 2;
            this.checkBoxDateTravail.UseVisualStyleBackColor = true;
            this.checkBoxDateTravail.CheckedChanged += new System.EventHandler(this.checkBoxDateTravail_CheckedChanged);
            // 
            // labelDateTravail
            // 
            this.labelDateTravail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelDateTravail.AutoSize = true;
            this.labelDateTravail.Location = new System.Drawing.Point(18, 3);
            this.labelDateTravail.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.labelDateTravail.Name = "labelDateTravail";
            this.labelDateTravail.Size = new System.Drawing.Size(101, 19);
            this.labelDateTravail.TabIndex = 0;
            this.labelDateTravail.Text = "Date de travail :";
            // 
            // dateTravail
            // 
            this.dateTravail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTravail.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTravail.Location = new System.Drawing.Point(125, 3);
            this.dateTravail.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.dateTravail.Name = "dateTravail";
            this.dateTravail.Size = new System.Drawing.Size(94, 20);
            this.dateTravail.TabIndex = 3;
            this.dateTravail.ValueChanged += new System.EventHandler(this.dateTravail_ValueChanged);
            // 
            // DRAVEREXListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panelPrincipal);
            this.Controls.Add(this.labelRechercher);
            this.Controls.Add(this.textBoxRecherche);
            this.Name = "DRAVEREXListView";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 10);
            this.Text = "DRAVEREXListView";
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.draverexOlv)).EndInit();
            this.panelEntete.ResumeLayout(false);
            this.panelEntete.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}

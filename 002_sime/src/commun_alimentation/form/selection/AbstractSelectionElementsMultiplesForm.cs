/*
 * Two-pane dialog that moves elements from a choice list on the left into a selection list on the
 * right. The view owns the shared state: its ElementsSelectionnes is read at construction,
 * extended by Add, reduced by Remove and overwritten by Validate. The constructor fills the
 * selection list and disables choices matching selected or disabled elements. The choice list's
 * contents are loaded on Load by the subclass through InitTableauChoix. Validate keeps the dialog
 * open when the view rejects the list.
 */
using BrightIdeasSoftware;
using MetroFramework.Forms;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sime.commun_alimentation.form.selection
{
    public abstract class AbstractSelectionElementsMultiplesForm<TypeElementLie, TypeChoix, TypeSelection> : MetroForm
    {
        protected AbstractSelectionElementsMultiplesVue<TypeElementLie, TypeChoix, TypeSelection> vue;

        protected DRAVEREXObjectListView TableauChoixListe { get { return olvChoix; } }
        protected TreeListView TableauChoixArborescence { get { return tlvChoix; } }

        protected IEnumerable<TypeSelection> ElementsSelectionnes
        {
            get { return vue.ElementsSelectionnes; }
        }

        /// <summary>
        /// Chooses which designer list, flat or tree, acts as the choice list. Both are hidden by
        /// the designer, and only this one is docked and shown. It is read in the base constructor,
        /// before a subclass constructor body runs, so an override must not depend on fields that
        /// body sets.
        /// </summary>
        protected abstract ObjectListView TableauChoix { get; }

        public AbstractSelectionElementsMultiplesForm(AbstractSelectionElementsMultiplesVue<TypeElementLie, TypeChoix, TypeSelection> vue, bool selectionEditable)
        {
            // Must run first: every step below uses designer-created controls.
            InitializeComponent();

            // Init la vue
            this.vue = vue;

            TableauChoix.CheckBoxes = true;
            
            TableauChoix.Dock = DockStyle.Fill;
            // Choices that already have a selected counterpart are disabled so they cannot be
            // added twice.
            TableauChoix.DisableObjects(vue.GetElementsChoixFromSelection(vue.ElementsSelectionnes));
            TableauChoix.DisableObjects(vue.GetElementsChoixFromSelection(vue.ElementsDesactives));

            TableauChoix.SmallImageList = DRAVEREXIconList.ImageList;

            TableauChoix.Visible = true;

            // Label
            this.labelSelection.Text = GetLabelSelection();
            // With the default empty label the control is hidden rather than taking up the header
            // row.
            this.labelSelection.Visible = !string.IsNullOrWhiteSpace(this.labelSelection.Text);

            // Init le choix
            this.olvSelection.CheckBoxes = true;
            olvSelection.SmallImageList = DRAVEREXIconList.ImageList;

            FormHelper.InitObjectListView(olvSelection, vue.ElementsSelectionnes, GetColonnesSelection());
            // Selected elements the view marks as disabled are shown disabled, so they cannot be
            // checked for removal.
            olvSelection.DisableObjects(vue.ElementsDesactives);

            // When this is false, the list's default edit activation is kept.
            if (selectionEditable)
            {
                olvSelection.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            }
        }

        /// <summary>
        /// The choice list is filled here rather than in the constructor, so subclass fields
        /// assigned in their constructors are already set.
        /// </summary>
        private void AbstractSelectionElementsMultiplesForm_Load(object sender, EventArgs e)
        {
            InitTableauChoix();
        }

        /// <summary>
        /// Initialise le tableau de choix
        /// </summary>
        protected abstract void InitTableauChoix();

        #region Evènements

        private void boutonAjouter_Click(object sender, EventArgs e)
        {
            // OfType drops checked rows of other types, such as tree nodes that are not choices.
            IEnumerable<TypeChoix> elementsChoisis = this.TableauChoix.CheckedObjects.OfType<TypeChoix>();

            if (!elementsChoisis.Any())
            {
                AfficheurMessage.Instance.AfficherMessageErreur(GetMessageErreurChoix(), this);
            }
            else
            {
                IEnumerable<TypeSelection> elementsSelection = vue.GetElementsSelectionFromChoix(elementsChoisis);

                // The view's selection and the list are extended together so both hold the same
                // elements.
                vue.ElementsSelectionnes = vue.ElementsSelectionnes.Concat(elementsSelection);
                this.olvSelection.AddObjects(elementsSelection.ToList());
                this.olvSelection.ajusteColonnes(false);

                // Added choices are unchecked and disabled so they cannot be added again until
                // removed.
                this.TableauChoix.UncheckObjects(elementsChoisis);
                this.TableauChoix.DisableObjects(elementsChoisis);
            }
        }

        private void boutonSupprimer_Click(object sender, EventArgs e)
        {
            // Cast rather than OfType: every checked row must be a TypeSelection, or enumeration
            // throws.
            IEnumerable<TypeSelection> elementsSelection = this.olvSelection.CheckedObjects.Cast<TypeSelection>();

            if (!elementsSelection.Any())
            {
                AfficheurMessage.Instance.AfficherMessageErreur(GetMessageErreurSelection(), this);
            }
            else
            {
                string raison;

                // The view can veto the removal; an empty or whitespace reason is replaced by a
                // generic message.
                if (!vue.IsSuppressionPossible(elementsSelection, out raison))
                {
                    if (string.IsNullOrWhiteSpace(raison))
                    {
                        raison = "Suppression impossible.";
                    }

                    AfficheurMessage.Instance.AfficherMessageErreur(raison, this);
                }
                else
                {
                    vue.ElementsSelectionnes = vue.ElementsSelectionnes.Except(elementsSelection);
                    this.olvSelection.RemoveObjects(this.olvSelection.CheckedObjects);
                    // Re-enables the matching choices so they can be added again.
                    this.TableauChoix.EnableObjects(vue.GetElementsChoixFromSelection(elementsSelection));
                }
            }
        }

        private void boutonValider_Click(object sender, EventArgs e)
        {
            // Overwrites the view's selection with exactly the rows the list holds before
            // validating.
            vue.ElementsSelectionnes = olvSelection.Objects.Cast<TypeSelection>();

            if (!FormulaireValide())
            {
                // The button's designer DialogResult is OK, so the click would close the dialog;
                // resetting it to None keeps the dialog open after a failed validation.
                this.DialogResult = DialogResult.None;
            }
        }

        #endregion

        #region Message

        /// <summary>
        /// An empty or whitespace return hides the label.
        /// </summary>
        protected virtual string GetLabelSelection()
        {
            return string.Empty;
        }

        /// <summary>
        /// Default selection column: the element's text with its icon.
        /// </summary>
        protected virtual OLVColumn[] GetColonnesSelection()
        {
            return new[]
            {
                new OLVColumn
                {
                    AspectName = "ToString",
                    ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                    Text = "Nom"
                }
            };
        }

        protected virtual string GetMessageErreurChoix()
        {
            return "Veuillez sélectionner un ou plusieurs éléments à ajouter.";
        }

        protected virtual string GetMessageErreurSelection()
        {
            return "Veuillez sélectionner un ou plusieurs éléments à supprimer.";
        }

        #endregion

        #region Validation du formulaire

        private bool FormulaireValide()
        {
            string messageErreur;
            // The view decides validity and supplies the message shown on failure.
            bool estFormulaireValide = vue.IsListeElementsSelectionnesOK(out messageErreur);

            if (!estFormulaireValide)
            {
                AfficheurMessage.Instance.AfficherMessageErreur(messageErreur, this);
            }

            return estFormulaireValide;
        }
        #endregion

        #region Designer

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
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            this.boutonValider = new MetroFramework.Controls.MetroButton();
            this.boutonAnnuler = new MetroFramework.Controls.MetroButton();
            this.panelPrincipal = new System.Windows.Forms.TableLayoutPanel();
            this.labelSelection = new MetroFramework.Controls.MetroLabel();
            this.panelChoix = new MetroFramework.Controls.MetroPanel();
            this.olvChoix = new sime.commun_alimentation.draverex.DRAVEREXObjectListView();
            this.tlvChoix = new BrightIdeasSoftware.TreeListView();
            this.colonneChoixNom = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.panelBoutons = new System.Windows.Forms.TableLayoutPanel();
            this.boutonAjouter = new MetroFramework.Controls.MetroButton();
            this.boutonSupprimer = new MetroFramework.Controls.MetroButton();
            this.olvSelection = new sime.commun_alimentation.draverex.DRAVEREXObjectListView();
            this.panelPrincipal.SuspendLayout();
            this.panelChoix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvChoix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlvChoix)).BeginInit();
            this.panelBoutons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSelection)).BeginInit();
            this.SuspendLayout();
            // 
            // boutonValider
            // 
            this.boutonValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.boutonValider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.boutonValider.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.boutonValider.ForeColor = System.Drawing.Color.White;
            this.boutonValider.Location = new System.Drawing.Point(721, 514);
            this.boutonValider.Name = "boutonValider";
            this.boutonValider.Size = new System.Drawing.Size(75, 23);
            this.boutonValider.TabIndex = 1;
            this.boutonValider.Text = "Valider";
            this.boutonValider.UseCustomBackColor = true;
            this.boutonValider.UseCustomForeColor = true;
            this.boutonValider.UseSelectable = true;
            this.boutonValider.Click += new System.EventHandler(this.boutonValider_Click);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.boutonAnnuler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.boutonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.boutonAnnuler.ForeColor = System.Drawing.Color.White;
            this.boutonAnnuler.Location = new System.Drawing.Point(802, 514);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new System.Drawing.Size(75, 23);
            this.boutonAnnuler.TabIndex = 2;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseCustomBackColor = true;
            this.boutonAnnuler.UseCustomForeColor = true;
            this.boutonAnnuler.UseSelectable = true;
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.panelPrincipal.ColumnCount = 3;
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.panelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelPrincipal.Controls.Add(this.labelSelection, 2, 0);
            this.panelPrincipal.Controls.Add(this.panelChoix, 0, 1);
            this.panelPrincipal.Controls.Add(this.panelBoutons, 1, 1);
            this.panelPrincipal.Controls.Add(this.olvSelection, 2, 1);
            this.panelPrincipal.Location = new System.Drawing.Point(23, 63);
            this.panelPrincipal.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.RowCount = 2;
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.panelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelPrincipal.Size = new System.Drawing.Size(854, 438);
            this.panelPrincipal.TabIndex = 0;
            // 
            // labelSelection
            // 
            this.labelSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSelection.AutoSize = true;
            this.labelSelection.Location = new System.Drawing.Point(487, 0);
            this.labelSelection.Name = "labelSelection";
            this.labelSelection.Size = new System.Drawing.Size(0, 0);
            this.labelSelection.TabIndex = 0;
            // 
            // panelChoix
            // 
            this.panelChoix.Controls.Add(this.olvChoix);
            this.panelChoix.Controls.Add(this.tlvChoix);
            this.panelChoix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChoix.HorizontalScrollbarBarColor = true;
            this.panelChoix.HorizontalScrollbarHighlightOnWheel = false;
            this.panelChoix.HorizontalScrollbarSize = 10;
            this.panelChoix.Location = new System.Drawing.Point(0, 0);
            this.panelChoix.Margin = new System.Windows.Forms.Padding(0);
            this.panelChoix.Name = "panelChoix";
            this.panelChoix.Size = new System.Drawing.Size(369, 438);
            this.panelChoix.TabIndex = 1;
            this.panelChoix.VerticalScrollbarBarColor = true;
            this.panelChoix.VerticalScrollbarHighlightOnWheel = false;
            this.panelChoix.VerticalScrollbarSize = 10;
            // 
            // olvChoix
            // 
            this.olvChoix.AllowColumnReorder = true;
            this.olvChoix.AllowDrop = true;
            this.olvChoix.CellEditUseWholeCell = false;
            this.olvChoix.CreateurListe = null;
            this.olvChoix.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvChoix.EmptyListMsg = "";
            this.olvChoix.FullRowSelect = true;
            this.olvChoix.HeaderWordWrap = true;
            this.olvChoix.HideSelection = false;
            this.olvChoix.Location = new System.Drawing.Point(66, 85);
            this.olvChoix.MenuLabelGroupBy = "Grouper par \'{0}\'";
            this.olvChoix.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
            this.olvChoix.MenuLabelSortAscending = "Tri ascendant";
            this.olvChoix.MenuLabelSortDescending = "Tri descendant";
            this.olvChoix.MenuLabelTurnOffGroups = "Dégrouper";
            this.olvChoix.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
            this.olvChoix.MenuLabelUnsort = "Annuler tri";
            this.olvChoix.Name = "olvChoix";
            this.olvChoix.ShowCommandMenuOnRightClick = true;
            this.olvChoix.ShowGroups = false;
            this.olvChoix.ShowItemToolTips = true;
            this.olvChoix.Size = new System.Drawing.Size(250, 350);
            this.olvChoix.SortGroupItemsByPrimaryColumn = false;
            this.olvChoix.TabIndex = 0;
            this.olvChoix.TabStop = false;
            this.olvChoix.TintSortColumn = true;
            this.olvChoix.UnfocusedSelectedBackColor = System.Drawing.SystemColors.Highlight;
            this.olvChoix.UnfocusedSelectedForeColor = System.Drawing.SystemColors.HighlightText;
            this.olvChoix.UseAlternatingBackColors = true;
            this.olvChoix.UseCompatibleStateImageBehavior = false;
            this.olvChoix.UseFilterIndicator = true;
            this.olvChoix.UseFiltering = true;
            this.olvChoix.UseHotItem = true;
            this.olvChoix.View = System.Windows.Forms.View.Details;
            this.olvChoix.Visible = false;
            // 
            // tlvChoix
            // 
            this.tlvChoix.AllColumns.Add(this.colonneChoixNom);
            this.tlvChoix.CellEditUseWholeCell = false;
            this.tlvChoix.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colonneChoixNom});
            this.tlvChoix.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvChoix.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvChoix.Location = new System.Drawing.Point(3, 3);
            this.tlvChoix.Name = "tlvChoix";
            this.tlvChoix.ShowGroups = false;
            this.tlvChoix.Size = new System.Drawing.Size(250, 350);
            this.tlvChoix.TabIndex = 0;
            this.tlvChoix.TabStop = false;
            this.tlvChoix.UseCompatibleStateImageBehavior = false;
            this.tlvChoix.View = System.Windows.Forms.View.Details;
            this.tlvChoix.VirtualMode = true;
            this.tlvChoix.Visible = false;
            // 
            // colonneChoixNom
            // 
            this.colonneChoixNom.AspectName = "ToString";
            this.colonneChoixNom.ImageAspectName = "Icon";
            this.colonneChoixNom.Text = "Nom";
            this.colonneChoixNom.Width = 310;
            // 
            // panelBoutons
            // 
            this.panelBoutons.ColumnCount = 1;
            this.panelBoutons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelBoutons.Controls.Add(this.boutonAjouter, 0, 0);
            this.panelBoutons.Controls.Add(this.boutonSupprimer, 0, 2);
            this.panelBoutons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBoutons.Location = new System.Drawing.Point(369, 0);
            this.panelBoutons.Margin = new System.Windows.Forms.Padding(0);
            this.panelBoutons.Name = "panelBoutons";
            this.panelBoutons.RowCount = 3;
            this.panelBoutons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelBoutons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelBoutons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelBoutons.Size = new System.Drawing.Size(115, 438);
            this.panelBoutons.TabIndex = 0;
            // 
            // boutonAjouter
            // 
            this.boutonAjouter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.boutonAjouter.Location = new System.Drawing.Point(20, 183);
            this.boutonAjouter.Name = "boutonAjouter";
            this.boutonAjouter.Size = new System.Drawing.Size(75, 23);
            this.boutonAjouter.TabIndex = 0;
            this.boutonAjouter.TabStop = false;
            this.boutonAjouter.Text = "> >";
            this.boutonAjouter.UseSelectable = true;
            this.boutonAjouter.Click += new System.EventHandler(this.boutonAjouter_Click);
            // 
            // boutonSupprimer
            // 
            this.boutonSupprimer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.boutonSupprimer.Location = new System.Drawing.Point(20, 232);
            this.boutonSupprimer.Name = "boutonSupprimer";
            this.boutonSupprimer.Size = new System.Drawing.Size(75, 23);
            this.boutonSupprimer.TabIndex = 1;
            this.boutonSupprimer.TabStop = false;
            this.boutonSupprimer.Text = "< <";
            this.boutonSupprimer.UseSelectable = true;
            this.boutonSupprimer.Click += new System.EventHandler(this.boutonSupprimer_Click);
            // 
            // olvSelection
            // 
            this.olvSelection.AllowColumnReorder = true;
            this.olvSelection.AllowDrop = true;
            this.olvSelection.CellEditUseWholeCell = false;
            this.olvSelection.CreateurListe = null;
            this.olvSelection.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSelection.EmptyListMsg = "";
            this.olvSelection.FullRowSelect = true;
            this.olvSelection.HeaderWordWrap = true;
            this.olvSelection.HideSelection = false;
            this.olvSelection.Location = new System.Drawing.Point(487, 3);
            this.olvSelection.MenuLabelGroupBy = "Grouper par \'{0}\'";
            this.olvSelection.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
            this.olvSelection.MenuLabelSortAscending = "Tri ascendant";
            this.olvSelection.MenuLabelSortDescending = "Tri descendant";
            this.olvSelection.MenuLabelTurnOffGroups = "Dégrouper";
            this.olvSelection.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
            this.olvSelection.MenuLabelUnsort = "Annuler tri";
            this.olvSelection.Name = "olvSelection";
            this.olvSelection.ShowCommandMenuOnRightClick = true;
            this.olvSelection.ShowGroups = false;
            this.olvSelection.ShowItemToolTips = true;
            this.olvSelection.Size = new System.Drawing.Size(364, 432);
            this.olvSelection.SortGroupItemsByPrimaryColumn = false;
            this.olvSelection.TabIndex = 0;
            this.olvSelection.TintSortColumn = true;
            this.olvSelection.UnfocusedSelectedBackColor = System.Drawing.SystemColors.Highlight;
            this.olvSelection.UnfocusedSelectedForeColor = System.Drawing.SystemColors.HighlightText;
            this.olvSelection.UseAlternatingBackColors = true;
            this.olvSelection.UseCompatibleStateImageBehavior = false;
            this.olvSelection.UseFilterIndicator = true;
            this.olvSelection.UseFiltering = true;
            this.olvSelection.UseHotItem = true;
            this.olvSelection.View = System.Windows.Forms.View.Details;
            // 
            // AbstractSelectionElementsMultiplesForm
            // 
            this.AcceptButton = this.boutonValider;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.CancelButton = this.boutonAnnuler;
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.ControlBox = false;
            this.Controls.Add(this.panelPrincipal);
            this.Controls.Add(this.boutonAnnuler);
            this.Controls.Add(this.boutonValider);
            this.Name = "AbstractSelectionElementsMultiplesForm";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 10);
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sélection";
            this.Load += new System.EventHandler(this.AbstractSelectionElementsMultiplesForm_Load);
            this.panelPrincipal.ResumeLayout(false);
            this.panelPrincipal.PerformLayout();
            this.panelChoix.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvChoix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlvChoix)).EndInit();
            this.panelBoutons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvSelection)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        private MetroFramework.Controls.MetroButton boutonValider;
        private MetroFramework.Controls.MetroButton boutonAnnuler;
        private TableLayoutPanel panelPrincipal;
        private MetroFramework.Controls.MetroLabel labelSelection;
        private MetroFramework.Controls.MetroPanel panelChoix;
        private TableLayoutPanel panelBoutons;
        private MetroFramework.Controls.MetroButton boutonAjouter;
        private MetroFramework.Controls.MetroButton boutonSupprimer;
        private DRAVEREXObjectListView olvSelection;
        private TreeListView tlvChoix;
        private OLVColumn colonneChoixNom;
        private DRAVEREXObjectListView olvChoix;
    }
}

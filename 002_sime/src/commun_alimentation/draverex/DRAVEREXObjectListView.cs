using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace sime.commun_alimentation.draverex {
    public class DRAVEREXObjectListView : ObjectListView, IRafraichissable {
        private object createurListe;

        /// <summary>
        /// Type des objets de la liste
        /// </summary>
        private Type typeObjets;

        /// <summary>
        /// Setting a DRAVEREXBusiness creator also links it to this view; other values are kept
        /// without a link.
        /// </summary>
        public object CreateurListe {
            get { return createurListe; }
            set {
                createurListe = value;
                DRAVEREXBusiness draverexBusiness = createurListe as DRAVEREXBusiness;
                if (draverexBusiness != null)
                    DraverexController.AJOUTE(new LienModelVue(draverexBusiness, this));
            }
        }

        /// <summary>
        /// Registered once per process for every decimal cell. Percentage columns get the bounded
        /// percentage editor, all others the general decimal editor.
        /// </summary>
        static DRAVEREXObjectListView() {
            EditorRegistry.Register(typeof(decimal), (model, column, value) => {
                if (column is SICPAOLVColumnPourcentage) {
                    return new PourcentageCellEditor();
                }
                return new DecimalCellEditor();
            });
        }

        public DRAVEREXObjectListView() {
            // valeurs par défaut
            this.AllowColumnReorder = true;
            this.AllowDrop = true;
            this.EmptyListMsg = "Aucun élément";
            this.FullRowSelect = true;
            this.HeaderUsesThemes = false;
            this.HeaderWordWrap = true;
            this.HideSelection = false;
            this.OwnerDraw = true;
            this.ShowCommandMenuOnRightClick = true;
            this.ShowGroups = false;
            this.ShowItemToolTips = true;
            this.SortGroupItemsByPrimaryColumn = false;
            this.TintSortColumn = true;
            // Copies the selected colours so the selection looks the same whether or not the list
            // has focus.
            this.UnfocusedSelectedBackColor = this.SelectedBackColorOrDefault;
            this.UnfocusedSelectedForeColor = this.SelectedForeColorOrDefault;
            this.UseAlternatingBackColors = true;
            this.UseFilterIndicator = true;
            this.UseFiltering = true;
            this.UseHotItem = true;
            this.View = System.Windows.Forms.View.Details;

            this.MenuLabelSortAscending = "Tri ascendant";
            this.MenuLabelSortDescending = "Tri descendant";
            this.MenuLabelGroupBy = "Grouper par '{0}'";
            this.MenuLabelLockGroupingOn = "Bloquer le regroupement sur '{0}'";
            this.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur '{0}'";
            this.MenuLabelTurnOffGroups = "Dégrouper";
            this.MenuLabelUnsort = "Annuler tri";

            // These labels are static, so they change the filter menus of every ObjectListView in
            // the process.
            FilterMenuBuilder.CLEAR_ALL_FILTERS_LABEL = "Effacer les filtres";
            FilterMenuBuilder.APPLY_LABEL = "Appliquer";
            FilterMenuBuilder.FILTERING_LABEL = "Filtrer";
            FilterMenuBuilder.SELECT_ALL_LABEL = "Sélectionner Tout";
        }

        private void InitializeComponent() {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // DRAVEREXObjectListView
            // 
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Rebuilds the list so the row equal to the changed record holds the new instance. Rows
        /// that are not DRAVEREXBusiness are dropped, and SetObjects then links every row again.
        /// </summary>
        public void refresh(DRAVEREXBusiness objet) {
            List<DRAVEREXBusiness> modeles = new List<DRAVEREXBusiness>();
            foreach (object model in this.Objects) {
                DRAVEREXBusiness modelDRAVEREX = model as DRAVEREXBusiness;
                if (modelDRAVEREX != null) {
                    if (modelDRAVEREX.Equals(objet)) {
                        modeles.Add(objet);
                    } else {
                        modeles.Add(modelDRAVEREX);
                    }
                }
            }
            this.SetObjects(modeles);
        }

        /// <summary>
        /// Every DRAVEREXBusiness row is linked to this view through the controller so later changes
        /// reach it. typeObjets ends up as the type of the last such row; a null collection just
        /// clears the list.
        /// </summary>
        public override void SetObjects(System.Collections.IEnumerable collection) {
            if (collection != null) {
                foreach (object row in collection) {
                    DRAVEREXBusiness model = row as DRAVEREXBusiness;
                    if (model != null) {
                        DraverexController.AJOUTE(new LienModelVue(model, this));
                        typeObjets = model.GetType();
                    }
                }
            }
            // The base call comes before ajusteColonnes so columns are sized against the new rows.
            base.SetObjects(collection);
            ajusteColonnes();
        }

        /// <summary>
        /// True when the list already holds the object.
        /// </summary>
        public bool Contient(object objet) {
            return Objects != null && Objects.Cast<object>().Contains(objet);
        }

        /// <summary>
        /// Adds the record only when the list belongs to the current parent object and the record
        /// has the row type (none yet while SetObjects has seen no DRAVEREXBusiness row), and is not
        /// listed yet: the creator node may have added it first (DRAVEREXTvlv.AjouterObjetListView).
        /// </summary>
        public void refreshNew(DRAVEREXBusiness objet) {
            if (this.CreateurListe != null) {
                if (this.CreateurListe.Equals(DraverexController.ObjetPere)) {
                    if (objet.GetType().Equals(typeObjets) && !Contient(objet))
                        this.AddObject(objet);
                }
            }
        }

        /// <summary>
        /// Removes only when this list belongs to the current parent object; no type check is made.
        /// </summary>
        public void refreshDelete(DRAVEREXBusiness objet) {
            if (this.CreateurListe != null) {
                if (this.CreateurListe.Equals(DraverexController.ObjetPere)) {
                    this.RemoveObject(objet);
                }
            }
        }

        /// <summary>
        /// Retourne le conteneur parent le plus haut niveau des conteneurs en Splitter
        /// <para>en général la Form</para>
        /// </summary>
        public Form getForm() {
            Form form = null;
            // Only one level is handled. A list whose parent is not a SplitterPanel gets null,
            // even if it sits inside a form.
            if (this.Parent is SplitterPanel) {
                SplitterPanel parentSplitPanel = (SplitterPanel)this.Parent;
                SplitContainer parentSplit = (SplitContainer)parentSplitPanel.Parent;
                form = parentSplit.ParentForm;
            }

            return form;
        }

        /// <summary>
        /// Content fit runs first, then each column is widened until its header text fits. Columns
        /// are never narrowed here.
        /// </summary>
        public void ajusteColonnes(bool fixerLargeur = false) {
            this.BeginUpdate();
            this.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            foreach (OLVColumn column in this.AllColumns) {
                int largeurColonne = GetLargeurColonneFromText(column, this.Font);
                if (largeurColonne > column.Width) {
                    // With fixerLargeur, only the widened columns are locked; the others can still
                    // be resized.
                    if (fixerLargeur) {
                        FixerLargeurColonne(column, largeurColonne);
                    } else {
                        column.Width = largeurColonne;
                    }
                }
            }
            this.EndUpdate();
        }

        public void FixerLargeurColonnes() {
            foreach (OLVColumn column in this.AllColumns) {
                FixerLargeurColonne(column);
            }
        }

        public static void FixerLargeurColonne(OLVColumn colonne) {
            FixerLargeurColonne(colonne, colonne.Width);
        }

        /// <summary>
        /// Equal minimum and maximum stop the user from resizing the column.
        /// </summary>
        public static void FixerLargeurColonne(OLVColumn colonne, int largeur) {
            colonne.MinimumWidth = largeur;
            colonne.MaximumWidth = largeur;
            colonne.Width = largeur;
        }

        /// <summary>
        /// For example, a header measuring 80 pixels gives 105 with the default margin.
        /// </summary>
        public static int GetLargeurColonneFromText(OLVColumn colonne, Font font, int marge = 25) {
            return TextRenderer.MeasureText(colonne.Text, font).Width + marge;
        }
    }

    internal class DecimalCellEditor : NumericUpDown {
        public DecimalCellEditor() {
            this.DecimalPlaces = 2;
            this.Minimum = -9999999M;
            this.Maximum = 9999999M;
        }

        /// <summary>
        /// Hides the base Value, so it applies only through a DecimalCellEditor reference.
        /// </summary>
        public new decimal Value {
            set { base.Value = Convert.ToDecimal(value); }
            get { return Convert.ToDecimal(base.Value); }
        }
    }

    internal class PourcentageCellEditor : DecimalCellEditor {
        public PourcentageCellEditor() {
            this.DecimalPlaces = 2;
            this.Minimum = 0;
            // Upper bound 99.99, so 100 cannot be entered.
            this.Maximum = 99.99M;
        }
    }

    public class SICPAOLVColumnPourcentage : OLVColumn {

    }
}

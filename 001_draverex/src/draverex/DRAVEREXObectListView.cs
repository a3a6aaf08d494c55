/*
 * Configures an ObjectListView with French labels and default display options, and keeps it in
 * step with DRAVEREXBusiness objects. Each business object given to SetObjects, and a business
 * object set as CreateurListe, is registered with DraverexController as a LienModelVue paired with
 * this view. The refresh methods then replace, add or remove single objects. refreshNew and
 * refreshDelete act only when CreateurListe equals DraverexController.ObjetPere, and refreshNew
 * also needs the type recorded by an earlier SetObjects call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace draverex
{
    /// <summary>
    ///     Un ObjectListView qui peut etre manipulé
    /// </summary>
    public class DRAVEREXObectListView : ObjectListView, IRafraichissable
    {
        /// <summary>
        /// Owner of the list, compared with DraverexController.ObjetPere by refreshNew and
        /// refreshDelete.
        /// </summary>
        private object createurListe;
        /// <summary>
        /// Runtime type of the last DRAVEREXBusiness seen by SetObjects; it stays null until one is
        /// seen, and while null refreshNew adds nothing.
        /// </summary>
        private Type typeObjets;

        /// <summary>
        /// True only while ResetColumnFiltering runs the base reset, so code reacting during it can
        /// tell a full clear from other filter changes.
        /// </summary>
        public bool IsClearFilter { get; set; }

        public DRAVEREXObectListView()
        {
            AllowColumnReorder = true;
            AllowDrop = true;
            EmptyListMsg = "Aucun élément";
            FullRowSelect = true;
            HeaderUsesThemes = false;
            HeaderWordWrap = true;
            HideSelection = false;
            OwnerDraw = true;
            ShowCommandMenuOnRightClick = true;
            ShowGroups = false;
            ShowItemToolTips = true;
            SortGroupItemsByPrimaryColumn = false;
            TintSortColumn = true;
            UseAlternatingBackColors = true;
            UseFilterIndicator = true;
            UseFiltering = true;
            UseHotItem = true;
            View = View.Details;
            MenuLabelSortAscending = "Tri ascendant";
            MenuLabelSortDescending = "Tri descendant";
            MenuLabelGroupBy = "Grouper par '{0}'";
            MenuLabelLockGroupingOn = "Bloquer le regroupement sur '{0}'";
            MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur '{0}'";
            MenuLabelTurnOffGroups = "Dégrouper";
            MenuLabelUnsort = "Annuler tri";
            // These FilterMenuBuilder labels are static, so building any list sets them for every
            // list in the process.
            FilterMenuBuilder.CLEAR_ALL_FILTERS_LABEL = "Effacer les filtres";
            FilterMenuBuilder.APPLY_LABEL = "Appliquer";
            FilterMenuBuilder.FILTERING_LABEL = "Filtrer";
            FilterMenuBuilder.SELECT_ALL_LABEL = "Sélectionner Tout";
            IsClearFilter = false;
        }

        /// <summary>
        /// Setting a DRAVEREXBusiness owner registers it with this view; any other value is only
        /// stored.
        /// </summary>
        public object CreateurListe
        {
            get { return createurListe; }
            set
            {
                createurListe = value;
                var model = createurListe as DRAVEREXBusiness;
                if (model != null)
                {
                    DraverexController.AJOUTE(new LienModelVue(model, this));
                }
            }
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
            SuspendLayout();
            //
            // DRAVEREXObectListView
            //
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the list, putting the given instance in place of each item that Equals it so
        /// its new state is shown. Items that are not DRAVEREXBusiness are left out, and SetObjects
        /// registers the links again.
        /// </summary>
        public void refresh(DRAVEREXBusiness objet)
        {
            var objetsModif = new List<DRAVEREXBusiness>();
            foreach (object o in Objects)
            {
                var objetBase = o as DRAVEREXBusiness;
                if (objetBase != null)
                {
                    if (objetBase.Equals(objet))
                    {
                        objetsModif.Add(objet);
                    }
                    else
                    {
                        objetsModif.Add(objetBase);
                    }
                }
            }
            SetObjects(objetsModif);
        }

        /// <summary>
        /// Registers each business object of the collection with this view before the base class
        /// loads it, so typeObjets ends up as the type of the last one.
        /// </summary>
        public override void SetObjects(IEnumerable collection)
        {
            foreach (object objBase in collection)
            {
                var model = objBase as DRAVEREXBusiness;
                if (model != null)
                {
                    DraverexController.AJOUTE(new LienModelVue(model, this));
                    typeObjets = model.GetType();
                }
            }
            base.SetObjects(collection);
        }

        public void refreshNew(DRAVEREXBusiness objet)
        {
            // A new object is added only when this list was created by the controller's current
            // parent object, already holds objects of exactly that type and does not list it yet
            // (the parent's tree node, refreshed first, may have listed its children again).
            if (
                 CreateurListe != null
                && CreateurListe.Equals(DraverexController.ObjetPere)
                && typeObjets != null
                && typeObjets.Equals(objet.GetType())
                && !Objects.Cast<object>().Contains(objet))
            {
                AddObject(objet);
            }
        }

        /// <summary>
        /// Removes the object only from a list owned by the current parent object; other lists keep
        /// it.
        /// </summary>
        public void refreshDelete(DRAVEREXBusiness objet)
        {
            if (CreateurListe != null && CreateurListe.Equals(DraverexController.ObjetPere))
            {
                RemoveObject(objet);
            }
        }

        /// <summary>
        /// Assumes the list sits directly in a SplitterPanel of a SplitContainer; any other parent
        /// makes a cast throw InvalidCastException.
        /// </summary>
        public Form getForm()
        {
            var splitterPanel = (SplitterPanel) Parent;
            var container = (SplitContainer) splitterPanel.Parent;
            return container.ParentForm;
        }

        /// <summary>
        /// Fits each plain column to its content, then widens it to at least the header text plus
        /// 10 pixels. For a header measuring 60 pixels over content 50 wide, the width ends at 70.
        /// Columns with a DescribedTaskRenderer or a positive MinimumWidth keep their width.
        /// </summary>
        public void ajusteColonnes()
        {
            Cursor.Current = Cursors.WaitCursor;
            BeginUpdate();
            // AutoResizeColumn takes a position, so i follows the foreach.
            int i = 0;
            foreach (OLVColumn col in Columns)
            {
                if (!(col.Renderer is DescribedTaskRenderer) && col.MinimumWidth <= 0)
                {
                    AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
                    int taille = TextRenderer.MeasureText(col.Text, Font).Width + 10; ;
                    if (taille > col.Width)
                    {
                        col.Width =taille;
                    }
                }
                i++;
            }
            EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Draws the column as a title with a description read from the property named propriete,
        /// using images from SmallImageList. It also turns alternating colours and hot-item
        /// highlighting off for the whole list.
        /// </summary>
        public void addDescribedTaskRenderer(OLVColumn colonne, string propriete, int taille)
        {
            var renderer = new DescribedTaskRenderer();
            renderer.ImageList = SmallImageList;
            renderer.DescriptionAspectName = propriete;
            renderer.TitleFont = new Font("Tahoma", 11, FontStyle.Bold);
            renderer.DescriptionFont = new Font("Tahoma", 9, FontStyle.Regular);
            renderer.ImageTextSpace = 8;
            renderer.UseGdiTextRendering = true;
            colonne.Renderer = renderer;
            colonne.CellPadding = new Rectangle(4, 2, 4, 2);
            colonne.MinimumWidth = 40;
            colonne.Width = taille;
            RowHeight = 40; // Note: change the row height before AlternateRowBackColors() and UseHotItem()
            UseAlternatingBackColors = false;
            UseHotItem = false;
        }

        public string getNomObjet()
        {
            return "DRAVEREXObectListView";
        }

        public override void ResetColumnFiltering()
        {
            IsClearFilter = true;
            base.ResetColumnFiltering();
            IsClearFilter = false;
        }
    }
}

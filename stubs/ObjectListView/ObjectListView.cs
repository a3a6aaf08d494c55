// Stand-in replacement for the ObjectListView library (BrightIdeasSoftware), written for this project
// because no package registry here serves it. Only the members the project calls exist.
// This file: the list itself, a ListView whose rows are model objects. It always draws its own cells
// (images, check boxes, renderers, tree glyphs), filters and sorts the rows, keeps selected, checked and
// disabled model objects, and edits cells in place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum CellEditActivateMode { None = 0, SingleClick = 1, DoubleClick = 2, F2Only = 3, SingleClickAlways = 4 }

        private static readonly Color AlternateRowColor = Color.FromArgb(240, 244, 250);
        private static readonly Color UnfocusedSelectionColor = Color.FromArgb(205, 215, 230);
        internal const int CheckBoxWidth = 18;

        /// <summary>All model objects (the roots for a tree), unfiltered, in the order given.</summary>
        internal ArrayList objects = new ArrayList();
        internal readonly ModelSet checkedModels = new ModelSet();
        private readonly ModelSet disabledModels = new ModelSet();
        private readonly List<IDecoration> decorations = new List<IDecoration>();
        private readonly Dictionary<ImageList, Dictionary<int, Image>> imageCache = new Dictionary<ImageList, Dictionary<int, Image>>();
        /// <summary>Above zero while rows are rebuilt: selection and check events are held back.</summary>
        internal int building;
        private bool selectionChangedPending;
        private IModelFilter additionalFilter;
        private OLVColumn primarySortColumn;
        private SortOrder primarySortOrder = SortOrder.None;
        private IRenderer defaultRenderer;
        private ImageList smallImageList, rowHeightImageList;
        private int rowHeight = -1;
        private string emptyListMsg;
        private Label emptyLabel;
        private Control cellEditor;
        private OLVListItem editItem;
        private OLVColumn editColumn;
        private Type editType;

        public ObjectListView()
        {
            base.OwnerDraw = true;
            View = View.Details;
            DoubleBuffered = true;
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { if (AllColumns.Count == 0) AdoptColumns(); }

        public static EditorRegistry EditorRegistry { get; } = new EditorRegistry();

        /// <summary>Every column, visible or not; Columns holds the visible ones after RebuildColumns.</summary>
        public virtual List<OLVColumn> AllColumns { get; set; } = new List<OLVColumn>();

        public virtual void RebuildColumns()
        {
            FinishCellEdit(false);
            if (AllColumns.Count == 0) AdoptColumns();
            BeginUpdate();
            try
            {
                Columns.Clear();
                foreach (OLVColumn column in AllColumns)
                    if (column.IsVisible) Columns.Add(column);
                BuildList();
            }
            finally { EndUpdate(); }
        }

        public virtual OLVColumn GetColumn(int index) { return Columns[index] as OLVColumn; }

        private void AdoptColumns() { AllColumns.AddRange(Columns.OfType<OLVColumn>()); }

        public virtual void SetObjects(IEnumerable collection)
        {
            objects = new ArrayList(collection == null ? new object[0] : collection.Cast<object>().ToArray());
            if (!IsTree) checkedModels.Clear();
            BuildList();
        }

        /// <summary>All model objects in the order given, whatever the filter.</summary>
        public virtual IEnumerable Objects
        {
            get { return new ArrayList(objects); }
            set { SetObjects(value); }
        }

        public virtual void AddObject(object modelObject) { AddObjects(new[] { modelObject }); }
        public virtual void AddObjects(ICollection modelObjects)
        {
            if (modelObjects == null) return;
            List<object> added = modelObjects.Cast<object>().Where(m => m != null).ToList();
            objects.AddRange(added);
            if (IsTree || primarySortColumn != null && primarySortOrder != SortOrder.None)
                BuildList();
            else
            {
                OLVListItem[] items = added.Where(PassesFilter).Select(m => MakeItem(m, 0)).ToArray();
                Rebuilding(() => Items.AddRange(items));
            }
        }

        public virtual void RemoveObject(object modelObject) { RemoveObjects(new[] { modelObject }); }
        public virtual void RemoveObjects(ICollection modelObjects)
        {
            if (modelObjects == null) return;
            List<object> removed = modelObjects.Cast<object>().Where(m => m != null).ToList();
            SyncCheckedFromItems();
            foreach (object model in removed)
            {
                int index = IndexOfModel(objects, model);
                if (index >= 0) objects.RemoveAt(index);
                checkedModels.Remove(model);
            }
            if (IsTree) { BuildList(); return; }
            FinishCellEdit(false);
            Rebuilding(() =>
            {
                for (int i = Items.Count - 1; i >= 0; i--)
                    if (removed.Any(m => SameModel(RowObjectOf(Items[i]), m))) Items.RemoveAt(i);
            });
        }

        /// <summary>Reads again the cells of the row showing that model (the given instance replaces the old one).</summary>
        public virtual void UpdateObject(object modelObject)
        {
            if (modelObject == null) return;
            int index = IndexOfModel(objects, modelObject);
            if (index >= 0) objects[index] = modelObject;
            foreach (OLVListItem item in Items.OfType<OLVListItem>().Where(i => SameModel(i.RowObject, modelObject)))
            {
                item.RowObject = modelObject;
                FillItem(item);
            }
            Invalidate();
        }

        public virtual void ClearObjects() { SetObjects(null); }

        /// <summary>ListView.Clear also forgets the model objects, so a later rebuild stays empty.</summary>
        public new void Clear()
        {
            FinishCellEdit(false);
            objects = new ArrayList();
            checkedModels.Clear();
            base.Clear();
            UpdateEmptyMessage();
        }

        /// <summary>The model of the selected row when exactly one row is selected, otherwise null.</summary>
        public virtual object SelectedObject
        {
            get { return SelectedItems.Count == 1 ? RowObjectOf(SelectedItems[0]) : null; }
            set { SelectObject(value); }
        }

        /// <summary>The models of the selected rows, as an ArrayList.</summary>
        public virtual IList SelectedObjects
        {
            get { return new ArrayList(SelectedItems.OfType<OLVListItem>().Select(i => i.RowObject).ToArray()); }
            set { SelectModels(value); }
        }

        public virtual void SelectObject(object modelObject) { SelectModels(modelObject == null ? new object[0] : new[] { modelObject }); }

        public virtual void SelectAll()
        {
            foreach (ListViewItem item in Items)
                if (!IsDisabled(item) && !item.Selected) item.Selected = true;
        }

        public event EventHandler SelectionChanged;

        public virtual object CheckedObject
        {
            get { IList list = CheckedObjects; return list.Count > 0 ? list[0] : null; }
            set { CheckedObjects = value == null ? new ArrayList() : new ArrayList { value }; }
        }

        /// <summary>Models whose row check box is ticked (including rows hidden by a filter or a collapsed node).</summary>
        public virtual IList CheckedObjects
        {
            get
            {
                SyncCheckedFromItems();
                ArrayList list = new ArrayList(Items.OfType<OLVListItem>().Where(i => i.Checked).Select(i => i.RowObject).ToArray());
                foreach (object model in checkedModels.ToList())
                    if (IndexOfModel(list, model) < 0 && (IsTree || IndexOfModel(objects, model) >= 0)) list.Add(model);
                return list;
            }
            set
            {
                checkedModels.Clear();
                foreach (object model in value ?? new object[0]) checkedModels.Add(model);
                building++;
                try
                {
                    foreach (OLVListItem item in Items.OfType<OLVListItem>()) item.Checked = checkedModels.Contains(item.RowObject);
                }
                finally { building--; }
            }
        }

        public virtual void UncheckObjects(IEnumerable modelObjects)
        {
            if (modelObjects == null) return;
            List<object> models = modelObjects.Cast<object>().ToList();
            foreach (object model in models) checkedModels.Remove(model);
            foreach (ListViewItem item in Items)
                if (item.Checked && models.Any(m => SameModel(RowObjectOf(item), m))) item.Checked = false;
        }

        /// <summary>Disabled rows are greyed and can be neither selected nor checked. Models may be given before their rows exist.</summary>
        public void DisableObjects(IEnumerable models)
        {
            if (models == null) return;
            foreach (object model in models) disabledModels.Add(model);
            foreach (ListViewItem item in Items)
                if (item.Selected && IsDisabled(item)) item.Selected = false;
            Invalidate();
        }

        public void EnableObjects(IEnumerable models)
        {
            if (models == null) return;
            foreach (object model in models) disabledModels.Remove(model);
            Invalidate();
        }

        private void SelectModels(IEnumerable models)
        {
            List<object> wanted = models == null ? new List<object>() : models.Cast<object>().ToList();
            OLVListItem first = null;
            foreach (OLVListItem item in Items.OfType<OLVListItem>())
            {
                bool select = !IsDisabled(item) && wanted.Any(m => SameModel(item.RowObject, m));
                if (item.Selected != select) item.Selected = select;
                if (select && first == null) first = item;
            }
            if (first == null) return;
            first.Focused = true;
            first.EnsureVisible();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (building > 0) return;
            base.OnSelectedIndexChanged(e);
            ScheduleSelectionChanged();
        }

        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            if (building > 0) return;
            if (e.IsSelected && IsDisabled(e.Item)) e.Item.Selected = false;
            else base.OnItemSelectionChanged(e);
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (building == 0 && ice.Index >= 0 && ice.Index < Items.Count && IsDisabled(Items[ice.Index])) ice.NewValue = ice.CurrentValue;
            base.OnItemCheck(ice);
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            if (building > 0) return;
            OLVListItem item = e.Item as OLVListItem;
            if (item != null && item.Checked && IsDisabled(item))
            {
                // Some ListView implementations ignore ItemCheck's NewValue: tick it back off.
                building++;
                try { item.Checked = false; }
                finally { building--; }
                return;
            }
            if (item != null)
            {
                if (item.Checked) checkedModels.Add(item.RowObject);
                else checkedModels.Remove(item.RowObject);
                OnModelCheckChanged(item);
            }
            base.OnItemChecked(e);
        }

        /// <summary>Called after the user or the code ticked or unticked a row.</summary>
        internal virtual void OnModelCheckChanged(OLVListItem item) { }

        /// <summary>The check boxes of the rows are the truth for visible models: copy them to the model set.</summary>
        internal void SyncCheckedFromItems()
        {
            if (!CheckBoxes) return;
            foreach (OLVListItem item in Items.OfType<OLVListItem>())
                if (item.Checked) checkedModels.Add(item.RowObject);
                else checkedModels.Remove(item.RowObject);
        }

        /// <summary>SelectionChanged is raised once after a burst of selection changes.</summary>
        private void ScheduleSelectionChanged()
        {
            if (selectionChangedPending || SelectionChanged == null) return;
            if (!IsHandleCreated || IsDisposed) { SelectionChanged(this, EventArgs.Empty); return; }
            selectionChangedPending = true;
            BeginInvoke((MethodInvoker)delegate
            {
                selectionChangedPending = false;
                if (!IsDisposed && SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
            });
        }

        internal bool IsDisabled(ListViewItem item) { return item is OLVListItem && disabledModels.Contains(((OLVListItem)item).RowObject); }
        internal bool IsDisabledModel(object model) { return disabledModels.Contains(model); }

        public virtual void Sort(OLVColumn columnToSort, SortOrder order)
        {
            primarySortColumn = columnToSort;
            primarySortOrder = columnToSort == null ? SortOrder.None : order;
            BuildList();
            Invalidate(true);
        }

        /// <summary>Used when the rows are next built (RebuildColumns, SetObjects...).</summary>
        public virtual OLVColumn PrimarySortColumn
        {
            get { return primarySortColumn; }
            set { primarySortColumn = value; Invalidate(true); }
        }

        public virtual SortOrder PrimarySortOrder
        {
            get { return primarySortOrder; }
            set { primarySortOrder = value; Invalidate(true); }
        }

        /// <summary>Hides the rows the filter rejects; Items holds only the shown rows.</summary>
        public virtual IModelFilter AdditionalFilter
        {
            get { return additionalFilter; }
            set { additionalFilter = value; BuildList(); }
        }

        /// <summary>This list has no per-column filter menu, so only the other filters remain: the rows are built again.</summary>
        public virtual void ResetColumnFiltering() { BuildList(); }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            OLVColumn column = e.Column >= 0 && e.Column < Columns.Count ? Columns[e.Column] as OLVColumn : null;
            if (column == null) return;
            if (column.HeaderCheckBox) ToggleHeaderCheckBox(column);
            else Sort(column, column == primarySortColumn && primarySortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
        }

        internal bool PassesFilter(object model) { return additionalFilter == null || additionalFilter.Filter(model); }

        internal IEnumerable<object> SortModels(IEnumerable<object> models)
        {
            OLVColumn column = primarySortColumn;
            if (column == null || primarySortOrder == SortOrder.None) return models;
            return primarySortOrder == SortOrder.Descending
                ? models.OrderByDescending(column.GetValue, new ValueComparer()).ToList()
                : models.OrderBy(column.GetValue, new ValueComparer()).ToList();
        }

        private class ValueComparer : IComparer<object>
        {
            public int Compare(object x, object y)
            {
                if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
                if (x is string && y is string) return string.Compare((string)x, (string)y, StringComparison.CurrentCultureIgnoreCase);
                if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
                return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
            }
        }

        internal virtual bool IsTree { get { return false; } }

        /// <summary>The rows to show, in order: the models that pass the filter, sorted.</summary>
        internal virtual List<OLVListItem> BuildItems()
        {
            return SortModels(objects.Cast<object>().Where(PassesFilter)).Select(m => MakeItem(m, 0)).ToList();
        }

        /// <summary>Builds all rows again, keeping the selected models selected.</summary>
        internal void BuildList()
        {
            FinishCellEdit(false);
            SyncCheckedFromItems();
            IList selected = SelectedObjects;
            object focused = RowObjectOf(FocusedItem);
            int top = -1;
            try { if (IsHandleCreated && TopItem != null) top = TopItem.Index; }
            catch (Exception) { }
            Rebuilding(() =>
            {
                Items.Clear();
                OLVListItem[] items = BuildItems().ToArray();
                Items.AddRange(items);
                foreach (OLVListItem item in items)
                {
                    if (selected.Count > 0 && IndexOfModel(selected, item.RowObject) >= 0) item.Selected = true;
                    if (focused != null && SameModel(focused, item.RowObject)) item.Focused = true;
                }
            });
            try { if (top > 0 && top < Items.Count) TopItem = Items[top]; }
            catch (Exception) { }
        }

        /// <summary>Runs a change of rows with events held back, then tells once if the selection changed.</summary>
        internal void Rebuilding(Action change)
        {
            IList before = SelectedObjects;
            building++;
            BeginUpdate();
            try { change(); }
            finally
            {
                EndUpdate();
                building--;
            }
            UpdateEmptyMessage();
            IList after = SelectedObjects;
            if (building == 0 && (before.Count != after.Count || before.Cast<object>().Any(m => IndexOfModel(after, m) < 0)))
                OnSelectedIndexChanged(EventArgs.Empty);
        }

        internal OLVListItem MakeItem(object model, int depth)
        {
            OLVListItem item = new OLVListItem(model) { Depth = depth };
            FillItem(item);
            item.Checked = checkedModels.Contains(model); // set before the item joins the list: no event
            return item;
        }

        /// <summary>Computes the cells of a row (raising FormatCell when asked) and mirrors their text in the ListView item.</summary>
        internal void FillItem(OLVListItem item)
        {
            int count = Columns.Count;
            item.Cells = new OLVListSubItem[count];
            for (int i = 0; i < count; i++)
            {
                OLVColumn column = Columns[i] as OLVColumn;
                OLVListSubItem cell = new OLVListSubItem { ForeColor = ForeColor, BackColor = BackColor };
                cell.Text = column == null ? "" : column.GetStringValue(item.RowObject);
                if (UseCellFormatEvents && FormatCell != null) FormatCell(this, new FormatCellEventArgs { ColumnIndex = i, SubItem = cell });
                item.Cells[i] = cell;
            }
            item.Text = count > 0 ? item.Cells[0].Text : "";
            while (item.SubItems.Count > Math.Max(count, 1)) item.SubItems.RemoveAt(item.SubItems.Count - 1);
            for (int i = 1; i < count; i++)
                if (i < item.SubItems.Count) item.SubItems[i].Text = item.Cells[i].Text;
                else item.SubItems.Add(item.Cells[i].Text);
        }

        internal static object RowObjectOf(ListViewItem item) { return item is OLVListItem ? ((OLVListItem)item).RowObject : null; }
        internal static bool SameModel(object a, object b) { return ReferenceEquals(a, b) || a != null && a.Equals(b); }

        internal static int IndexOfModel(IList list, object model)
        {
            for (int i = 0; i < list.Count; i++)
                if (SameModel(list[i], model)) return i;
            return -1;
        }

        /// <summary>Renderer of the columns that have none of their own.</summary>
        public IRenderer DefaultRenderer
        {
            get { return defaultRenderer; }
            set { defaultRenderer = value; Invalidate(); }
        }

        /// <summary>Decorations are kept; the editor itself marks the cell being edited.</summary>
        public virtual void AddDecoration(IDecoration decoration) { if (decoration != null) decorations.Add(decoration); }

        public event EventHandler<FormatCellEventArgs> FormatCell;
        public bool UseCellFormatEvents { get; set; }
        public bool HeaderUsesThemes { get; set; }
        public bool HeaderWordWrap { get; set; }

        /// <summary>Text shown when the list has no rows.</summary>
        public virtual string EmptyListMsg
        {
            get { return emptyListMsg; }
            set { emptyListMsg = value; UpdateEmptyMessage(); }
        }

        /// <summary>Height of the rows in pixels; -1 keeps the height from the font and images.</summary>
        public virtual int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; ApplyRowHeight(); }
        }

        /// <summary>Images of the rows. The ListView itself may get a taller blank list so that RowHeight applies.</summary>
        public new ImageList SmallImageList
        {
            get { return smallImageList; }
            set { smallImageList = value; ApplyRowHeight(); }
        }

        /// <summary>Rows are kept by this list, never served virtually: the flag is only remembered.</summary>
        public new bool VirtualMode { get; set; }

        public virtual Color SelectedBackColor { get; set; } = Color.Empty;
        public virtual Color SelectedForeColor { get; set; } = Color.Empty;
        public virtual Color SelectedBackColorOrDefault { get { return SelectedBackColor.IsEmpty ? SystemColors.Highlight : SelectedBackColor; } }
        public virtual Color SelectedForeColorOrDefault { get { return SelectedForeColor.IsEmpty ? SystemColors.HighlightText : SelectedForeColor; } }
        public virtual Color UnfocusedSelectedBackColor { get; set; } = Color.Empty;
        public virtual Color UnfocusedSelectedForeColor { get; set; } = Color.Empty;
        /// <summary>
        /// Only stored. Right-clicking a column header opens no menu in this stub, whereas
        /// ObjectListView then shows its command menu of sort and group entries, whose texts are
        /// the MenuLabel properties.
        /// </summary>
        public virtual bool ShowCommandMenuOnRightClick { get; set; }
        public virtual bool SortGroupItemsByPrimaryColumn { get; set; }
        public virtual bool TintSortColumn { get; set; }
        public virtual bool UseAlternatingBackColors { get; set; }
        public virtual bool UseFilterIndicator { get; set; }
        public virtual bool UseFiltering { get; set; }
        /// <summary>
        /// Only stored. The row under the mouse is never highlighted here, unlike ObjectListView,
        /// which formats its hot item when this is true.
        /// </summary>
        public bool UseHotItem { get; set; }
        public bool UseSubItemCheckBoxes { get; set; }
        public string MenuLabelGroupBy { get; set; }
        public string MenuLabelLockGroupingOn { get; set; }
        public string MenuLabelSortAscending { get; set; }
        public string MenuLabelSortDescending { get; set; }
        public string MenuLabelTurnOffGroups { get; set; }
        public string MenuLabelUnlockGroupingOn { get; set; }
        public string MenuLabelUnsort { get; set; }

        private void ApplyRowHeight()
        {
            if (rowHeight <= 0 || smallImageList != null && smallImageList.ImageSize.Height >= rowHeight)
            {
                base.SmallImageList = smallImageList;
                return;
            }
            int height = Math.Min(rowHeight, 256);
            if (rowHeightImageList == null || rowHeightImageList.ImageSize.Height != height)
                rowHeightImageList = new ImageList { ImageSize = new Size(1, height) };
            base.SmallImageList = rowHeightImageList;
        }

        private void UpdateEmptyMessage()
        {
            bool show = Items.Count == 0 && !string.IsNullOrEmpty(emptyListMsg);
            if (emptyLabel == null && !show) return;
            if (emptyLabel == null)
            {
                emptyLabel = new Label { AutoSize = true, ForeColor = SystemColors.GrayText };
                Controls.Add(emptyLabel);
            }
            emptyLabel.Visible = show;
            if (!show) return;
            emptyLabel.BackColor = BackColor;
            emptyLabel.Font = new Font(Font, FontStyle.Italic);
            emptyLabel.Text = emptyListMsg;
            emptyLabel.Location = new Point(6, (HeaderStyle == ColumnHeaderStyle.None ? 0 : Font.Height + 9) + 6);
            emptyLabel.BringToFront();
        }

        /// <summary>An image given as an Image, or as an index or key in the image list (the list's SmallImageList by default).</summary>
        internal Image ResolveImage(object selector, ImageList list)
        {
            if (selector == null || selector is Image) return (Image)selector;
            list = list ?? smallImageList;
            if (list == null) return null;
            if (selector is string) return list.Images.ContainsKey((string)selector) ? CachedImage(list, list.Images.IndexOfKey((string)selector)) : null;
            try { return CachedImage(list, Convert.ToInt32(selector, CultureInfo.InvariantCulture)); }
            catch (Exception) { return null; }
        }

        /// <summary>ImageList.Images[i] makes a new bitmap on each call: keep one per index.</summary>
        private Image CachedImage(ImageList list, int index)
        {
            if (index < 0 || index >= list.Images.Count) return null;
            Dictionary<int, Image> images;
            if (!imageCache.TryGetValue(list, out images)) imageCache[list] = images = new Dictionary<int, Image>();
            Image image;
            if (!images.TryGetValue(index, out image)) images[index] = image = list.Images[index];
            return image;
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            try { DrawHeader(e.Graphics, e.Bounds, e.Header); }
            catch (Exception) { e.DrawDefault = true; }
        }

        /// <summary>In Details view the cells are drawn one by one in OnDrawSubItem.</summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e) { e.DrawDefault = View != View.Details || !(e.Item is OLVListItem); }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            OLVListItem item = e.Item as OLVListItem;
            if (item == null) { e.DrawDefault = true; return; }
            GraphicsState state = e.Graphics.Save();
            try
            {
                Rectangle bounds = e.Bounds;
                if (e.ColumnIndex < Columns.Count) bounds.Width = Math.Min(bounds.Width, Columns[e.ColumnIndex].Width);
                e.Graphics.SetClip(bounds, CombineMode.Intersect);
                DrawCell(e.Graphics, bounds, item, e.ColumnIndex);
            }
            catch (Exception) { } // a failing getter or image must not stop the list from painting
            finally { e.Graphics.Restore(state); }
        }

        private void DrawHeader(Graphics g, Rectangle bounds, ColumnHeader header)
        {
            OLVColumn column = header as OLVColumn;
            HeaderFormatStyle style = column == null ? null : column.HeaderFormatStyle;
            Color back = style != null && style.Normal != null && !style.Normal.BackColor.IsEmpty ? style.Normal.BackColor : SystemColors.Control;
            using (SolidBrush brush = new SolidBrush(back)) g.FillRectangle(brush, bounds);
            g.DrawLine(SystemPens.ControlDark, bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 3);
            g.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
            Rectangle r = Rectangle.Inflate(bounds, -3, -1);
            if (column != null && column.HeaderCheckBox)
            {
                DrawCheckBox(g, r, column.HeaderCheckState != CheckState.Unchecked, column.HeaderCheckBoxDisabled);
                r = Shrink(r, 17);
            }
            if (column != null && column == primarySortColumn && primarySortOrder != SortOrder.None && r.Width > 20)
            {
                int x = r.Right - 9, y = r.Y + r.Height / 2, d = primarySortOrder == SortOrder.Ascending ? 1 : -1;
                g.FillPolygon(SystemBrushes.ControlDarkDark, new[] { new Point(x - 4, y + 2 * d), new Point(x + 4, y + 2 * d), new Point(x, y - 2 * d) });
                r.Width -= 14;
            }
            string[] lines = (header.Text ?? "").Replace("\r\n", "\n").Split('\n');
            string text = string.Join("\n", lines);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak;
            if (lines.Length > Math.Max(1, r.Height / Font.Height) || !HeaderWordWrap)
            {
                // The header is one line high (Mono: the list font's height + 5, the font that also sizes the rows):
                // a multi-line title shows as many of its first lines as fit whole, joined (Mono trims no single-line
                // text, and clips a centred one at both ends).
                lines = lines.Where(l => l.Length > 0).ToArray();
                text = lines.FirstOrDefault() ?? "";
                for (int i = 1; i < lines.Length && TextRenderer.MeasureText(text + " " + lines[i], Font, Size.Empty, TextFormatFlags.NoPadding).Width <= r.Width; i++)
                    text += " " + lines[i];
                flags = (flags & ~TextFormatFlags.WordBreak) | TextFormatFlags.SingleLine | (lines.Length > 1 ? TextFormatFlags.NoPadding : 0);
            }
            if (header.TextAlign == HorizontalAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (header.TextAlign == HorizontalAlignment.Right) flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(g, text, Font, r, SystemColors.ControlText, flags);
        }

        private void DrawCell(Graphics g, Rectangle bounds, OLVListItem item, int columnIndex)
        {
            OLVColumn column = columnIndex < Columns.Count ? Columns[columnIndex] as OLVColumn : null;
            OLVListSubItem cell = columnIndex < item.Cells.Length ? item.Cells[columnIndex] : new OLVListSubItem { Text = "" };
            bool disabled = IsDisabled(item), focused = ContainsFocus;
            // The selection is drawn without the focus too (HideSelection or not): under Mono the focus does not
            // come back to the list once a window opened from it has closed, not even on a click on a row.
            bool selected = item.Selected && !disabled;
            Color back, fore;
            if (selected)
            {
                back = focused ? SelectedBackColorOrDefault : UnfocusedSelectedBackColor.IsEmpty ? UnfocusedSelectionColor : UnfocusedSelectedBackColor;
                fore = focused ? SelectedForeColorOrDefault : UnfocusedSelectedForeColor.IsEmpty ? SystemColors.ControlText : UnfocusedSelectedForeColor;
            }
            else
            {
                back = cell.BackColor != BackColor ? cell.BackColor : UseAlternatingBackColors && item.Index % 2 == 1 ? AlternateRowColor : BackColor;
                if (TintSortColumn && column != null && column == primarySortColumn && primarySortOrder != SortOrder.None)
                    back = Color.FromArgb(Math.Max(0, back.R - 8), Math.Max(0, back.G - 8), Math.Max(0, back.B - 4));
                fore = disabled ? SystemColors.GrayText : cell.ForeColor;
            }
            using (SolidBrush brush = new SolidBrush(back)) g.FillRectangle(brush, bounds);

            Rectangle r = bounds;
            if (columnIndex == 0)
            {
                if (CheckBoxes)
                {
                    DrawCheckBox(g, new Rectangle(r.X + 2, r.Y, 13, r.Height), item.Checked, disabled);
                    r = Shrink(r, CheckBoxWidth);
                }
                r = DrawTreePart(g, r, item);
            }
            Rectangle pad = column != null && column.CellPadding.HasValue ? column.CellPadding.Value : new Rectangle(2, 0, 2, 0);
            r = new Rectangle(r.X + pad.X, r.Y + pad.Y, Math.Max(0, r.Width - pad.X - pad.Width), Math.Max(0, r.Height - pad.Y - pad.Height));
            if (column == null)
                TextRenderer.DrawText(g, cell.Text, Font, r, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            else if (column.CheckBoxes)
            {
                // A boolean aspect drawn as a check box.
                object value = column.GetValue(item.RowObject);
                int x = column.TextAlign == HorizontalAlignment.Center ? r.X + (r.Width - 13) / 2 : column.TextAlign == HorizontalAlignment.Right ? r.Right - 13 : r.X;
                DrawCheckBox(g, new Rectangle(x, r.Y, 13, r.Height), value is bool && (bool)value, disabled);
            }
            else
            {
                BaseRenderer renderer = (column.Renderer ?? defaultRenderer) as BaseRenderer ?? BaseRenderer.Plain;
                renderer.Render(new CellContext
                {
                    Graphics = g, Bounds = r, ListView = this, Column = column, Item = item, Cell = cell,
                    Model = item.RowObject, ForeColor = fore, Font = Font, Selected = selected
                });
            }
        }

        /// <summary>Draws the tree part of the first cell (indent and expand glyph); returns what is left.</summary>
        internal virtual Rectangle DrawTreePart(Graphics g, Rectangle r, OLVListItem item) { return r; }

        internal static Rectangle Shrink(Rectangle r, int left) { return new Rectangle(r.X + left, r.Y, Math.Max(0, r.Width - left), r.Height); }

        /// <summary>A 13x13 check box at the left of the area, centred vertically.</summary>
        private static void DrawCheckBox(Graphics g, Rectangle area, bool isChecked, bool inactive)
        {
            ButtonState state = (isChecked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat | (inactive ? ButtonState.Inactive : 0);
            ControlPaint.DrawCheckBox(g, new Rectangle(area.X, area.Y + (area.Height - 13) / 2, 13, 13), state);
        }

        public event EventHandler<CellRightClickEventArgs> CellRightClick;
        public event EventHandler<HeaderCheckBoxChangingEventArgs> HeaderCheckBoxChanging;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            OLVListItem item;
            int columnIndex;
            HitCell(e.Location, out item, out columnIndex);
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && item != null && columnIndex == 0 && CheckBoxes && IsHandleCreated)
            {
                // Some ListView implementations hit-test their check box elsewhere in a tall row (Mono: at its
                // bottom): a click on the drawn box ticks it when the ListView itself did not.
                Rectangle b = GetCellBounds(item, 0);
                bool avant = item.Checked;
                if (e.X >= b.X + 2 && e.X < b.X + 15 && Math.Abs(e.Y - (b.Y + b.Height / 2)) <= 7)
                    BeginInvoke((MethodInvoker)(() => { if (item.ListView == this && item.Checked == avant) item.Checked = !avant; }));
            }
            if (e.Button == MouseButtons.Left && item != null && columnIndex == 0 && HitTreeGlyph(item, e.X)) return;
            if (e.Button == MouseButtons.Right)
            {
                // The right-clicked row becomes the selection before the handlers and the context menu look at it.
                if (item != null && !item.Selected && !IsDisabled(item))
                {
                    SelectedItems.Clear();
                    item.Selected = item.Focused = true;
                }
                // The event arguments are left empty here: no model, row, column index or menu
                // strip is filled in. ObjectListView gives the clicked cell's model, item and
                // column index, and shows the MenuStrip a handler puts in the arguments.
                if (CellRightClick != null) CellRightClick(this, new CellRightClickEventArgs());
            }
            else if (e.Button == MouseButtons.Left && item != null
                     && (CellEditActivation == CellEditActivateMode.SingleClick || CellEditActivation == CellEditActivateMode.SingleClickAlways)
                     && !(columnIndex == 0 && CheckBoxes && e.X < GetCellBounds(item, 0).X + CheckBoxWidth))
                StartCellEditLater(item, columnIndex);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OLVListItem item;
            int columnIndex;
            HitCell(e.Location, out item, out columnIndex);
            if (CellEditActivation == CellEditActivateMode.DoubleClick && e.Button == MouseButtons.Left && item != null) StartCellEditLater(item, columnIndex);
        }

        /// <summary>Returns true (and acts) when x is on the expand glyph of that row.</summary>
        internal virtual bool HitTreeGlyph(OLVListItem item, int x) { return false; }

        private void ToggleHeaderCheckBox(OLVColumn column)
        {
            if (column.HeaderCheckBoxDisabled) return;
            CheckState next = column.HeaderCheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            HeaderCheckBoxChangingEventArgs args = new HeaderCheckBoxChangingEventArgs { Column = column, NewCheckState = next };
            if (HeaderCheckBoxChanging != null) HeaderCheckBoxChanging(this, args);
            if (!args.Cancel) column.HeaderCheckState = next;
        }

        /// <summary>The row and column under a point of the list (column -1 when no row).</summary>
        internal void HitCell(Point p, out OLVListItem item, out int columnIndex)
        {
            ListViewItem hit = null;
            try { hit = HitTest(p).Item; }
            catch (Exception) { }
            // Without FullRowSelect some hit tests only find the first cell: look for the row under the point.
            item = (hit ?? Items.Cast<ListViewItem>().FirstOrDefault(i => p.Y >= i.Bounds.Top && p.Y < i.Bounds.Bottom)) as OLVListItem;
            columnIndex = item == null ? -1 : 0;
            for (int i = 1; item != null && i < Columns.Count && i < item.SubItems.Count; i++)
            {
                Rectangle b = GetCellBounds(item, i);
                if (p.X >= b.Left && p.X < b.Right) { columnIndex = i; break; }
            }
        }

        internal Rectangle GetCellBounds(OLVListItem item, int columnIndex)
        {
            Rectangle b = columnIndex < item.SubItems.Count ? item.SubItems[columnIndex].Bounds : item.Bounds;
            if (columnIndex < Columns.Count) b.Width = Math.Min(b.Width > 0 ? b.Width : int.MaxValue, Columns[columnIndex].Width);
            return b;
        }

        /// <summary>
        /// No key starts an edit in this stub, so F2Only never edits. SingleClickAlways acts
        /// exactly as SingleClick: any left click on a cell starts an edit, whether or not its row
        /// is selected. In ObjectListView, F2 starts an edit in every mode but None, and
        /// SingleClick edits only a row that is already selected.
        /// </summary>
        public virtual CellEditActivateMode CellEditActivation { get; set; }
        public virtual bool CellEditUseWholeCell { get; set; }

        private void StartCellEditLater(OLVListItem item, int columnIndex)
        {
            if (IsHandleCreated) BeginInvoke((MethodInvoker)(() => StartCellEdit(item, columnIndex)));
            else StartCellEdit(item, columnIndex);
        }

        /// <summary>Puts an editor over the cell when its column can write the value back through AspectName.</summary>
        internal void StartCellEdit(OLVListItem item, int columnIndex)
        {
            if (IsDisposed || item == null || item.ListView != this || columnIndex < 0 || columnIndex >= Columns.Count || IsDisabled(item)) return;
            OLVColumn column = Columns[columnIndex] as OLVColumn;
            Type type = column == null ? null : column.GetEditableType(item.RowObject);
            if (type == null) return;
            FinishCellEdit(true);
            object value = column.GetValue(item.RowObject);
            Control editor = EditorRegistry.GetEditor(item.RowObject, column, value, type) ?? DefaultEditor(type);
            SetEditorValue(editor, value);
            Rectangle bounds = GetCellBounds(item, columnIndex);
            if (columnIndex == 0 && CheckBoxes) bounds = Shrink(bounds, CheckBoxWidth);
            // The editor goes on the form, above the list: some ListView implementations paint their
            // rows over their own child controls, and a layout panel parent would move it.
            Control host = FindForm() ?? (Control)this;
            editor.Bounds = host == this ? bounds : host.RectangleToClient(RectangleToScreen(bounds));
            cellEditor = editor;
            editItem = item;
            editColumn = column;
            editType = type;
            editor.KeyDown += EditorKeyDown;
            // Return and Escape go to the editor (and its inner text box), not to the form's accept or cancel button.
            foreach (Control part in new[] { editor }.Concat(editor.Controls.Cast<Control>())) part.PreviewKeyDown += EditorPreviewKeyDown;
            editor.Leave += EditorLeave;
            host.Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape) return;
            e.Handled = e.SuppressKeyPress = true;
            FinishCellEdit(e.KeyCode == Keys.Enter);
        }

        private static void EditorPreviewKeyDown(object sender, PreviewKeyDownEventArgs e) { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) e.IsInputKey = true; }

        private void EditorLeave(object sender, EventArgs e)
        {
            // Removing the editor inside its own Leave event confuses focus handling: do it just after.
            if (IsHandleCreated) BeginInvoke((MethodInvoker)(() => { if (cellEditor == sender) FinishCellEdit(true); }));
            else FinishCellEdit(true);
        }

        /// <summary>Ends the edit in progress, writing the value to the model when asked and when it converts.</summary>
        internal void FinishCellEdit(bool commit)
        {
            Control editor = cellEditor;
            if (editor == null) return;
            cellEditor = null;
            editor.KeyDown -= EditorKeyDown;
            editor.Leave -= EditorLeave;
            OLVListItem item = editItem;
            if (commit)
            {
                try { editColumn.PutValue(item.RowObject, ConvertValue(GetEditorValue(editor), editType)); }
                catch (Exception) { } // a value that does not convert leaves the model unchanged
            }
            bool hadFocus = editor.ContainsFocus;
            if (editor.Parent != null) editor.Parent.Controls.Remove(editor);
            editor.Dispose();
            editItem = null;
            editColumn = null;
            if (item.ListView == this)
            {
                FillItem(item);
                Invalidate();
            }
            if (hadFocus) Focus();
        }

        private static Control DefaultEditor(Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(bool)) return new CheckBox { CheckAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.Window };
            if (t == typeof(DateTime)) return new DateTimePicker { Format = DateTimePickerFormat.Short };
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            if (t.IsEnum) { combo.Items.AddRange(Enum.GetValues(t).Cast<object>().ToArray()); return combo; }
            if (t == typeof(int) || t == typeof(short) || t == typeof(long) || t == typeof(byte))
                return new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue, DecimalPlaces = 0 };
            if (t == typeof(decimal) || t == typeof(double) || t == typeof(float))
                return new NumericUpDown { Minimum = -999999999m, Maximum = 999999999m, DecimalPlaces = 2 };
            return new TextBox();
        }

        private static void SetEditorValue(Control editor, object value)
        {
            NumericUpDown numeric = editor as NumericUpDown;
            if (numeric != null) numeric.Value = Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, value == null ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture)));
            else if (editor is CheckBox) ((CheckBox)editor).Checked = value is bool && (bool)value;
            else if (editor is DateTimePicker) ((DateTimePicker)editor).Value = value is DateTime && (DateTime)value > DateTimePicker.MinimumDateTime ? (DateTime)value : DateTime.Today;
            else if (editor is ComboBox && ((ComboBox)editor).DropDownStyle == ComboBoxStyle.DropDownList) ((ComboBox)editor).SelectedItem = value;
            else editor.Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static object GetEditorValue(Control editor)
        {
            NumericUpDown numeric = editor as NumericUpDown;
            if (numeric != null)
            {
                // Project editors hide Value with 'new': read the NumericUpDown one. Text typed but not
                // yet validated is taken into account.
                decimal typed;
                if (decimal.TryParse(numeric.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out typed))
                    return Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, typed));
                return numeric.Value;
            }
            if (editor is CheckBox) return ((CheckBox)editor).Checked;
            if (editor is DateTimePicker) return ((DateTimePicker)editor).Value;
            if (editor is ComboBox && ((ComboBox)editor).DropDownStyle == ComboBoxStyle.DropDownList) return ((ComboBox)editor).SelectedItem;
            return editor.Text;
        }

        private static object ConvertValue(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is string && ((string)value).Length == 0 && t != typeof(string))
            {
                if (!type.IsValueType || t != type) return null;
                throw new InvalidCastException();
            }
            if (t.IsInstanceOfType(value)) return value;
            if (value is string) return TypeDescriptor.GetConverter(t).ConvertFromString(null, CultureInfo.CurrentCulture, (string)value);
            return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        /// <summary>MinimumWidth and MaximumWidth bound what the user and the code can set (equal values lock the width).</summary>
        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            OLVColumn column = e.ColumnIndex >= 0 && e.ColumnIndex < Columns.Count ? Columns[e.ColumnIndex] as OLVColumn : null;
            if (column != null && column.ClampWidth(e.NewWidth) != e.NewWidth)
            {
                e.NewWidth = column.ClampWidth(e.NewWidth);
                e.Cancel = true;
            }
            base.OnColumnWidthChanging(e);
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            OLVColumn column = e.ColumnIndex >= 0 && e.ColumnIndex < Columns.Count ? Columns[e.ColumnIndex] as OLVColumn : null;
            if (column != null && column.ClampWidth(column.Width) != column.Width) column.Width = column.ClampWidth(column.Width);
            base.OnColumnWidthChanged(e);
        }

    }
}

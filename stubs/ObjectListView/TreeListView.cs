// Stand-in replacement for the ObjectListView library (BrightIdeasSoftware), written for this project
// because no package registry here serves it. Only the members the project calls exist.
// This file: the tree list. Rows are the roots and, under each expanded node, its children, indented
// in the first column with a +/- glyph that expands or collapses the node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class VirtualObjectListView : ObjectListView { }

    public class TreeListView : VirtualObjectListView
    {
        public delegate bool CanExpandGetterDelegate(object model);
        public delegate IEnumerable ChildrenGetterDelegate(object model);

        private const int IndentWidth = 16;
        private const int MaxDepth = 64;

        private readonly ModelSet expanded = new ModelSet();
        /// <summary>Children already asked for, per node instance, until RebuildAll or Roots.</summary>
        private readonly Dictionary<object, ArrayList> childrenCache = new Dictionary<object, ArrayList>(new ReferenceComparer());

        // Mono selects a row only under the width of its text from the cell's left, while the text of a child is drawn
        // indented: a click anywhere on the row selects it, as a click in the first column does on Windows.
        public TreeListView() { FullRowSelect = true; }

        /// <summary>Does this node have children (asked when its row is built).</summary>
        public virtual CanExpandGetterDelegate CanExpandGetter { get; set; }

        /// <summary>Children of a node, asked when it is first expanded.</summary>
        public virtual ChildrenGetterDelegate ChildrenGetter { get; set; }

        /// <summary>Top-level nodes; setting them again reloads the tree and keeps the expanded nodes expanded.</summary>
        public virtual IEnumerable Roots { get { return Objects; } set { childrenCache.Clear(); SetObjects(value); } }

        /// <summary>Ticking a node ticks all its descendants (unticking unticks them).</summary>
        public virtual bool HierarchicalCheckboxes { get; set; }

        public virtual void Expand(object model)
        {
            if (model == null || expanded.Contains(model) || !CanExpand(model)) return;
            expanded.Add(model);
            OLVListItem item = FindRow(model);
            if (item != null) InsertChildren(item);
        }

        public virtual bool IsExpanded(object model) { return expanded.Contains(model); }

        /// <summary>Asks again for all children; with preserveState the expanded nodes stay expanded.</summary>
        public virtual void RebuildAll(bool preserveState)
        {
            childrenCache.Clear();
            if (!preserveState) expanded.Clear();
            BuildList();
        }

        internal override bool IsTree { get { return true; } }

        internal override List<OLVListItem> BuildItems()
        {
            List<OLVListItem> rows = new List<OLVListItem>();
            foreach (object root in SortModels(objects.Cast<object>())) AddBranch(root, 0, rows);
            return rows;
        }

        /// <summary>Adds the row of a node and of its visible descendants; a node stays when it or a shown descendant passes the filter.</summary>
        private bool AddBranch(object model, int depth, List<OLVListItem> rows)
        {
            int start = rows.Count;
            OLVListItem item = MakeItem(model, depth);
            item.Expandable = CanExpand(model);
            rows.Add(item);
            bool childShown = false;
            if (item.Expandable && depth < MaxDepth && expanded.Contains(model))
                foreach (object child in SortModels(GetChildren(model).Cast<object>()))
                    childShown |= AddBranch(child, depth + 1, rows);
            if (childShown || PassesFilter(model)) return true;
            rows.RemoveRange(start, rows.Count - start);
            return false;
        }

        private bool CanExpand(object model) { return model != null && CanExpandGetter != null && ChildrenGetter != null && CanExpandGetter(model); }

        private ArrayList GetChildren(object model)
        {
            ArrayList children;
            if (childrenCache.TryGetValue(model, out children)) return children;
            IEnumerable found = ChildrenGetter == null ? null : ChildrenGetter(model);
            return childrenCache[model] = new ArrayList(found == null ? new object[0] : found.Cast<object>().Where(c => c != null).ToArray());
        }

        private IEnumerable<object> Descendants(object model, int depth)
        {
            if (depth >= MaxDepth || !CanExpand(model)) yield break;
            foreach (object child in GetChildren(model))
            {
                yield return child;
                foreach (object descendant in Descendants(child, depth + 1)) yield return descendant;
            }
        }

        private OLVListItem FindRow(object model) { return Items.OfType<OLVListItem>().FirstOrDefault(i => SameModel(i.RowObject, model)); }

        private void InsertChildren(OLVListItem item)
        {
            FinishCellEdit(false);
            List<OLVListItem> rows = new List<OLVListItem>();
            foreach (object child in SortModels(GetChildren(item.RowObject).Cast<object>()))
                AddBranch(child, item.Depth + 1, rows);
            Rebuilding(() =>
            {
                int at = item.Index + 1;
                foreach (OLVListItem row in rows) Items.Insert(at++, row);
            });
            Invalidate();
        }

        private void Collapse(OLVListItem item)
        {
            FinishCellEdit(false);
            SyncCheckedFromItems();
            expanded.Remove(item.RowObject);
            Rebuilding(() =>
            {
                int at = item.Index + 1;
                while (at < Items.Count && ((OLVListItem)Items[at]).Depth > item.Depth) Items.RemoveAt(at);
            });
            Invalidate();
        }

        private void Toggle(OLVListItem item)
        {
            if (!item.Expandable) return;
            if (expanded.Contains(item.RowObject)) { Collapse(item); return; }
            expanded.Add(item.RowObject);
            InsertChildren(item);
        }

        internal override void OnModelCheckChanged(OLVListItem item)
        {
            if (!HierarchicalCheckboxes) return;
            foreach (object descendant in Descendants(item.RowObject, 0))
                if (!item.Checked) checkedModels.Remove(descendant);
                else if (!IsDisabledModel(descendant)) checkedModels.Add(descendant);
            building++;
            try
            {
                for (int i = item.Index + 1; i < Items.Count && ((OLVListItem)Items[i]).Depth > item.Depth; i++)
                    Items[i].Checked = checkedModels.Contains(((OLVListItem)Items[i]).RowObject);
            }
            finally { building--; }
        }

        internal override Rectangle DrawTreePart(Graphics g, Rectangle r, OLVListItem item)
        {
            int x = r.X + item.Depth * IndentWidth;
            if (item.Expandable)
            {
                Rectangle box = new Rectangle(x + 3, r.Y + (r.Height - 9) / 2, 8, 8);
                g.FillRectangle(SystemBrushes.Window, box);
                g.DrawRectangle(SystemPens.ControlDark, box);
                g.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
                if (!expanded.Contains(item.RowObject)) g.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
            }
            return Shrink(r, item.Depth * IndentWidth + IndentWidth);
        }

        internal override bool HitTreeGlyph(OLVListItem item, int x)
        {
            if (!item.Expandable) return false;
            int start = GetCellBounds(item, 0).X + (CheckBoxes ? CheckBoxWidth : 0) + item.Depth * IndentWidth;
            if (x < start || x >= start + IndentWidth) return false;
            Toggle(item);
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Right expands the focused node, Left collapses it.
            OLVListItem item = FocusedItem as OLVListItem;
            bool isExpanded = item != null && expanded.Contains(item.RowObject);
            if (item != null && item.Expandable && (e.KeyCode == Keys.Right && !isExpanded || e.KeyCode == Keys.Left && isExpanded))
            {
                Toggle(item);
                e.Handled = true;
            }
            else base.OnKeyDown(e);
        }

        /// <summary>Nodes are cached by instance: an equal but new instance asks for its children again.</summary>
        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            bool IEqualityComparer<object>.Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
        }
    }
}

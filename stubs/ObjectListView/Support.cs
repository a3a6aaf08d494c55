// Stand-in replacement for the ObjectListView library (BrightIdeasSoftware), written for this project
// because no package registry here serves it. Only the members the project calls exist.
// This file: delegates, interfaces, items, event arguments, filters, styles, editor registry and the
// reflection helper that reads and writes aspect paths.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public interface IModelFilter { bool Filter(object modelObject); }
    public interface IRenderer { }
    public interface IDecoration { }

    public delegate object AspectGetterDelegate(object rowObject);
    public delegate string AspectToStringConverterDelegate(object value);
    public delegate object ImageGetterDelegate(object rowObject);
    public delegate Control EditorCreatorDelegate(object model, OLVColumn column, object value);

    /// <summary>One row of the list; RowObject is the model object it shows.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem() { }
        internal OLVListItem(object model) { RowObject = model; }
        public object RowObject { get; set; }
        /// <summary>Tree depth (0 for a plain list or a root).</summary>
        internal int Depth;
        /// <summary>Tree rows: whether the model can be expanded (asked once when the row is built).</summary>
        internal bool Expandable;
        /// <summary>The cells as built for each column (after FormatCell), the ones that are drawn.</summary>
        internal OLVListSubItem[] Cells = new OLVListSubItem[0];
    }

    public class OLVListSubItem : ListViewItem.ListViewSubItem { }

    public class HeaderStateStyle { public Color BackColor { get; set; } }

    /// <summary>Header colours of a column. The three states exist from the start (nested initialisers).</summary>
    public class HeaderFormatStyle : Component
    {
        public HeaderStateStyle Normal { get; set; } = new HeaderStateStyle();
        public HeaderStateStyle Hot { get; set; } = new HeaderStateStyle();
        public HeaderStateStyle Pressed { get; set; } = new HeaderStateStyle();
    }

    public class FormatRowEventArgs : EventArgs { }

    public class FormatCellEventArgs : FormatRowEventArgs
    {
        /// <summary>Index of the column in Columns.</summary>
        public int ColumnIndex { get; set; }
        /// <summary>The cell being built; changing its Text or colours changes what is drawn.</summary>
        public OLVListSubItem SubItem { get; set; }
    }

    public class CellEventArgs : EventArgs { }
    public class CellRightClickEventArgs : CellEventArgs { }

    public class HeaderCheckBoxChangingEventArgs : CancelEventArgs
    {
        public OLVColumn Column { get; set; }
        public CheckState NewCheckState { get; set; }
    }

    public class AbstractModelFilter : IModelFilter { public virtual bool Filter(object modelObject) { return true; } }

    /// <summary>Keeps the rows where the displayed text of a visible column contains one of the texts (case ignored).</summary>
    public class TextMatchFilter : AbstractModelFilter
    {
        private readonly ObjectListView listView;
        internal readonly string[] Texts;

        private TextMatchFilter(ObjectListView olv, string[] texts)
        {
            listView = olv;
            Texts = (texts ?? new string[0]).Where(t => !string.IsNullOrEmpty(t)).ToArray();
        }

        public static TextMatchFilter Contains(ObjectListView olv, params string[] texts) { return new TextMatchFilter(olv, texts); }

        public override bool Filter(object modelObject)
        {
            return Texts.Length == 0 || listView.Columns.OfType<OLVColumn>()
                .Any(column => { string text = column.GetStringValue(modelObject); return Texts.Any(t => IndexOf(text, t) >= 0); });
        }

        internal static int IndexOf(string text, string part, int start = 0)
        {
            return string.IsNullOrEmpty(text) ? -1 : CultureInfo.CurrentCulture.CompareInfo.IndexOf(text, part, start, CompareOptions.IgnoreCase);
        }
    }

    /// <summary>Kept for the callers; the cell editor itself shows which cell is edited.</summary>
    public class EditingCellBorderDecoration : IDecoration { public EditingCellBorderDecoration(bool useLightbox) { } }

    /// <summary>Labels of the header filter menu, process-wide.</summary>
    public class FilterMenuBuilder
    {
        public static string APPLY_LABEL = "Apply";
        public static string CLEAR_ALL_FILTERS_LABEL = "Clear All Filters";
        public static string FILTERING_LABEL = "Filtering";
        public static string SELECT_ALL_LABEL = "Select All";
    }

    /// <summary>Cell editors per value type, used when a cell of that type is edited.</summary>
    public class EditorRegistry
    {
        private readonly Dictionary<Type, EditorCreatorDelegate> creators = new Dictionary<Type, EditorCreatorDelegate>();

        public void Register(Type type, EditorCreatorDelegate creator) { creators[type] = creator; }

        internal Control GetEditor(object model, OLVColumn column, object value, Type declaredType)
        {
            EditorCreatorDelegate creator;
            Type type = value != null ? value.GetType() : Nullable.GetUnderlyingType(declaredType) ?? declaredType;
            return creators.TryGetValue(type, out creator) ? creator(model, column, value) : null;
        }
    }

    /// <summary>
    /// Reads and writes aspect paths on model objects: names joined by '.', each a property, a field or a
    /// parameterless method ("ToString", "Unite.ToString", "AlimentRegime.Aliment.Code").
    /// </summary>
    internal static class Munger
    {
        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.Instance;
        private static readonly Dictionary<string, MemberInfo> cache = new Dictionary<string, MemberInfo>();

        public static object GetValue(object target, string path)
        {
            string error;
            object value = Walk(target, path, false, out error);
            return error ?? value;
        }

        /// <summary>The declared type of the last member of the path, or null when it cannot be written.</summary>
        public static Type GetWritableType(object target, string path)
        {
            object owner;
            MemberInfo member = FindLast(target, path, out owner);
            PropertyInfo property = member as PropertyInfo;
            FieldInfo field = member as FieldInfo;
            if (property != null) return property.GetSetMethod() != null ? property.PropertyType : null;
            return field != null && !field.IsInitOnly ? field.FieldType : null;
        }

        public static void PutValue(object target, string path, object value)
        {
            object owner;
            MemberInfo member = FindLast(target, path, out owner);
            if (member is PropertyInfo) ((PropertyInfo)member).SetValue(owner, value, null);
            else if (member is FieldInfo) ((FieldInfo)member).SetValue(owner, value);
        }

        /// <summary>Follows the path (all of it, or all but the last name); error is set when a name is unknown.</summary>
        private static object Walk(object target, string path, bool stopBeforeLast, out string error)
        {
            error = null;
            if (target == null || string.IsNullOrEmpty(path)) return null;
            string[] names = path.Split('.');
            for (int i = 0; i < (stopBeforeLast ? names.Length - 1 : names.Length) && target != null; i++)
            {
                MemberInfo member = Find(target.GetType(), names[i]);
                if (member == null)
                {
                    error = string.Format("'{0}' is not a parameter-less method, property or field of type '{1}'", names[i], target.GetType());
                    return null;
                }
                try
                {
                    target = member is PropertyInfo ? ((PropertyInfo)member).GetValue(target, null)
                        : member is FieldInfo ? ((FieldInfo)member).GetValue(target) : ((MethodInfo)member).Invoke(target, null);
                }
                catch (TargetInvocationException) { return null; } // a getter that throws (a failed lazy load...) shows an empty cell
            }
            return target;
        }

        private static MemberInfo FindLast(object target, string path, out object owner)
        {
            string error;
            owner = Walk(target, path, true, out error);
            return owner == null || error != null ? null : Find(owner.GetType(), path.Substring(path.LastIndexOf('.') + 1));
        }

        private static MemberInfo Find(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + "|" + name;
            lock (cache)
            {
                MemberInfo member;
                if (cache.TryGetValue(key, out member)) return member;
                // A property hidden with 'new' appears more than once: take the most derived one.
                member = MostDerived(type, type.GetProperties(Flags).Where(p => p.Name == name && p.GetIndexParameters().Length == 0))
                    ?? MostDerived(type, type.GetFields(Flags).Where(f => f.Name == name))
                    ?? MostDerived(type, type.GetMethods(Flags).Where(m => m.Name == name && m.GetParameters().Length == 0 && m.ReturnType != typeof(void) && !m.IsGenericMethodDefinition));
                return cache[key] = member;
            }
        }

        private static MemberInfo MostDerived(Type type, IEnumerable<MemberInfo> candidates)
        {
            Func<MemberInfo, int> depth = m => { int d = 0; for (Type t = type; t != null && t != m.DeclaringType; t = t.BaseType) d++; return d; };
            return candidates.OrderBy(depth).FirstOrDefault();
        }
    }

    /// <summary>
    /// A set of model objects compared with Equals only (entities may change their hash code once
    /// saved), in the order they were added.
    /// </summary>
    internal class ModelSet
    {
        private readonly List<object> items = new List<object>();

        public int Count { get { return items.Count; } }
        public bool Contains(object model) { return IndexOf(model) >= 0; }
        public void Add(object model) { if (model != null && IndexOf(model) < 0) items.Add(model); }
        public void Remove(object model) { int i = IndexOf(model); if (i >= 0) items.RemoveAt(i); }
        public void Clear() { items.Clear(); }
        public List<object> ToList() { return new List<object>(items); }
        private int IndexOf(object model) { return model == null ? -1 : items.FindIndex(m => ReferenceEquals(m, model) || m.Equals(model)); }
    }
}

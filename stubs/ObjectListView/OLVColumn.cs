// Stand-in replacement for the ObjectListView library (BrightIdeasSoftware), written for this project
// because no package registry here serves it. Only the members the project calls exist.
// This file: the column, which knows how to read a model object's value, text and image.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A column whose cells show an aspect of the row's model object: AspectGetter if set, otherwise the
    /// AspectName path; the text comes from AspectToStringConverter, then AspectToStringFormat, then ToString.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        private bool headerCheckBox;
        private bool headerCheckBoxDisabled;
        private CheckState headerCheckState;
        private HeaderFormatStyle headerFormatStyle;

        public OLVColumn() { }

        public OLVColumn(string title, string aspect) : this()
        {
            Text = title;
            AspectName = aspect;
        }

        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }
        public string AspectToStringFormat { get; set; }
        /// <summary>Path of a member giving the image: an index or key in the list's SmallImageList, or an Image.</summary>
        public string ImageAspectName { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public IRenderer Renderer { get; set; }
        public Rectangle? CellPadding { get; set; }
        /// <summary>The aspect is a boolean drawn as a check box in the cell.</summary>
        public bool CheckBoxes { get; set; }
        public bool IsEditable { get; set; } = true;
        /// <summary>Hidden columns stay in AllColumns and leave Columns at the next RebuildColumns.</summary>
        public bool IsVisible { get; set; } = true;
        public int MinimumWidth { get; set; } = -1;
        public int MaximumWidth { get; set; } = -1;

        /// <summary>Header check box (clicking the header toggles it and raises HeaderCheckBoxChanging).</summary>
        public bool HeaderCheckBox { get { return headerCheckBox; } set { headerCheckBox = value; RedrawHeader(); } }

        public bool HeaderCheckBoxDisabled { get { return headerCheckBoxDisabled; } set { headerCheckBoxDisabled = value; RedrawHeader(); } }

        public CheckState HeaderCheckState { get { return headerCheckState; } set { headerCheckState = value; RedrawHeader(); } }

        /// <summary>Header colours (the Normal state is drawn).</summary>
        public HeaderFormatStyle HeaderFormatStyle { get { return headerFormatStyle; } set { headerFormatStyle = value; RedrawHeader(); } }

        internal object GetValue(object model) { return AspectGetter != null ? AspectGetter(model) : Munger.GetValue(model, AspectName); }

        internal string ValueToString(object value)
        {
            if (AspectToStringConverter != null) return AspectToStringConverter(value) ?? "";
            if (value == null) return "";
            if (!string.IsNullOrEmpty(AspectToStringFormat))
            {
                try { return string.Format(AspectToStringFormat, value); }
                catch (FormatException) { }
            }
            return value.ToString();
        }

        internal string GetStringValue(object model) { return ValueToString(GetValue(model)); }

        internal object GetImageSelector(object model)
        {
            return ImageGetter != null ? ImageGetter(model) : string.IsNullOrEmpty(ImageAspectName) ? null : Munger.GetValue(model, ImageAspectName);
        }

        /// <summary>The type a cell edit writes, or null when this column cannot be edited for that model.</summary>
        internal Type GetEditableType(object model)
        {
            if (!IsEditable || CheckBoxes || AspectGetter != null || string.IsNullOrEmpty(AspectName)) return null;
            return Munger.GetWritableType(model, AspectName);
        }

        internal void PutValue(object model, object value) { Munger.PutValue(model, AspectName, value); }

        internal int ClampWidth(int width)
        {
            if (MinimumWidth > 0 && width < MinimumWidth) width = MinimumWidth;
            if (MaximumWidth > 0 && width > MaximumWidth) width = MaximumWidth;
            return width;
        }

        private void RedrawHeader() { if (ListView != null && ListView.IsHandleCreated) ListView.Invalidate(true); }
    }
}

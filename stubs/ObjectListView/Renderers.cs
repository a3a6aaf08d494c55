// Stand-in replacement for the ObjectListView library (BrightIdeasSoftware), written for this project
// because no package registry here serves it. Only the members the project calls exist.
// This file: the cell renderers (plain, highlighted text, described task, mapped image).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>What a renderer needs to draw one cell.</summary>
    internal class CellContext
    {
        public Graphics Graphics;
        public Rectangle Bounds;
        public ObjectListView ListView;
        public OLVColumn Column;
        public OLVListItem Item;
        public OLVListSubItem Cell;
        public object Model;
        public Color ForeColor;
        public Font Font;
        public bool Selected;
    }

    /// <summary>Draws the cell image (if any) then the cell text.</summary>
    public class BaseRenderer : IRenderer
    {
        internal static readonly BaseRenderer Plain = new BaseRenderer();

        /// <summary>
        /// Draws no cell background or check box, unlike ObjectListView's BaseRenderer, which
        /// paints those before the image and text.
        /// </summary>
        internal virtual void Render(CellContext c)
        {
            Rectangle r = c.Bounds;
            Image image = c.ListView.ResolveImage(c.Column.GetImageSelector(c.Model), null);
            if (image != null)
            {
                DrawImage(c.Graphics, image, r);
                r = new Rectangle(r.X + image.Width + 3, r.Y, Math.Max(0, r.Width - image.Width - 3), r.Height);
            }
            DrawText(c, r, c.Cell.Text);
        }

        internal virtual void DrawText(CellContext c, Rectangle r, string text) { TextRenderer.DrawText(c.Graphics, text, c.Font, r, c.ForeColor, TextFlags(c.Column)); }

        internal static void DrawImage(Graphics g, Image image, Rectangle r)
        {
            g.DrawImage(image, new Rectangle(r.X, r.Y + Math.Max(0, (r.Height - image.Height) / 2), image.Width, image.Height));
        }

        internal static TextFormatFlags TextFlags(OLVColumn column)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis
                                    | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
            if (column.TextAlign == HorizontalAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (column.TextAlign == HorizontalAlignment.Right) flags |= TextFormatFlags.Right;
            return flags;
        }
    }

    /// <summary>Draws the text with the parts matching the filter's texts on a highlight.</summary>
    public class HighlightTextRenderer : BaseRenderer
    {
        private static readonly Color HighlightColor = Color.FromArgb(255, 235, 120);

        public HighlightTextRenderer(TextMatchFilter filter) { Filter = filter; }

        public TextMatchFilter Filter { get; set; }

        internal override void DrawText(CellContext c, Rectangle r, string text)
        {
            if (Filter != null && !string.IsNullOrEmpty(text) && Filter.Texts.Length > 0)
            {
                TextFormatFlags measureFlags = TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding | TextFormatFlags.SingleLine;
                int fullWidth = TextRenderer.MeasureText(c.Graphics, text, c.Font, r.Size, measureFlags).Width;
                int x0 = r.X;
                if (c.Column.TextAlign == HorizontalAlignment.Center) x0 = r.X + (r.Width - fullWidth) / 2;
                else if (c.Column.TextAlign == HorizontalAlignment.Right) x0 = r.Right - fullWidth;
                int height = c.Font.Height + 2;
                int y = r.Y + (r.Height - height) / 2;
                using (SolidBrush brush = new SolidBrush(HighlightColor))
                {
                    foreach (string part in Filter.Texts)
                    {
                        for (int i = TextMatchFilter.IndexOf(text, part); i >= 0; i = TextMatchFilter.IndexOf(text, part, i + part.Length))
                        {
                            int start = i == 0 ? 0 : TextRenderer.MeasureText(c.Graphics, text.Substring(0, i), c.Font, r.Size, measureFlags).Width;
                            int width = TextRenderer.MeasureText(c.Graphics, text.Substring(i, part.Length), c.Font, r.Size, measureFlags).Width;
                            Rectangle h = Rectangle.Intersect(new Rectangle(x0 + start, y, width, height), r);
                            if (h.Width > 0) c.Graphics.FillRectangle(brush, h);
                            if (i + part.Length >= text.Length) break;
                        }
                    }
                }
                // Highlighted text stays readable on a selected row.
                if (c.Selected) c = new CellContext { Graphics = c.Graphics, Column = c.Column, Font = c.Font, ForeColor = SystemColors.ControlText };
            }
            base.DrawText(c, r, text);
        }
    }

    /// <summary>Image, then a bold title (the cell text) over a description read from DescriptionAspectName.</summary>
    public class DescribedTaskRenderer : BaseRenderer
    {
        public string DescriptionAspectName { get; set; }
        public Font TitleFont { get; set; }
        public Font DescriptionFont { get; set; }
        public ImageList ImageList { get; set; }
        public int ImageTextSpace { get; set; }
        public bool UseGdiTextRendering { get; set; }

        internal override void Render(CellContext c)
        {
            Rectangle r = c.Bounds;
            Image image = c.ListView.ResolveImage(c.Column.GetImageSelector(c.Model), ImageList);
            if (image != null)
            {
                DrawImage(c.Graphics, image, r);
                int shift = image.Width + Math.Max(ImageTextSpace, 2);
                r = new Rectangle(r.X + shift, r.Y, Math.Max(0, r.Width - shift), r.Height);
            }
            Font titleFont = TitleFont ?? c.Font;
            Font descriptionFont = DescriptionFont ?? c.Font;
            object description = string.IsNullOrEmpty(DescriptionAspectName) ? null : Munger.GetValue(c.Model, DescriptionAspectName);
            string descriptionText = description == null ? "" : description.ToString();
            int titleHeight = titleFont.Height;
            int total = titleHeight + (descriptionText.Length > 0 ? descriptionFont.Height : 0);
            int y = r.Y + Math.Max(0, (r.Height - total) / 2);
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis
                                    | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
            TextRenderer.DrawText(c.Graphics, c.Cell.Text, titleFont, new Rectangle(r.X, y, r.Width, titleHeight), c.ForeColor, flags);
            if (descriptionText.Length > 0)
            {
                Color color = c.Selected ? c.ForeColor : SystemColors.GrayText;
                TextRenderer.DrawText(c.Graphics, descriptionText, descriptionFont,
                    new Rectangle(r.X, y + titleHeight, r.Width, Math.Max(0, r.Bottom - y - titleHeight)), color, flags);
            }
        }
    }

    /// <summary>Draws the image mapped to the cell value: an Image, or an index or key in the list's SmallImageList.</summary>
    public class MappedImageRenderer : BaseRenderer
    {
        private readonly object[] keysAndImages;

        public MappedImageRenderer(object key1, object image1, object key2, object image2)
            : this(new[] { key1, image1, key2, image2 }) { }

        public MappedImageRenderer(object[] keysAndImages)
        {
            if (keysAndImages == null || keysAndImages.Length % 2 != 0)
                throw new ArgumentException("MappedImageRenderer needs key/image pairs");
            this.keysAndImages = keysAndImages;
        }

        /// <summary>
        /// A value that is a collection is compared as a whole against the keys here, while
        /// ObjectListView's MappedImageRenderer draws one mapped image for each element of such a
        /// value.
        /// </summary>
        internal override void Render(CellContext c)
        {
            object value = c.Column.GetValue(c.Model);
            for (int i = 0; i < keysAndImages.Length; i += 2)
            {
                if (!Equals(keysAndImages[i], value)) continue;
                Image image = c.ListView.ResolveImage(keysAndImages[i + 1], null);
                if (image == null) return;
                Rectangle r = c.Bounds;
                if (c.Column.TextAlign == HorizontalAlignment.Center) r.X += Math.Max(0, (r.Width - image.Width) / 2);
                else if (c.Column.TextAlign == HorizontalAlignment.Right) r.X = Math.Max(r.X, r.Right - image.Width);
                DrawImage(c.Graphics, image, r);
                return;
            }
        }
    }
}

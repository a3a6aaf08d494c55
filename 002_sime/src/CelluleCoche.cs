using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace sime
{
    /// <summary>
    /// Check box cell of a grid whose values are not bools (its column's TrueValue and FalseValue,
    /// e.g. "O"/"N" or 1/0). Mono's check box cell draws and turns a tick only from the bool true
    /// and gives back a bool. This cell draws its TrueValue ticked, turns the tick from it and
    /// gives back TrueValue or FalseValue.
    /// </summary>
    public class CelluleCoche : DataGridViewCheckBoxCell
    {
        public override void PrepareEditingCellForEdit(bool selectAll)
        {
            // Mono turns the tick from the edited value only once it has changed, else from Value
            EditingCellFormattedValue = Equals(Value, TrueValue);
            EditingCellValueChanged = true;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return Equals(formattedValue, true) ? TrueValue : FalseValue;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if ((paintParts & DataGridViewPaintParts.ContentForeground) == 0) return;
            bool coche = IsInEditMode ? Equals(EditingCellFormattedValue, true) : Equals(value, TrueValue);
            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2),
                coche ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace sime
{
    /// <summary>
    /// Combo cell of a grid. Mono's combo cell gives back the label its list shows, which the grid
    /// cannot write into a property of the item's type (the cell then kept the focus) nor turn into
    /// the item's value member; it shows the value itself and opens its list on no item. This cell
    /// gives back the chosen item's value member (the cell's or its column's ValueMember; "Self" or
    /// none: the item itself), shows the label of the item holding its value and opens on it.
    /// </summary>
    public class CelluleCombo : DataGridViewComboBoxCell
    {
        private object valeur(object element)
        {
            return string.IsNullOrEmpty(ValueMember) || ValueMember == "Self" ? element : TypeDescriptor.GetProperties(element)[ValueMember].GetValue(element);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            foreach (object element in Items)
                if (element.ToString().Equals(formattedValue))
                    return valeur(element);
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            foreach (object element in Items)
                if (Equals(valeur(element), value))
                    return element.ToString();
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox liste = (ComboBox)DataGridView.EditingControl;
            liste.SelectedIndex = liste.FindStringExact("" + initialFormattedValue);
        }
    }
}

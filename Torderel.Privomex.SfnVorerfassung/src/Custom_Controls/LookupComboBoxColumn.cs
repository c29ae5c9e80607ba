/*
 * Combo box column for key columns (e.g. a Guid absence key shown by its Kennung): a cell shows the
 * DisplayMember of the list item whose ValueMember equals the cell value, and the chosen item is
 * turned back into its ValueMember. Mono's DataGridViewComboBoxCell does neither: it shows the raw
 * value and parses the chosen item's text as the value type, which fails for a Guid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Torderel.Privomex.SfnVorerfassung.Custom_Controls
{
    public class LookupComboBoxColumn : DataGridViewComboBoxColumn
    {
        public LookupComboBoxColumn()
        {
            CellTemplate = new LookupComboBoxCell();
        }
    }

    public class LookupComboBoxCell : DataGridViewComboBoxCell
    {
        // the member value of the first list item whose other member equals key; null if none
        private object Lookup(object key, string keyMember, string resultMember)
        {
            IList list = DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource as IList;
            if (list == null || key == null || String.IsNullOrEmpty(keyMember) || String.IsNullOrEmpty(resultMember)) return null;
            foreach (object item in list)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                if (key.Equals(properties[keyMember].GetValue(item))) return properties[resultMember].GetValue(item);
            }
            return null;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            object display = Lookup(value, ValueMember, DisplayMember);
            return display != null ? display.ToString() : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        // Under Mono the editing control hands over the text of the chosen item without its
        // DisplayMember applied, so the chosen item is taken from the editing control itself.
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            ComboBox editingControl = DataGridView == null ? null : DataGridView.EditingControl as ComboBox;
            if (editingControl != null && editingControl.SelectedItem != null && !String.IsNullOrEmpty(ValueMember))
            {
                return TypeDescriptor.GetProperties(editingControl.SelectedItem)[ValueMember].GetValue(editingControl.SelectedItem);
            }
            return Lookup(formattedValue, DisplayMember, ValueMember) ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}

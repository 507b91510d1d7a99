using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rennefen
{
    // Item of the machines combo box: shows Text, keeps the machine number in Value.
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
        public override string ToString() => Text;
    }

    // Entry of the time-off type column's data source.
    public class Item
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }

    // Cell of the time-off type column: shows its Item's Name, selects its Item in the editor and
    // turns the shown name back into its Item's Value, which Mono's combo box cell does not do.
    public class ItemComboBoxCell : DataGridViewComboBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (Value != null)
                ((ComboBox)DataGridView.EditingControl).SelectedValue = Value;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            foreach (Item item in (IEnumerable<Item>)DataSource)
                if (Equals(item.Value, value))
                    return item.Name;
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            foreach (Item item in (IEnumerable<Item>)DataSource)
                if (item.Name == (string)formattedValue)
                    return item.Value;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }

    // Item of a CheckedComboBox: a worker's name and id.
    public class CCBoxItem
    {
        public CCBoxItem(string name, int value)
        {
            Name = name;
            Value = value;
        }
        public string Name { get; set; }
        public int Value { get; set; }
        public override string ToString() => Name;
    }

    // The departure date chosen in TermEmp for one worker.
    public class TerminationRecord
    {
        public string wid;
        public string terminationdate;
    }

    // What a time-off symbol or the manual mode says about a worker's day.
    public struct DayStatus
    {
        public bool IsSet;
        public string Symbol;
        public bool IsAbsent;
        public string Unit;
        public bool HideInReport;
    }

    // Pay-cut units and multipliers of the late/early daily export (PaymentCutParams).
    public class CutSettings
    {
        public decimal LateUnit;
        public decimal EarlyUnit;
        public decimal LateMultiply;
        public decimal EarlyMultiply;
    }

    // Result of the start's licence check: Id 0 valid, 1 missing, 2 empty, 3 invalid or expired.
    public class LicenseValidationResult
    {
        public int Id { get; set; }
        public string Message { get; set; }
    }
}

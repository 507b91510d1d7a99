using System;
using System.Windows.Forms;

namespace Rennefen
{
    /// <summary>
    /// A DataGridView column whose cells are edited with a date picker; index tells the first
    /// date column of a grid from the second.
    /// </summary>
    public class CalendarColumn : DataGridViewColumn
    {
        public CalendarColumn(string name, string headerText, int index)
            : this(name, headerText, index, DateTimePickerFormat.Short, null) { }

        protected CalendarColumn(string name, string headerText, int index, DateTimePickerFormat format, string customFormat)
            : base(new CalendarCell())
        {
            Name = name;
            HeaderText = headerText;
            PickerFormat = format;
            CustomFormat = customFormat;
            // Only the Time picker format shows hours and minutes in the grid. Every other format,
            // Custom included, uses the short date pattern "d".
            DefaultCellStyle.Format = format == DateTimePickerFormat.Time ? "HH:mm" : "d";
        }

        public DateTimePickerFormat PickerFormat { get; }
        public string CustomFormat { get; }

        public override object Clone()
        {
            return base.Clone();
        }
    }

    /// <summary>
    /// A DataGridView column whose cells are edited with a time picker.
    /// </summary>
    public class CalendarColumnTime : CalendarColumn
    {
        /// <summary>
        /// The picker uses the Custom format, so it edits date and time. The grid text stays "d",
        /// because the base constructor checks only for the Time format.
        /// </summary>
        public CalendarColumnTime(string name, string headerText, int index)
            : base(name, headerText, index, DateTimePickerFormat.Custom, "yyyy-MM-dd HH:mm") { }
    }

    public class CalendarCell : DataGridViewTextBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The text box cell's own set-up is left out: under Mono it puts its text box in
            // the picker's place.
            CalendarEditingControl ctl = (CalendarEditingControl)DataGridView.EditingControl;
            // A cell outside a CalendarColumn keeps whatever format the shared editing control had
            // last.
            CalendarColumn column = OwningColumn as CalendarColumn;
            if (column != null)
            {
                ctl.Format = column.PickerFormat;
                ctl.CustomFormat = column.CustomFormat;
            }
            DateTime value;
            // A null or unparsable cell value opens the picker at the current date and time.
            ctl.Value = Value != null && DateTime.TryParse(Value.ToString(), out value) ? value : DateTime.Now;
        }

        public override Type EditType => typeof(CalendarEditingControl);
        public override Type ValueType => typeof(DateTime);
        public override object DefaultNewRowValue => DateTime.Now;
    }

    public class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursor;
        public bool RepositionEditingControlOnValueChange => false;

        public object EditingControlFormattedValue
        {
            // A null CustomFormat hands the grid "yyyy-MM-dd"; the time column hands back
            // "yyyy-MM-dd HH:mm".
            get { return Value.ToString(CustomFormat ?? "yyyy-MM-dd"); }
            set
            {
                DateTime parsed;
                // Values that are not strings or do not parse are ignored, and the picker keeps
                // its current value.
                if (value is string && DateTime.TryParse((string)value, out parsed)) Value = parsed;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => EditingControlFormattedValue;

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
        {
            Font = style.Font;
            CalendarForeColor = style.ForeColor;
            CalendarMonthBackground = style.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Modifier bits are masked off first, so Shift+Left is still kept by the picker.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left: case Keys.Up: case Keys.Down: case Keys.Right:
                case Keys.Home: case Keys.End: case Keys.PageDown: case Keys.PageUp:
                    return true;
                default:
                    // Any other key goes to the grid whenever the grid asks for it.
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll) { }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Marking the cell dirty makes the grid commit the picked value when editing ends.
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}

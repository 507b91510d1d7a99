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

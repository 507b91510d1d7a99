namespace Rennefen
{
    // Column names of the edited-shifts table that the shift screen saves; those that
    // CommonFunctions.SaveShifts writes to Shifts carry the names it reads.
    public static class GlobalData
    {
        public const string clShiftID = "ID";
        public const string clShiftName = "Name";
        public const string clInTime = "StartTime";
        public const string clOutTime = "EndTime";
        public const string clStartIn = "StartInMinutes";
        public const string clEndIn = "EndInMinutes";
        public const string clStartOut = "StartOut";
        public const string clEndOut = "EndOut";
        public const string clInLateLimit = "MarkLateAfter";
        public const string clOutEarlyLimit = "OutEarlyLimit";
        public const string clWeekDays = "WeekDays";
        public const string clStatus = "Status";
    }
}

namespace Rennefen
{
    // Column names of the edited-shifts table that the shift screen saves.
    public enum GlobalData
    {
        clShiftID,
        clShiftName,
        clInTime,
        clOutTime,
        clStartIn,
        clEndIn,
        clStartOut,
        clEndOut,
        clInLateLimit,
        clOutEarlyLimit,
        clWeekDays,
        clStatus
    }
}

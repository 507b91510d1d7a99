namespace Rennefen
{
    // Resource keys of the moves inspection window.
    internal static class StringResNames
    {
        /// <summary>
        /// Each value is the exact resource key and has to match the resource entry character for
        /// character. Renaming a constant is harmless, but changing a value breaks the lookup.
        /// </summary>
        internal const string AutoInOut = "AutoInOut";
        internal const string AutoInTick = "AutoInTick";
        internal const string CloseWord = "CloseWord";
        internal const string DeleteRecordsWord = "DeleteRecordsWord";
        internal const string DeleteWord = "DeleteWord";
        internal const string ErrorInDeletingRecords = "ErrorInDeletingRecords";
        internal const string FaceRecognitionWord = "FaceRecognitionWord";
        internal const string FingerPrintWord = "FingerPrintWord";
        internal const string Method = "Method";
        internal const string MovesInspectTitle = "MovesInspectTitle";
        internal const string NameWord = "NameWord";
        internal const string NoRecordsToDelete = "NoRecordsToDelete";
        internal const string OTInTick = "OTInTick";
        internal const string OTOutTick = "OTOutTick";
        internal const string PassCardWord = "PassCardWord";
        internal const string RecordsDeletedSuccessfully = "RecordsDeletedSuccessfully";
        internal const string RegInTick = "RegInTick";
        internal const string RegOutTick = "RegOutTick";
        internal const string TS = "TS";
        /// <summary>
        /// Inside this class the name Type means this constant, so System.Type would have to be
        /// written in full here.
        /// </summary>
        internal const string Type = "Type";
    }

    // Resource keys of the late/early daily report.
    internal static class StringTemplates
    {
        /// <summary>
        /// The keys keep their odd casing on purpose. Lookups use the value, so it must match the
        /// stored key exactly.
        /// </summary>
        internal const string AcceptedMinsBeforeDeduction = "AcceptedMinsBeforeDeduction";
        internal const string Checkin = "Checkin";
        internal const string Checkout = "Checkout";
        internal const string DailyLateEarlyReport = "DailyLateEarlyReport";
        internal const string Date = "Date";
        internal const string EarlyAttInMins = "EarlyAttInMins";
        internal const string EarlyDeductionInMins = "EarlyDeductionInMins";
        internal const string EmployeeName = "EmployeeName";
        internal const string HourlySalary = "HourlySalary";
        internal const string LateAttInMins = "LateAttInMins";
        internal const string LateDeductionInMins = "LateDeductionInMins";
        internal const string ReportSuccessDesc = "ReportSuccessDesc";
        /// <summary>
        /// The lowercase "in" belongs to the key and must stay as written.
        /// </summary>
        internal const string TotalDeductioninMins = "TotalDeductioninMins";
        internal const string TotalPayableAmount = "TotalPayableAmount";
        internal const string WorkerId = "WorkerId";
    }

    // Settings key of the monthly attendance report.
    internal static class CommonStrings
    {
        /// <summary>
        /// The constant name is upper case but the stored setting name is "FacilityName". Only the
        /// value reaches the settings store.
        /// </summary>
        internal const string FACILITYNAME = "FacilityName";
    }
}

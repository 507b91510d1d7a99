using System;
using System.Data;
using Rennefen.Classes;

namespace Rennefen
{
    public class TimeoffReport : ReportViewerWindow
    {
        public TimeoffReport(string inwids, DateTime dtStart, DateTime dtEnd)
            : base(inwids, dtStart, dtEnd, "EmployeeTimeoff", "TIMEOFF_REPORT")
        {
        }

        protected override DataTable GetReportTable()
        {
            // Each time off of the chosen workers that overlaps the range, with the worker's name.
            DataTable dataTable = CommonFunctions.GetEmpsTO(wids, sd, ed).DefaultView.ToTable(false, "wid", "TOType", "Symbol", "TOStart", "TOEnd", "Reason");
            // Name is added after the view copy and moved to ordinal 1, next to wid. ToTable
            // throws if a listed column is missing.
            dataTable.Columns.Add("Name").SetOrdinal(1);
            // Builds one User per row, even when a wid repeats.
            foreach (DataRow dr in dataTable.Rows)
                dr["Name"] = new User(dr["wid"].ToString()).Name;
            return dataTable;
        }
    }
}

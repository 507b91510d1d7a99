using System;
using System.Data;

namespace Rennefen
{
    public class OverTimeReport : ReportViewerWindow
    {
        public OverTimeReport(string inwids, DateTime dtStart, DateTime dtEnd)
            : base(inwids, dtStart, dtEnd, "OverTime", "OVERTIME_REPORT")
        {
        }

        protected override DataTable GetReportTable()
        {
            DataTable dt = ReportingFunctions.GetRangeRecords(wids, sd, ed);
            // Clone copies only the columns, so ImportRow can bring over just the chosen rows with
            // their values.
            DataTable dataTable = dt.Clone();
            // Only the days that earned overtime are reported.
            foreach (DataRow dr in dt.Rows)
                if (double.Parse(dr["OTDurationMinutes"].ToString()) > 0)
                    dataTable.ImportRow(dr);
            // Only these five columns are passed on, in this order.
            return dataTable.DefaultView.ToTable(false, "Id", "Name", "strDate", "OTDuration", "OTDurationMinutes");
        }
    }
}

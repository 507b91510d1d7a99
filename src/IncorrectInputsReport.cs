using System;
using System.Data;

namespace Rennefen
{
    public class IncorrectInputsReport : ReportViewerWindow
    {
        public IncorrectInputsReport(string inwids, DateTime dtStart, DateTime dtEnd)
            : base(inwids, dtStart, dtEnd, "IncorrectInputs", "INCORRECT_INPUTS_REPORT")
        {
        }

        protected override DataTable GetReportTable()
        {
            DataTable dt = ReportingFunctions.GetRangeRecords(wids, sd, ed);
            DataTable dataTable = dt.Clone();
            // A day is incomplete when it has a check-in without a check-out or the reverse.
            // Days with no punch at all are absences, not incorrect inputs.
            foreach (DataRow dr in dt.Rows)
                if ((dr["InTime"].ToString() == "") != (dr["OutTime"].ToString() == ""))
                    dataTable.ImportRow(dr);
            return dataTable.DefaultView.ToTable(false, "Id", "Name", "strDate", "shiftStart", "shiftEnd", "InTime", "OutTime");
        }
    }
}

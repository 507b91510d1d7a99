using System;
using System.Data;
using Rennefen.Classes;

namespace Rennefen
{
    /// <summary>
    /// Lists every raw punch of the chosen workers between sd and ed, one row per punch, tagged
    /// with the worker's id and name.
    /// </summary>
    public class EmpMovesReport : ReportViewerWindow
    {
        public EmpMovesReport(string inwids, DateTime dtStart, DateTime dtEnd)
            : base(inwids, dtStart, dtEnd, "rdoEmpInOut", "EMP_MOVES_REPORT")
        {
        }

        protected override DataTable GetReportTable()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Id");
            dataTable.Columns.Add("Name");
            dataTable.Columns.Add("LogDateTime");
            dataTable.Columns.Add("TypeOfDutyCode");
            dataTable.Columns.Add("VerifyMode");
            // Every punch of each worker in the range, in time order.
            foreach (string wid in wids.Split(','))
            {
                // The worker is read once, not once per punch.
                User user = new User(wid);
                foreach (DataRow dr in ReportingFunctions.GetRawRecordsFromDB(wid, sd.ToString("yyyy-MM-dd HH:mm:ss"), ed.ToString("yyyy-MM-dd HH:mm:ss")).Rows)
                    dataTable.Rows.Add(wid, user.Name, dr["LogDateTime"], dr["TypeOfDutyCode"], dr["VerifyMode"]);
            }
            return dataTable;
        }
    }
}

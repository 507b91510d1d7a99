/*
 * Shows a per-worker summary of late and early minutes for the stored worker ids and date range in
 * an embedded local report. The constructor applies right-to-left layout when needed, builds the
 * designer controls and keeps its arguments in fields. The Load handler fetches the range records,
 * collapses them into one row per worker with summed minutes, binds that table and the date and
 * setting parameters to the report, and refreshes it. Any exception during loading ends in a
 * message box rather than propagating.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Rennefen.Classes;

namespace Rennefen
{
    public partial class LateEarlyReport : Form
    {
        /// <summary>
        /// Set only by the constructor and read in the Load handler.
        /// </summary>
        DateTime sd;
        DateTime ed;
        string wids;
        public LateEarlyReport(string inwids, DateTime dtStart, DateTime dtEnd)
        {
            if (Program.IsRTL)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                Localizer.RightToLeftForm(this);
            }
            InitializeComponent();

            sd = dtStart;
            ed = dtEnd;
            wids = inwids;
        }

        private void LateEarlyReport_Load(object sender, EventArgs e)
        {
            // Localizer only mirrors the layout, so the title comes from the resources in RTL
            // mode too.
            Text = Program.ResourceManager.GetString("LATE_EARLY_REPORT");
            try
            {
                DataView view = ReportingFunctions.GetRangeRecords(wids, sd, ed).DefaultView;
                view.Sort = "Id";
                DataTable dt = view.ToTable();
                // Expression columns turn Late and Early into integers, whatever type they arrive
                // in, so the SUM in Compute adds numbers.
                dt.Columns.Add("LateMinutes", typeof(int), "Convert(Late, 'System.Int32')");
                dt.Columns.Add("EarlyMinutes", typeof(int), "Convert(Early, 'System.Int32')");

                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("Branch");
                dataTable.Columns.Add("Department");
                dataTable.Columns.Add("Tev_code");
                dataTable.Columns.Add("Name");
                dataTable.Columns.Add("Wid");
                dataTable.Columns.Add("Total_Late", typeof(int));
                dataTable.Columns.Add("Total_Early", typeof(int));
                // Computed on each row, for example Total_Late 17 and Total_Early 3 give 20.
                dataTable.Columns.Add("SortLE", typeof(int), "Total_Early + Total_Late");

                // Holds the Id of the worker whose summary row was added last.
                string lwid = "";
                DataRow row;

                // Rows were sorted by Id above, so each worker's records are adjacent. One
                // summary row is added at the first record of each new Id. Without the sort, a
                // worker would appear once per run of records.
                foreach (DataRow dr in dt.Rows) 
                {
                    if (lwid!= dr["Id"].ToString())
                    {
                        row = dataTable.NewRow();
                        lwid = dr["Id"].ToString();
                        row["Tev_code"] = dr["IDNO"];
                        row["Name"] = dr["Name"];
                        // Id is joined into the filter unquoted, so it must be numeric.
                        row["Total_Late"] = dt.Compute("SUM(LateMinutes)", "Id = " + lwid);
                        row["Total_Early"] = dt.Compute("SUM(EarlyMinutes)", "Id = " + lwid);
                        row["Wid"] = dr["Id"];
                        dataTable.Rows.Add(row);
                   }
                }
                // Clearing first keeps this summary table as the report's only data source.
                reportViewer1.LocalReport.DataSources.Clear();
                // The name must match the dataset name in the report definition, or the report
                // finds no data.
                ReportDataSource reportDataSource = new ReportDataSource("LATE_EARLY_REPORT", dataTable);

                reportViewer1.ProcessingMode = ProcessingMode.Local;
                reportViewer1.LocalReport.ReportPath = "Early_late/LateEarlyReport.rdlc";
                reportViewer1.LocalReport.ReportEmbeddedResource = "Rennefen.Early_late.LateEarlyReport.rdlc";
                reportViewer1.Visible = true;
                // Dates go to the report as day-month-year text, not as DateTime values.
                reportViewer1.LocalReport.SetParameters(new ReportParameter("startDate", sd.ToString("dd/MM/yyyy")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("endDate", ed.ToString("dd/MM/yyyy")));
                // These parameters are setting values read by key and passed through as text.
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Employee", CommonFunctions.GetSettingValue("Employee")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Department", CommonFunctions.GetSettingValue("Department")));

                reportViewer1.LocalReport.SetParameters(new ReportParameter("Totals", CommonFunctions.GetSettingValue("Totals")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Hide_Absent_Details", CommonFunctions.GetSettingValue("Hide_Absent_Details")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Time_Format", CommonFunctions.GetSettingValue("Time_Format")));

                reportViewer1.LocalReport.DataSources.Add(reportDataSource);
                // The data source is added after the parameters, and rendering starts only here.
                reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                // Only the message is shown, and the viewer stays without data.
                MessageBox.Show(ex.Message);
            }
        }
    }
}

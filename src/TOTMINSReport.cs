/*
 * Builds and shows a report of time-off minutes per employee and day within a date range. The
 * constructor stores the employee ids, types and range. The Load handler then fetches time-off
 * rows with CommonFunctions.GetTOInRange and attendance records with
 * ReportingFunctions.GetRangeRecords, and joins them day by day into an in-memory table. That
 * table is bound to the ReportViewer as data source "DTTOTMINSReport", along with range and
 * setting parameters, and the report is then rendered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Reporting.WinForms;
using Rennefen.Classes;

namespace Rennefen
{
    public class TOTMINSReport : Form
    {
        /// <summary>
        /// The range bounds are passed to both queries and also formatted into the StartDate and
        /// EndDate report parameters.
        /// </summary>
        DateTime sd, ed;
        string wids;
        string types;
        private IContainer components;
        private ReportViewer reportViewer1;

        public TOTMINSReport(string inwids, string intypes, DateTime insd, DateTime ined)
        {
            // InitializeComponent must run first, because it creates reportViewer1 and subscribes
            // the Load handler that reads these fields.
            InitializeComponent();
            types = intypes;
            wids = inwids;
            sd = insd;
            ed = ined;
        }
        private void TOTMINSReport_Load(object sender, EventArgs e)
        {
            // The title is set before the try block, so it still appears when the data load fails.
            Text = Program.ResourceManager.GetString("ID_TITLE_TOT_MINS_REPORT");
            try
            {
                DataTable res = CommonFunctions.GetTOInRange(wids, sd, ed, types);

                DataTable dt = ReportingFunctions.GetRangeRecords(wids, sd, ed);

                // Columns.Add with only a name creates string columns, so every value, including
                // TotalMinutes (for example "510"), is stored as text.
                DataTable totals = new DataTable();
                totals.Columns.Add("EmpID");
                totals.Columns.Add("EmpName");
                totals.Columns.Add("Date");
                totals.Columns.Add("ShiftStartTime");
                totals.Columns.Add("FirstPunch");
                totals.Columns.Add("LastPunch");
                totals.Columns.Add("ShiftEndTime");
                totals.Columns.Add("TotalMinutes");
                DateTime start;DateTime end,time=DateTime.Now;
                DataRow row;
                foreach (DataRow r in res.Rows)
                {
                    // The punch cells are parsed through their string form with the current
                    // culture; an unparsable value throws and ends the whole load in the catch
                    // below.
                    start = DateTime.Parse(r["FirstPunch"].ToString());
                    end = DateTime.Parse(r["LastPunch"].ToString());
                    time = start;
                    // Walks each calendar day from the first punch to the last, inclusive, and
                    // adds a row only for days where the employee has a record; if LastPunch's
                    // day is earlier than FirstPunch's, no rows are added.
                    while (time.Date.CompareTo(end.Date) <= 0)
                    {
                        // strDate is matched as text in yyyy-MM-dd form, so this filter only finds
                        // rows whose date is stored in that exact format.
                        string filter = String.Format("Id = '{0}' AND strDate = '{1}'",r["EmpId"].ToString(),time.ToString("yyyy-MM-dd"));
                        // The same DefaultView is reused on each pass, and assigning RowFilter
                        // replaces the previous day's filter.
                        DataView dataView = dt.DefaultView;
                        dataView.RowFilter = filter;
                        if (dataView.Count != 0)
                        {
                            row = totals.NewRow();
                            row["EmpID"] = r["EmpId"];
                            // Name, date, shift times and the first punch come from the first
                            // matching attendance record, while LastPunch comes from the time-off
                            // row.
                            row["EmpName"] = dataView[0]["Name"];
                            row["Date"] = dataView[0]["strDate"];
                            row["ShiftStartTime"] = dataView[0]["shiftStart"];
                            row["FirstPunch"] = dataView[0]["InTime"];
                            row["LastPunch"] = r["LastPunch"];
                            row["ShiftEndTime"] = dataView[0]["shiftEnd"];
                            // The minutes come from the FirstPunch-to-LastPunch span of the range
                            // row, which is this day's part of the time off; for example, 08:00 to
                            // 16:30 gives 510.
                            row["TotalMinutes"] = Math.Floor(end.Subtract(start).TotalMinutes);

                            totals.Rows.Add(row);
                        }
                        time = time.AddDays(1);
                    }
                }

                // Clearing first leaves the viewer bound to just the one data source added further
                // down.
                reportViewer1.LocalReport.DataSources.Clear();
                ReportDataSource reportDataSource = new ReportDataSource("DTTOTMINSReport", totals);
                reportViewer1.ProcessingMode = ProcessingMode.Local;
                reportViewer1.LocalReport.ReportPath = "Reports/TOTMINSReport.rdlc";
                reportViewer1.LocalReport.ReportEmbeddedResource = "Rennefen.Reports.TOTMINSReport.rdlc";
                reportViewer1.Visible=true;
                // Both range parameters use the day-first dd/MM/yyyy HH:mm:ss text format.
                reportViewer1.LocalReport.SetParameters(new ReportParameter("StartDate", sd.ToString("dd/MM/yyyy HH:mm:ss")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("EndDate", ed.ToString("dd/MM/yyyy HH:mm:ss")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("LogoName", CommonFunctions.GetSettingValue("Report Logo")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("CompanyName", CommonFunctions.GetSettingValue("Company Name")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("TimeT", CommonFunctions.GetSettingValue("Time In")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("TimeO", CommonFunctions.GetSettingValue("Time Out")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("ReportN", CommonFunctions.GetSettingValue("ReportTOTMINS")));


                // The data source is added after the parameters are set, and RefreshReport then
                // renders with both.
                reportViewer1.LocalReport.DataSources.Add(reportDataSource);
                reportViewer1.RefreshReport();
            }
            catch (Exception ae)
            {
                // Any failure in querying, parsing or report setup only shows its message, leaving
                // the viewer without the new data.
                MessageBox.Show(ae.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            reportViewer1 = new ReportViewer();
            SuspendLayout();
            // 
            // reportViewer1
            // 
            reportViewer1.Dock = DockStyle.Fill;
            reportViewer1.LocalReport.ReportEmbeddedResource = "Rennefen.Reports.TOTMINSReport.rdlc";
            reportViewer1.Location = new Point(0, 0);
            reportViewer1.Margin = new Padding(3, 2, 3, 2);
            reportViewer1.Name = "reportViewer1";
            reportViewer1.ServerReport.BearerToken = null;
            reportViewer1.Size = new Size(791, 361);
            reportViewer1.TabIndex = 0;
            // 
            // TOTMINSReport
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(791, 361);
            Controls.Add(reportViewer1);
            Margin = new Padding(3, 2, 3, 2);
            Name = "TOTMINSReport";
            ShowInTaskbar = false;
            Text = "TOTMINSReport";
            Load += new EventHandler(TOTMINSReport_Load);
            ResumeLayout(false);
        }
    }
}

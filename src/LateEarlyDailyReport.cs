/*
 * Shows a daily late and early attendance report for a set of workers over a date range, and
 * exports it to Excel with the wage deductions worked out. The constructor stores the range, the
 * worker ids and the localized column captions. Load fetches the records, sorts them by Id, drops
 * rows with zero duration and binds them to a local report. The export button starts disabled and
 * is enabled only after a successful load. Export copies the loaded rows, adds wage and deduction
 * columns using the hourly wages and the settings in PayCutParams.txt, then keeps and renames only
 * the translated columns before saving a workbook.
 */
using Microsoft.Reporting.WinForms;
using Rennefen;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Syncfusion.XlsIO;

namespace Rennefen
{
    public partial class LateEarlyDailyReport : Form
    {
        /// <summary>
        /// Set once by the constructor and read by Load to fetch the records for these workers
        /// between these dates.
        /// </summary>
        private DateTime sd;
        private DateTime ed;
        private string wids;
        /// <summary>
        /// Filled by Load and also bound to the report viewer. Export works on a copy, so the
        /// viewer's data stays unchanged.
        /// </summary>
        private DataTable dtResults;
        /// <summary>
        /// Localized captions, looked up once in the constructor and later used as the Excel column
        /// headers.
        /// </summary>
        private string EmployeeName;
        private string Date;
        private string Checkin;
        private string Checkout;
        private string LateAttInMins;
        private string EarlyAttInMins;
        private string HourlySalary;
        private string AcceptedMinsBeforeDeduction;
        private string LateDeductionInMins;
        private string EarlyDeductionInMins;
        private string TotalDeductioninMins;
        private string TotalPayableAmount;

        public LateEarlyDailyReport(string inwids, DateTime dtStart, DateTime dtEnd)
        {
            InitializeComponent();
            sd = dtStart;
            ed = dtEnd;
            wids = inwids;
            EmployeeName = Program.ResourceManager.GetString(StringTemplates.EmployeeName);
            Date = Program.ResourceManager.GetString(StringTemplates.Date);
            Checkin = Program.ResourceManager.GetString(StringTemplates.Checkin);
            Checkout = Program.ResourceManager.GetString(StringTemplates.Checkout);
            LateAttInMins = Program.ResourceManager.GetString(StringTemplates.LateAttInMins);
            EarlyAttInMins = Program.ResourceManager.GetString(StringTemplates.EarlyAttInMins);
            HourlySalary = Program.ResourceManager.GetString(StringTemplates.HourlySalary);
            AcceptedMinsBeforeDeduction = Program.ResourceManager.GetString(StringTemplates.AcceptedMinsBeforeDeduction);
            LateDeductionInMins = Program.ResourceManager.GetString(StringTemplates.LateDeductionInMins);
            EarlyDeductionInMins = Program.ResourceManager.GetString(StringTemplates.EarlyDeductionInMins);
            TotalDeductioninMins = Program.ResourceManager.GetString(StringTemplates.TotalDeductioninMins);
            TotalPayableAmount = Program.ResourceManager.GetString(StringTemplates.TotalPayableAmount);
        }
        /// <summary>
        /// Maps EmployeeIDNo, as a string, to the hourly salary. String keys let export look a row
        /// up by Id.ToString().
        /// </summary>
        Dictionary<string, decimal> GetWorkersWages()
        {
            Dictionary<string, decimal> retdict = new Dictionary<string, decimal>();
            foreach (DataRow dr in CommonFunctions.GetWorkers(true).Rows)
            {
                try
                {
                    // A duplicate id or an unparsable salary throws here and skips only this
                    // worker, who then has no wage entry; the other workers are still read.
                    retdict.Add(dr["EmployeeIDNo"].ToString(), decimal.Parse(dr["HourlySalary"].ToString()));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            return retdict;
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Inside the try, so a parse failure in the settings file is shown by the message
                // box below.
                CutSettings cs = GetCutSettings();
                ExcelEngine excelEngine = new ExcelEngine();
                try
                {
                    Dictionary<string, decimal> dictWorkers = GetWorkersWages();
                    // Later steps add, remove and rename columns. Doing that on a copy keeps the
                    // table the viewer is showing intact.
                    DataTable dt = dtResults.Copy();
                    // Keys are source column names and values are the headers shown in Excel. Any
                    // column not listed here is dropped from the export.
                    Dictionary<string, string> dictColTranslation = new Dictionary<string, string>
            {
                {"Id", Program.ResourceManager.GetString(StringTemplates.WorkerId)},
                {"Name", EmployeeName},
                {"strDate", Date},
                {"InTime", Checkin},
                {"OutTime", Checkout},
                {"Late", LateAttInMins},
                {"Early", EarlyAttInMins},
                {"hourlysalary", HourlySalary},
                {"AcceptableDurationMinutes", AcceptedMinsBeforeDeduction},
                {"latecut", LateDeductionInMins},
                {"earlycut", EarlyDeductionInMins},
                {"totalcut", TotalDeductioninMins},
                {"totaltopay", TotalPayableAmount}
            };
                    // These columns are added by name only, so their type is string and the
                    // computed decimals are stored as text.
                    dt.Columns.Add("hourlysalary");
                    dt.Columns.Add("latecut");
                    dt.Columns.Add("earlycut");
                    dt.Columns.Add("totalcut");
                    dt.Columns.Add("totaltopay");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A worker with no wage entry gets 0. Their cuts are still computed, but
                        // their total to pay comes out as 0.
                        dt.Rows[i]["hourlysalary"] = dictWorkers.ContainsKey(dt.Rows[i]["Id"].ToString()) ? dictWorkers[dt.Rows[i]["Id"].ToString()] : 0;
                        // A Late, Early or AcceptableDurationMinutes value that won't parse aborts
                        // the whole export. The outer catch then shows the error message.
                        CutInfo cutInfo = CalculateCut(dt.Rows[i], cs.LateUnit, cs.EarlyUnit, cs.LateMultiply, cs.EarlyMultiply, dictWorkers.ContainsKey(dt.Rows[i]["Id"].ToString()) ? dictWorkers[dt.Rows[i]["Id"].ToString()] : 0, decimal.Parse(dt.Rows[i]["Late"].ToString()), decimal.Parse(dt.Rows[i]["Early"].ToString()), decimal.Parse(dt.Rows[i]["AcceptableDurationMinutes"].ToString()));
                        dt.Rows[i]["latecut"] = cutInfo.LateCut;
                        dt.Rows[i]["earlycut"] = cutInfo.EarlyCut;
                        dt.Rows[i]["totalcut"] = cutInfo.TotalCuts;
                        dt.Rows[i]["totaltopay"] = cutInfo.TotalToPay;
                    }
                    // Names are collected first and removed in a second loop. Removing from
                    // Columns while enumerating it would throw.
                    List<string> lColumnsToDelete = new List<string>();
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (!dictColTranslation.ContainsKey(dc.ColumnName))
                            lColumnsToDelete.Add(dc.ColumnName);
                    }
                    foreach (string ColName in lColumnsToDelete)
                    {
                        dt.Columns.Remove(ColName);
                    }
                    foreach (DataColumn dc in dt.Columns)
                    {
                        dc.ColumnName = dictColTranslation[dc.ColumnName];
                    }
                    // Id survives until here only so wages can be looked up. After the
                    // rename it is addressed by its translated name.
                    dt.Columns.Remove(dictColTranslation["Id"]);
                    IApplication application = excelEngine.Excel;
                    application.DefaultVersion = ExcelVersion.Excel2013;
                    IWorkbook workbook = application.Workbooks.Create(1);
                    IWorksheet sheet = workbook.Worksheets[0];
                    //Assigning Data to Destination
                    sheet.ImportDataTable(dt, 1, 1, true, true);
                    sheet.UsedRange.AutofitColumns();
                    sheet.UsedRange.AutofitRows();
                    // If the dialog is cancelled nothing is saved, and the finally block still
                    // disposes the engine.
                    if (DialogResult.OK == sfdExport.ShowDialog())
                    {
                        workbook.SaveAs(sfdExport.FileName);
                        MessageBox.Show(Program.ResourceManager.GetString(StringTemplates.ReportSuccessDesc));
                    }
                }
                finally
                {
                    excelEngine?.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Holds the results of one row's deduction calculation. The cuts are in minutes and come
        /// out negative when the multiply exceeds the unit.
        /// </summary>
        struct CutInfo
        {
            public decimal TotalToPay;
            public decimal LateCut;
            public decimal EarlyCut;
            public decimal TotalCuts;
        }
        /// <summary>
        /// The cuts equal minutes minus minutes times Multiply divided by Unit. With the default 15
        /// and 30, late 10 gives 10 minus 20, so LateCut is -10. With early 0, TotalCuts is -10.
        /// With wph 12 and accepted 480, TotalToPay is 12 times 470 divided by 60, which is 94. A
        /// unit of 0 throws DivideByZeroException, which the export's catch reports.
        /// </summary>
        CutInfo CalculateCut(DataRow dr, decimal LateUnit, decimal EarlyUnit, decimal LateMultiply, decimal EarlyMultiple, decimal wph, decimal late, decimal early, decimal acceptedMinutes)
        {
            CutInfo cutInfo = new CutInfo();
            cutInfo.LateCut = (((late * LateMultiply) / LateUnit) - late) * -1m;
            cutInfo.EarlyCut = (((early * EarlyMultiple) / EarlyUnit) - early) * -1m;
            cutInfo.TotalCuts = cutInfo.LateCut + cutInfo.EarlyCut;
            cutInfo.TotalToPay = (wph * (acceptedMinutes + cutInfo.TotalCuts)) / 60m;
            return cutInfo;
        }
        private void LateEarlyDailyReport_Load(object sender, EventArgs e)
        {
            Text = Program.ResourceManager.GetString(StringTemplates.DailyLateEarlyReport);
            try
            {
                // ToTable further down produces a new table that takes this sort order.
                DataView dv = ReportingFunctions.GetRangeRecords(wids, sd, ed).DefaultView;
                // Rows are sorted by Id so each worker's days are grouped together.
                dv.Sort = "Id";
                dtResults = dv.ToTable();
                dtResults.TableName = "تقرير التأخر والإنصراف";
                dtResults.Columns.Add("remarks", typeof(string));
                // The name must match the dataset name inside the report definition, or the report
                // finds no data.
                ReportDataSource ds = new ReportDataSource("DailyLateEarlyWorkPVReport", dtResults);
                reportViewer1.ProcessingMode = ProcessingMode.Local;
                reportViewer1.LocalReport.ReportPath = "Header_Team.rdlc";
                reportViewer1.LocalReport.ReportEmbeddedResource = "Rennefen.Core.FenteRelAttendance.LateEarlyWorkReport.rdlc";
                reportViewer1.Visible = true;
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(ds);
                // The format string yyy prints the year with at least three digits.
                reportViewer1.LocalReport.SetParameters(new ReportParameter("DateFrom", sd.ToString("dd/MM/yyy")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("DateTo", ed.ToString("dd/MM/yyy")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("company", CommonFunctions.GetSettingValue("company")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("reportuser", CommonFunctions.GetSettingValue("reportuser")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("reportdate", CommonFunctions.GetSettingValue("reportdate")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("reportheader", CommonFunctions.GetSettingValue("reportheader")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("reportfooter", CommonFunctions.GetSettingValue("reportfooter")));
                // The loop walks backwards so that RemoveAt doesn't shift rows it has yet to
                // visit. Rows are removed before RefreshReport, so both the report and the export
                // see only the remaining rows.
                for (int x = dtResults.Rows.Count - 1; x >= 0; x--)
                {
                    dtResults.Rows[x]["remarks"] = "";
                    // This is a text comparison. Values like "0.0", or an empty DBNull, are kept.
                    if (dtResults.Rows[x]["DurationMinutes"].ToString() == "0")
                        dtResults.Rows.RemoveAt(x);
                }
                reportViewer1.RefreshReport();
                // Export reads dtResults, so the button is enabled only once it has been filled.
                // If Load fails, the button stays disabled.
                btnExport.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The settings are reread on every export, so changes made in this dialog apply to the
        /// next export without reopening the form.
        /// </summary>
        private void btnCutSettings_Click(object sender, EventArgs e)
        {
            new PaymentCutParams().ShowDialog();
        }
        CutSettings GetCutSettings()
        {
            CutSettings cutSettings = new CutSettings();
            // A relative path, resolved against the process's current directory.
            string path = "PayCutParams.txt";
            if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path);
                // If the file exists but doesn't have exactly four lines, none of its values are
                // used. The 15 and 30 defaults aren't applied either.
                if (lines.Length == 4)
                {
                    // Each line is parsed with the current culture. A bad value throws to the
                    // caller.
                    cutSettings.LateUnit = decimal.Parse(lines[0]);
                    cutSettings.EarlyUnit = decimal.Parse(lines[1]);
                    cutSettings.LateMultiply = decimal.Parse(lines[2]);
                    cutSettings.EarlyMultiply = decimal.Parse(lines[3]);
                }
            }
            else
            {
                cutSettings.LateUnit = cutSettings.EarlyUnit = 15m;
                cutSettings.LateMultiply = cutSettings.EarlyMultiply = 30m;
            }
            return cutSettings;
        }
    }
}

/*
 * Shows a monthly attendance report for the given wids in a ReportViewer and can email the
 * rendered report. The constructor only stores the wids and the date range; the Load handler
 * checks that the range is exactly one calendar month. It then builds and sorts the data table,
 * picks a layout by day count, sets all report parameters and refreshes the viewer. The email
 * handler renders whatever the viewer holds and reuses the month, year and facility name that Load
 * saved in fields, so it depends on Load having succeeded first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Syncfusion.XlsIO;

namespace Rennefen
{
    /// <summary>
    /// The form owns the viewer and the email controls; the five fields below carry values from the
    /// constructor and Load to the email handler.
    /// </summary>
    public class MonthlyAttendanceReport : Form
    {
        String wids = "";
        DateTime sd, ed;
        /// <summary>
        /// strMonth, strYear and strFacilityName are assigned only inside Load's try block and read
        /// only when building the email subject.
        /// </summary>
        string strMonth;
        string strYear;
        string strFacilityName;

        private System.ComponentModel.IContainer components;
        private ReportViewer reportViewer1;
        private BindingSource MonthlyReportBindingSource;
        private Button btnEmailReport;
        private GroupBox grpEmailFormat;
        private RadioButton rdoWord;
        private RadioButton rdoExcel;
        private RadioButton rdoPDF;

        /// <summary>
        /// No checks happen here; an invalid range is only detected when the form loads.
        /// </summary>
        public MonthlyAttendanceReport(string inwids, DateTime dtStart, DateTime dtEnd)
        {
            InitializeComponent();
            wids = inwids;
            sd = dtStart;
            ed = dtEnd;
        }

        private void btnEmailReport_Click(object sender, EventArgs e)
        {
            // Cancel or closing the box ends the handler before any rendering or sending.
            if (MessageBox.Show("Send this report by email?", "", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            string format = "";

            // The radio buttons share one group box, so only one is checked; PDF is used whenever
            // neither Word nor Excel is.
            if (rdoWord.Checked)
            {
                format = "Word";
            }
            else if (rdoExcel.Checked)
            {
                format = "Excel";
            }
            else
            {
                format = "PDF";
            }

            string renderedMimeType;
            string extension;
            string encoding;
            string[] streamids;
            Warning[] warnings;
            // The bytes are in the format picked by the radio buttons, and the same format is
            // passed on to the mail call.
            byte[] bytes = reportViewer1.LocalReport.Render(format, null, out renderedMimeType, out encoding, out extension, out streamids, out warnings);

            // With strMonth "March" this gives "Monthly Attendance - March <year> - <facility
            // name>".
            string subject = string.Format("Monthly Attendance - {0} - {1}", strMonth + " " + strYear, strFacilityName);
            string body = AppConfigJsonManager.GetSetting("BodyTemplate");
            CommonFunctions.SendEmail(bytes, subject, body, format);
        }

        private void MonthlyAttendanceReport_Load(object sender, EventArgs e)
        {
            // Captions come from the resources of the program's language, LTR or RTL
            this.Text = Program.ResourceManager.GetString("FrmMonthlyAttendanceReport");
            btnEmailReport.Text = Program.ResourceManager.GetString("BtnEmailReport");
            grpEmailFormat.Text = Program.ResourceManager.GetString("GrpEmailFormat");

            // If need to limit date range
            if (sd.Day != 1 || ed.Date.CompareTo(sd.AddMonths(1).AddDays(-1)) != 0)
            {
                MessageBox.Show("This report can only be shown for one whole calendar month.");
                // Returning here leaves the viewer without a report, so the email button is
                // disabled: there is nothing to render or send.
                btnEmailReport.Enabled = false;
                return;
            }

            try
            {
                // The date range and the in/out mode from the shared settings are passed on to
                // build the table that the report rows come from.
                var dt = ReportingFunctions.BuildSchoolAttendanceReport(wids, sd, ed, CommonFunctions.gs.InOutMode);

                // The report file is chosen by the number of days in the month, e.g. 1 Feb to 28
                // Feb gives (28 Feb - 1 Feb).Days + 1 = 28, so
                // "Rennefen.28.rdlc"; a layout must exist for each of 28, 29, 30 and 31.
                string strReportName = "Rennefen." + ((ed.Date).Subtract(sd.Date).Days+1).ToString() + ".rdlc";
                // Read once here so the same facility name feeds the FacilityName parameter and,
                // later, the email subject.
                strFacilityName = CommonFunctions.GetSettingValue(CommonStrings.FACILITYNAME);

                // Rows go to the report ordered by wid ascending; ToTable copies them in the
                // view's sort order.
                dt.DefaultView.Sort = "wid asc";
                DataTable dtSorted = dt.DefaultView.ToTable();

                // ProcessingMode is Remote as default
                reportViewer1.ProcessingMode = ProcessingMode.Local;
                // The same day-count name is used both as the report path and as the embedded
                // resource name.
                reportViewer1.LocalReport.ReportPath = strReportName;

                // The name must match "DataSet1", the dataset name used by the designer's data
                // source and expected by the layouts.
                var reportDataSource = new ReportDataSource("DataSet1", dtSorted);

                // Set Report
                reportViewer1.LocalReport.ReportEmbeddedResource = strReportName;
                reportViewer1.Visible = true;
                // Each setting value is passed to the layout as its own named parameter, Setting1
                // to Setting13 plus FacilityName.
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting1", CommonFunctions.GetSettingValue("ReportSetting1")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting2", CommonFunctions.GetSettingValue("ReportSetting2")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting3", CommonFunctions.GetSettingValue("ReportSetting3")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting4", CommonFunctions.GetSettingValue("ReportSetting4")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting5", CommonFunctions.GetSettingValue("ReportSetting5")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting6", CommonFunctions.GetSettingValue("ReportSetting6")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting7", CommonFunctions.GetSettingValue("ReportSetting7")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting8", CommonFunctions.GetSettingValue("ReportSetting8")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("FacilityName", strFacilityName));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting9", CommonFunctions.GetSettingValue("ReportSetting9")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting10", CommonFunctions.GetSettingValue("ReportSetting10")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting11", CommonFunctions.GetSettingValue("ReportSetting11")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting12", CommonFunctions.GetSettingValue("ReportSetting12")));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Setting13", CommonFunctions.GetSettingValue("ReportSetting13")));

                // Build Attendance Type List
                DataTable dtTypes = CommonFunctions.GetTOTypes();
                int j = 0;
                String CurrType;
                // Each attendance type row sets at most one parameter: TypeCode "1" to "7" maps to
                // Type1 to Type7, and any other code is skipped. Types missing from the table get
                // no parameter set here.
                for (j = 0; j < dtTypes.Rows.Count; j++)
                {
                    CurrType = dtTypes.Rows[j]["TypeCode"].ToString();
                    switch (CurrType)
                    {
                        case "1":
                            // ShowOnReport equal to "1" becomes "Y"; any other value, including
                            // empty, becomes "N".
                            reportViewer1.LocalReport.SetParameters(new ReportParameter("Type1", dtTypes.Rows[j]["ShowOnReport"].ToString() == "1" ? "Y" : "N"));
                            break;
                        case "2":
                            reportViewer1.LocalReport.SetParameters(new ReportParameter("Type2", dtTypes.Rows[j]["ShowOnReport"].ToString() == "1" ? "Y" : "N"));
                            break;
                        case "3":
                            reportViewer1.LocalReport.SetParameters(new ReportParameter("Type3", dtTypes.Rows[j]["ShowOnReport"].ToString() == "1" ? "Y" : "N"));
                            break;
                        case "4":
                            reportViewer1.LocalReport.SetParameters(new ReportParameter("Type4", dtTypes.Rows[j]["ShowOnReport"].ToString() == "1" ? "Y" : "N"));
                            break;
                        case "5":
                            reportViewer1.LocalReport.SetParameters(new ReportParameter("Type5", dtTypes.Rows[j]["ShowOnReport"].ToString() == "1" ? "Y" : "N"));
                            break;
                        case "6":
                            reportViewer1.LocalReport.SetParameters(new ReportParameter("Type6", dtTypes.Rows[j]["ShowOnReport"].ToString() == "1" ? "Y" : "N"));
                            break;
                        case "7":
                            reportViewer1.LocalReport.SetParameters(new ReportParameter("Type7", dtTypes.Rows[j]["ShowOnReport"].ToString() == "1" ? "Y" : "N"));
                            break;
                    }
                }

                strYear = sd.ToString("yyyy");
                // The month name is always formatted with en-GB, so it stays English whatever the
                // current UI culture is.
                strMonth = sd.ToString("MMMM", System.Globalization.CultureInfo.GetCultureInfo("en-GB"));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Month", strMonth));
                reportViewer1.LocalReport.SetParameters(new ReportParameter("Year", strYear));

                // Clearing first removes the designer's "DataSet1" source bound to the binding
                // source, so the sorted table is the only source under that name.
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(reportDataSource);
                reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                // Any failure while building or binding the report is shown as its message, and
                // the form stays open.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose, not from the
        /// finalizer, then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the viewer starts with a "DataSet1" source bound to an empty
        /// binding source, PDF is the checked format, and the Click and Load handlers are attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyAttendanceReport));
            ReportDataSource reportDataSource1 = new ReportDataSource();
            this.MonthlyReportBindingSource = new BindingSource(this.components);
            this.reportViewer1 = new ReportViewer();
            this.btnEmailReport = new Button();
            this.grpEmailFormat = new GroupBox();
            this.rdoWord = new RadioButton();
            this.rdoExcel = new RadioButton();
            this.rdoPDF = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.MonthlyReportBindingSource)).BeginInit();
            this.grpEmailFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // MonthlyReportBindingSource
            // 
            // 
            // reportViewer1
            // 
            resources.ApplyResources(this.reportViewer1, "reportViewer1");
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.MonthlyReportBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ServerReport.BearerToken = null;
            // 
            // btnEmailReport
            // 
            resources.ApplyResources(this.btnEmailReport, "btnEmailReport");
            this.btnEmailReport.Name = "btnEmailReport";
            this.btnEmailReport.UseVisualStyleBackColor = true;
            this.btnEmailReport.Click += new EventHandler(this.btnEmailReport_Click);
            // 
            // grpEmailFormat
            // 
            resources.ApplyResources(this.grpEmailFormat, "grpEmailFormat");
            this.grpEmailFormat.Controls.Add(this.rdoWord);
            this.grpEmailFormat.Controls.Add(this.rdoExcel);
            this.grpEmailFormat.Controls.Add(this.rdoPDF);
            this.grpEmailFormat.Name = "grpEmailFormat";
            this.grpEmailFormat.TabStop = false;
            // 
            // rdoWord
            // 
            resources.ApplyResources(this.rdoWord, "rdoWord");
            this.rdoWord.Name = "rdoWord";
            this.rdoWord.UseVisualStyleBackColor = true;
            // 
            // rdoExcel
            // 
            resources.ApplyResources(this.rdoExcel, "rdoExcel");
            this.rdoExcel.Name = "rdoExcel";
            this.rdoExcel.UseVisualStyleBackColor = true;
            // 
            // rdoPDF
            // 
            resources.ApplyResources(this.rdoPDF, "rdoPDF");
            this.rdoPDF.Checked = true;
            this.rdoPDF.Name = "rdoPDF";
            this.rdoPDF.TabStop = true;
            this.rdoPDF.UseVisualStyleBackColor = true;
            // 
            // MonthlyAttendanceReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpEmailFormat);
            this.Controls.Add(this.btnEmailReport);
            this.Controls.Add(this.reportViewer1);
            this.Name = "MonthlyAttendanceReport";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.MonthlyAttendanceReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MonthlyReportBindingSource)).EndInit();
            this.grpEmailFormat.ResumeLayout(false);
            this.grpEmailFormat.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

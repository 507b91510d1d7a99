using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Rennefen.Classes;

namespace Rennefen
{
    public class TimeoffReport : Form
    {
        DateTime sd;
        DateTime ed;
        string wids;
        public TimeoffReport(string inwids, DateTime dtStart, DateTime dtEnd)
        {
            // RTL properties are set before InitializeComponent so the layout is built mirrored.
            Localizer.RightToLeftForm(this);
            InitializeComponent();

            sd = dtStart;
            ed = dtEnd;
            wids = inwids;
        }

        private void TimeoffReport_Load(object sender, EventArgs e)
        {
            if (!Program.IsRTL)
                Text = Program.ResourceManager.GetString("EmployeeTimeoff");
            try
            {
                // Each time off of the chosen workers that overlaps the range, with the worker's name.
                DataTable dataTable = CommonFunctions.GetEmpsTO(wids, sd, ed).DefaultView.ToTable(false, "wid", "TOType", "Symbol", "TOStart", "TOEnd", "Reason");
                dataTable.Columns.Add("Name").SetOrdinal(1);
                foreach (DataRow dr in dataTable.Rows)
                    dr["Name"] = new User(dr["wid"].ToString()).Name;
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.ProcessingMode = ProcessingMode.Local;
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("TIMEOFF_REPORT", dataTable));
                reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.TabIndex = 0;
            // 
            // TimeoffReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 335);
            this.Controls.Add(this.reportViewer1);
            this.Name = "TimeoffReport";
            this.ShowInTaskbar = false;
            this.Text = "TimeoffReport";
            this.Load += new System.EventHandler(this.TimeoffReport_Load);
            this.ResumeLayout(false);

        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
    }
}

using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Rennefen
{
    public class OverTimeReport : Form
    {
        DateTime sd;
        DateTime ed;
        string wids;
        public OverTimeReport(string inwids, DateTime dtStart, DateTime dtEnd)
        {
            // RTL properties are set before InitializeComponent so the layout is built mirrored.
            Localizer.RightToLeftForm(this);
            InitializeComponent();

            sd = dtStart;
            ed = dtEnd;
            wids = inwids;
        }

        private void OverTimeReport_Load(object sender, EventArgs e)
        {
            if (!Program.IsRTL)
                Text = Program.ResourceManager.GetString("OverTime");
            try
            {
                DataTable dt = ReportingFunctions.GetRangeRecords(wids, sd, ed);
                DataTable dataTable = dt.Clone();
                // Only the days that earned overtime are reported.
                foreach (DataRow dr in dt.Rows)
                    if (double.Parse(dr["OTDurationMinutes"].ToString()) > 0)
                        dataTable.ImportRow(dr);
                dataTable = dataTable.DefaultView.ToTable(false, "Id", "Name", "strDate", "OTDuration", "OTDurationMinutes");
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.ProcessingMode = ProcessingMode.Local;
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("OVERTIME_REPORT", dataTable));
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
            // OverTimeReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 335);
            this.Controls.Add(this.reportViewer1);
            this.Name = "OverTimeReport";
            this.ShowInTaskbar = false;
            this.Text = "OverTimeReport";
            this.Load += new System.EventHandler(this.OverTimeReport_Load);
            this.ResumeLayout(false);

        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
    }
}

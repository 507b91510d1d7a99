using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Rennefen
{
    public class IncorrectInputsReport : Form
    {
        DateTime sd;
        DateTime ed;
        string wids;
        public IncorrectInputsReport(string inwids, DateTime dtStart, DateTime dtEnd)
        {
            // RTL properties are set before InitializeComponent so the layout is built mirrored.
            Localizer.RightToLeftForm(this);
            InitializeComponent();

            sd = dtStart;
            ed = dtEnd;
            wids = inwids;
        }

        private void IncorrectInputsReport_Load(object sender, EventArgs e)
        {
            if (!Program.IsRTL)
                Text = Program.ResourceManager.GetString("IncorrectInputs");
            try
            {
                DataTable dt = ReportingFunctions.GetRangeRecords(wids, sd, ed);
                DataTable dataTable = dt.Clone();
                // A day is incomplete when it has a check-in without a check-out or the reverse.
                // Days with no punch at all are absences, not incorrect inputs.
                foreach (DataRow dr in dt.Rows)
                    if ((dr["InTime"].ToString() == "") != (dr["OutTime"].ToString() == ""))
                        dataTable.ImportRow(dr);
                dataTable = dataTable.DefaultView.ToTable(false, "Id", "Name", "strDate", "shiftStart", "shiftEnd", "InTime", "OutTime");
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.ProcessingMode = ProcessingMode.Local;
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("INCORRECT_INPUTS_REPORT", dataTable));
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
            // IncorrectInputsReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 335);
            this.Controls.Add(this.reportViewer1);
            this.Name = "IncorrectInputsReport";
            this.ShowInTaskbar = false;
            this.Text = "IncorrectInputsReport";
            this.Load += new System.EventHandler(this.IncorrectInputsReport_Load);
            this.ResumeLayout(false);

        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
    }
}

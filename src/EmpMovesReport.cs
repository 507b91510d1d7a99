using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Rennefen.Classes;

namespace Rennefen
{
    public class EmpMovesReport : Form
    {
        DateTime sd;
        DateTime ed;
        string wids;
        public EmpMovesReport(string inwids, DateTime dtStart, DateTime dtEnd)
        {
            // RTL properties are set before InitializeComponent so the layout is built mirrored.
            Localizer.RightToLeftForm(this);
            InitializeComponent();

            sd = dtStart;
            ed = dtEnd;
            wids = inwids;
        }

        private void EmpMovesReport_Load(object sender, EventArgs e)
        {
            if (!Program.IsRTL)
                Text = Program.ResourceManager.GetString("rdoEmpInOut");
            try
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
                    User user = new User(wid);
                    foreach (DataRow dr in ReportingFunctions.GetRawRecordsFromDB(wid, sd.ToString("yyyy-MM-dd HH:mm:ss"), ed.ToString("yyyy-MM-dd HH:mm:ss")).Rows)
                        dataTable.Rows.Add(wid, user.Name, dr["LogDateTime"], dr["TypeOfDutyCode"], dr["VerifyMode"]);
                }
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.ProcessingMode = ProcessingMode.Local;
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("EMP_MOVES_REPORT", dataTable));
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
            // EmpMovesReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 335);
            this.Controls.Add(this.reportViewer1);
            this.Name = "EmpMovesReport";
            this.ShowInTaskbar = false;
            this.Text = "EmpMovesReport";
            this.Load += new System.EventHandler(this.EmpMovesReport_Load);
            this.ResumeLayout(false);

        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
    }
}

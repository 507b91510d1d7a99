using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Rennefen
{
    /// <summary>
    /// A report window of the reports screen: shows one table for the chosen workers and range in
    /// the report viewer, in the style of LateEarlyReport.
    /// </summary>
    public abstract class ReportViewerWindow : Form
    {
        protected DateTime sd;
        protected DateTime ed;
        protected string wids;
        private readonly string titleKey;
        private readonly string dataSetName;

        /// <summary>
        /// inTitleKey is the resource key of the window title, and inDataSetName must match the
        /// dataset name the report definition uses.
        /// </summary>
        protected ReportViewerWindow(string inwids, DateTime dtStart, DateTime dtEnd, string inTitleKey, string inDataSetName)
        {
            // RTL properties are set before InitializeComponent so the layout is built mirrored.
            Localizer.RightToLeftForm(this);
            InitializeComponent();

            sd = dtStart;
            ed = dtEnd;
            wids = inwids;
            titleKey = inTitleKey;
            dataSetName = inDataSetName;
        }

        // The rows the window shows.
        protected abstract DataTable GetReportTable();

        private void ReportViewerWindow_Load(object sender, EventArgs e)
        {
            Text = Program.ResourceManager.GetString(titleKey);
            try
            {
                // Clearing first keeps a second load from adding another source under the same
                // name.
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.ProcessingMode = ProcessingMode.Local;
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource(dataSetName, GetReportTable()));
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
            // ReportViewerWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 335);
            this.Controls.Add(this.reportViewer1);
            this.Name = GetType().Name;
            this.ShowInTaskbar = false;
            this.Text = GetType().Name;
            this.Load += new System.EventHandler(this.ReportViewerWindow_Load);
            this.ResumeLayout(false);
        }

        protected Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
    }
}

using System;
using System.Data;
using System.Windows.Forms;

namespace Rennefen
{
    /// <summary>
    /// Read-only grid of the monthly wage report for the chosen workers between sd and ed.
    /// </summary>
    public class MonthlySalaryInspect : Form
    {
        string wids;
        DateTime sd, ed;
        public MonthlySalaryInspect(string inwids, DateTime dtStart, DateTime dtEnd)
        {
            // RTL properties are set before InitializeComponent so the layout is built mirrored.
            Localizer.RightToLeftForm(this);
            InitializeComponent();

            wids = inwids;
            sd = dtStart;
            ed = dtEnd;
        }

        private void MonthlySalaryInspect_Load(object sender, EventArgs e)
        {
            Text = Program.ResourceManager.GetString("Wages");
            try
            {
                // One row a worker: expected (dwh), accepted (awh) and worked (twh) hours and the
                // wage they give. A null result has already shown its own message.
                DataTable dt = ReportingFunctions.GetMonthlyWagesReport(wids, sd, ed);
                if (dt != null)
                    dgvRecords.DataSource = dt.DefaultView;
            }
            catch (Exception ex)
            {
                // A failure while building the report shows its message and leaves the grid empty.
                MessageBox.Show(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.dgvRecords = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRecords
            // 
            this.dgvRecords.AllowUserToAddRows = false;
            this.dgvRecords.AllowUserToDeleteRows = false;
            this.dgvRecords.BackgroundColor = System.Drawing.Color.White;
            this.dgvRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecords.Name = "dgvRecords";
            this.dgvRecords.ReadOnly = true;
            this.dgvRecords.TabIndex = 0;
            // 
            // MonthlySalaryInspect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 335);
            this.Controls.Add(this.dgvRecords);
            this.Name = "MonthlySalaryInspect";
            this.ShowInTaskbar = false;
            this.Text = "MonthlySalaryInspect";
            this.Load += new System.EventHandler(this.MonthlySalaryInspect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecords)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvRecords;
    }
}

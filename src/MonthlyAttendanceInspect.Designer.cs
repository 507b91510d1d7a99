namespace Rennefen
{
    partial class MonthlyAttendanceInspect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvRecords = new System.Windows.Forms.DataGridView();
            this.btnAddRecord = new System.Windows.Forms.Button();
            this.btnModifyRecord = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnLaunchReport = new System.Windows.Forms.Button();
            this.btnAddTimeOff = new System.Windows.Forms.Button();
            this.btnDeleteRecords = new System.Windows.Forms.Button();
            this.btnEmployeeDailyReport = new System.Windows.Forms.Button();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRecords
            // 
            this.dgvRecords.AllowUserToAddRows = false;
            this.dgvRecords.AllowUserToDeleteRows = false;
            this.dgvRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRecords.BackgroundColor = System.Drawing.Color.White;
            this.dgvRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecords.Location = new System.Drawing.Point(147, 10);
            this.dgvRecords.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvRecords.Name = "dgvRecords";
            this.dgvRecords.ReadOnly = true;
            this.dgvRecords.RowTemplate.Height = 26;
            this.dgvRecords.Size = new System.Drawing.Size(765, 420);
            this.dgvRecords.TabIndex = 0;
            this.dgvRecords.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvRecords_DataBindingComplete);
            // 
            // btnAddRecord
            // 
            this.btnAddRecord.BackColor = System.Drawing.Color.FromArgb(234, 210, 172);
            this.btnAddRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddRecord.Location = new System.Drawing.Point(10, 11);
            this.btnAddRecord.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAddRecord.Name = "btnAddRecord";
            this.btnAddRecord.Size = new System.Drawing.Size(121, 34);
            this.btnAddRecord.TabIndex = 1;
            this.btnAddRecord.Text = "Add Record";
            this.btnAddRecord.UseVisualStyleBackColor = false;
            this.btnAddRecord.Click += new System.EventHandler(this.btnAddRecord_Click);
            // 
            // btnModifyRecord
            // 
            this.btnModifyRecord.BackColor = System.Drawing.Color.FromArgb(234, 210, 172);
            this.btnModifyRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModifyRecord.Location = new System.Drawing.Point(10, 58);
            this.btnModifyRecord.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnModifyRecord.Name = "btnModifyRecord";
            this.btnModifyRecord.Size = new System.Drawing.Size(121, 34);
            this.btnModifyRecord.TabIndex = 2;
            this.btnModifyRecord.Text = "Modify Record";
            this.btnModifyRecord.UseVisualStyleBackColor = false;
            this.btnModifyRecord.Click += new System.EventHandler(this.btnModifyRecord_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(234, 210, 172);
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(10, 348);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(121, 82);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnLaunchReport
            // 
            this.btnLaunchReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLaunchReport.BackColor = System.Drawing.Color.FromArgb(234, 210, 172);
            this.btnLaunchReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLaunchReport.Location = new System.Drawing.Point(147, 436);
            this.btnLaunchReport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLaunchReport.Name = "btnLaunchReport";
            this.btnLaunchReport.Size = new System.Drawing.Size(140, 34);
            this.btnLaunchReport.TabIndex = 4;
            this.btnLaunchReport.Text = "Report";
            this.btnLaunchReport.UseVisualStyleBackColor = false;
            this.btnLaunchReport.Click += new System.EventHandler(this.btnLaunchReport_Click);
            // 
            // btnAddTimeOff
            // 
            this.btnAddTimeOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddTimeOff.BackColor = System.Drawing.Color.FromArgb(234, 210, 172);
            this.btnAddTimeOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddTimeOff.Location = new System.Drawing.Point(10, 254);
            this.btnAddTimeOff.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAddTimeOff.Name = "btnAddTimeOff";
            this.btnAddTimeOff.Size = new System.Drawing.Size(121, 34);
            this.btnAddTimeOff.TabIndex = 5;
            this.btnAddTimeOff.Text = "Add Time Off";
            this.btnAddTimeOff.UseVisualStyleBackColor = false;
            this.btnAddTimeOff.Click += new System.EventHandler(this.btnAddTimeOff_Click);
            // 
            // btnDeleteRecords
            // 
            this.btnDeleteRecords.BackColor = System.Drawing.Color.FromArgb(234, 210, 172);
            this.btnDeleteRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteRecords.Location = new System.Drawing.Point(12, 110);
            this.btnDeleteRecords.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDeleteRecords.Name = "btnDeleteRecords";
            this.btnDeleteRecords.Size = new System.Drawing.Size(121, 59);
            this.btnDeleteRecords.TabIndex = 6;
            this.btnDeleteRecords.Text = "Delete Records";
            this.btnDeleteRecords.UseVisualStyleBackColor = false;
            this.btnDeleteRecords.Click += new System.EventHandler(this.btnDeleteRecords_Click);
            // 
            // btnEmployeeDailyReport
            // 
            this.btnEmployeeDailyReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEmployeeDailyReport.BackColor = System.Drawing.Color.FromArgb(234, 210, 172);
            this.btnEmployeeDailyReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmployeeDailyReport.Location = new System.Drawing.Point(596, 436);
            this.btnEmployeeDailyReport.Name = "btnEmployeeDailyReport";
            this.btnEmployeeDailyReport.Size = new System.Drawing.Size(316, 33);
            this.btnEmployeeDailyReport.TabIndex = 7;
            this.btnEmployeeDailyReport.Text = "Employee Daily Report";
            this.btnEmployeeDailyReport.UseVisualStyleBackColor = false;
            this.btnEmployeeDailyReport.Click += new System.EventHandler(this.btnEmployeeDailyReport_Click);
            // 
            // sfd
            // 
            this.sfd.DefaultExt = "xlsx";
            this.sfd.Filter = "Excel files (*.xlsx)|*.xlsx";
            // 
            // MonthlyAttendanceInspect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(922, 479);
            this.Controls.Add(this.btnEmployeeDailyReport);
            this.Controls.Add(this.btnDeleteRecords);
            this.Controls.Add(this.btnAddTimeOff);
            this.Controls.Add(this.btnLaunchReport);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnModifyRecord);
            this.Controls.Add(this.btnAddRecord);
            this.Controls.Add(this.dgvRecords);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MonthlyAttendanceInspect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Monthly Attendance Inspect";
            this.Load += new System.EventHandler(this.MonthlyAttendanceInspect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecords)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvRecords;
        private System.Windows.Forms.Button btnAddRecord;
        private System.Windows.Forms.Button btnModifyRecord;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnLaunchReport;
        private System.Windows.Forms.Button btnAddTimeOff;
        private System.Windows.Forms.Button btnDeleteRecords;
        private System.Windows.Forms.Button btnEmployeeDailyReport;
        private System.Windows.Forms.SaveFileDialog sfd;
    }
}

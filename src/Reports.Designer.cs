namespace Rennefen
{
    partial class Reports
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.grbReportType = new System.Windows.Forms.GroupBox();
            this.rdoEmployeeTimeoff = new System.Windows.Forms.RadioButton();
            this.rdoIncorrectInputs = new System.Windows.Forms.RadioButton();
            this.rdoWages = new System.Windows.Forms.RadioButton();
            this.rdoOverTime = new System.Windows.Forms.RadioButton();
            this.rdoEmpInOut = new System.Windows.Forms.RadioButton();
            this.rdoTOMINS = new System.Windows.Forms.RadioButton();
            this.rdoLateEarlyDailyTotals = new System.Windows.Forms.RadioButton();
            this.rdoLateEarlyTotals = new System.Windows.Forms.RadioButton();
            this.rdoMonthlyAttendance = new System.Windows.Forms.RadioButton();
            this.btnLaunchReport = new System.Windows.Forms.Button();
            this.cbWorkers = new Rennefen.CheckedComboBox();
            this.grbReportType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.AutoSize = true;
            this.lblEmployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeName.ForeColor = System.Drawing.Color.Black;
            this.lblEmployeeName.Location = new System.Drawing.Point(12, 39);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(79, 19);
            this.lblEmployeeName.TabIndex = 0;
            this.lblEmployeeName.Text = "EmployeeN";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "dd/MM/yyyy";
            this.dtpStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(209, 79);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.RightToLeftLayout = true;
            this.dtpStart.Size = new System.Drawing.Size(172, 27);
            this.dtpStart.TabIndex = 3;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "dd/MM/yyyy";
            this.dtpEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(209, 118);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.RightToLeftLayout = true;
            this.dtpEnd.Size = new System.Drawing.Size(172, 27);
            this.dtpEnd.TabIndex = 5;
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.ForeColor = System.Drawing.Color.Black;
            this.lblFrom.Location = new System.Drawing.Point(12, 79);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(58, 19);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "FromDate";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.ForeColor = System.Drawing.Color.Black;
            this.lblTo.Location = new System.Drawing.Point(12, 118);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(57, 19);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "ToDate";
            // 
            // grbReportType
            // 
            this.grbReportType.Controls.Add(this.rdoEmployeeTimeoff);
            this.grbReportType.Controls.Add(this.rdoIncorrectInputs);
            this.grbReportType.Controls.Add(this.rdoWages);
            this.grbReportType.Controls.Add(this.rdoOverTime);
            this.grbReportType.Controls.Add(this.rdoEmpInOut);
            this.grbReportType.Controls.Add(this.rdoTOMINS);
            this.grbReportType.Controls.Add(this.rdoLateEarlyDailyTotals);
            this.grbReportType.Controls.Add(this.rdoLateEarlyTotals);
            this.grbReportType.Controls.Add(this.rdoMonthlyAttendance);
            this.grbReportType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbReportType.ForeColor = System.Drawing.Color.Black;
            this.grbReportType.Location = new System.Drawing.Point(625, 26);
            this.grbReportType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbReportType.Name = "grbReportType";
            this.grbReportType.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grbReportType.Size = new System.Drawing.Size(328, 343);
            this.grbReportType.TabIndex = 6;
            this.grbReportType.TabStop = false;
            this.grbReportType.Text = "Report Type";
            // 
            // rdoEmployeeTimeoff
            // 
            this.rdoEmployeeTimeoff.AutoSize = true;
            this.rdoEmployeeTimeoff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoEmployeeTimeoff.ForeColor = System.Drawing.Color.Black;
            this.rdoEmployeeTimeoff.Location = new System.Drawing.Point(32, 250);
            this.rdoEmployeeTimeoff.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoEmployeeTimeoff.Name = "rdoEmployeeTimeoff";
            this.rdoEmployeeTimeoff.Size = new System.Drawing.Size(120, 23);
            this.rdoEmployeeTimeoff.TabIndex = 7;
            this.rdoEmployeeTimeoff.Text = "EmpTimeoff";
            this.rdoEmployeeTimeoff.UseVisualStyleBackColor = true;
            // 
            // rdoIncorrectInputs
            // 
            this.rdoIncorrectInputs.AutoSize = true;
            this.rdoIncorrectInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoIncorrectInputs.ForeColor = System.Drawing.Color.Black;
            this.rdoIncorrectInputs.Location = new System.Drawing.Point(32, 221);
            this.rdoIncorrectInputs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoIncorrectInputs.Name = "rdoIncorrectInputs";
            this.rdoIncorrectInputs.Size = new System.Drawing.Size(113, 23);
            this.rdoIncorrectInputs.TabIndex = 6;
            this.rdoIncorrectInputs.Text = "InCorrect";
            this.rdoIncorrectInputs.UseVisualStyleBackColor = true;
            // 
            // rdoWages
            // 
            this.rdoWages.AutoSize = true;
            this.rdoWages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoWages.ForeColor = System.Drawing.Color.Black;
            this.rdoWages.Location = new System.Drawing.Point(32, 155);
            this.rdoWages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoWages.Name = "rdoWages";
            this.rdoWages.Size = new System.Drawing.Size(111, 23);
            this.rdoWages.TabIndex = 4;
            this.rdoWages.Text = "Wages";
            this.rdoWages.UseVisualStyleBackColor = true;
            // 
            // rdoOverTime
            // 
            this.rdoOverTime.AutoSize = true;
            this.rdoOverTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoOverTime.ForeColor = System.Drawing.Color.Black;
            this.rdoOverTime.Location = new System.Drawing.Point(32, 277);
            this.rdoOverTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoOverTime.Name = "rdoOverTime";
            this.rdoOverTime.Size = new System.Drawing.Size(182, 23);
            this.rdoOverTime.TabIndex = 8;
            this.rdoOverTime.Text = "OverTimeReport";
            this.rdoOverTime.UseVisualStyleBackColor = true;
            this.rdoOverTime.Visible = false;
            // 
            // rdoEmpInOut
            // 
            this.rdoEmpInOut.AutoSize = true;
            this.rdoEmpInOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoEmpInOut.ForeColor = System.Drawing.Color.Black;
            this.rdoEmpInOut.Location = new System.Drawing.Point(32, 122);
            this.rdoEmpInOut.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoEmpInOut.Name = "rdoEmpInOut";
            this.rdoEmpInOut.Size = new System.Drawing.Size(112, 23);
            this.rdoEmpInOut.TabIndex = 3;
            this.rdoEmpInOut.Text = "EmpMoves";
            this.rdoEmpInOut.UseVisualStyleBackColor = true;
            // 
            // rdoTOMINS
            // 
            this.rdoTOMINS.AutoSize = true;
            this.rdoTOMINS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoTOMINS.ForeColor = System.Drawing.Color.Black;
            this.rdoTOMINS.Location = new System.Drawing.Point(32, 188);
            this.rdoTOMINS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoTOMINS.Name = "rdoTOMINS";
            this.rdoTOMINS.Size = new System.Drawing.Size(146, 23);
            this.rdoTOMINS.TabIndex = 5;
            this.rdoTOMINS.Text = "RemoteReports";
            this.rdoTOMINS.UseVisualStyleBackColor = true;
            // 
            // rdoLateEarlyDailyTotals
            // 
            this.rdoLateEarlyDailyTotals.AutoSize = true;
            this.rdoLateEarlyDailyTotals.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoLateEarlyDailyTotals.ForeColor = System.Drawing.Color.Black;
            this.rdoLateEarlyDailyTotals.Location = new System.Drawing.Point(32, 89);
            this.rdoLateEarlyDailyTotals.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoLateEarlyDailyTotals.Name = "rdoLateEarlyDailyTotals";
            this.rdoLateEarlyDailyTotals.Size = new System.Drawing.Size(278, 23);
            this.rdoLateEarlyDailyTotals.TabIndex = 2;
            this.rdoLateEarlyDailyTotals.Text = "LateEarlyDailyTotals";
            this.rdoLateEarlyDailyTotals.UseVisualStyleBackColor = true;
            // 
            // rdoLateEarlyTotals
            // 
            this.rdoLateEarlyTotals.AutoSize = true;
            this.rdoLateEarlyTotals.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoLateEarlyTotals.ForeColor = System.Drawing.Color.Black;
            this.rdoLateEarlyTotals.Location = new System.Drawing.Point(32, 56);
            this.rdoLateEarlyTotals.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoLateEarlyTotals.Name = "rdoLateEarlyTotals";
            this.rdoLateEarlyTotals.Size = new System.Drawing.Size(241, 23);
            this.rdoLateEarlyTotals.TabIndex = 1;
            this.rdoLateEarlyTotals.Text = "LateEarlyTotals";
            this.rdoLateEarlyTotals.UseVisualStyleBackColor = true;
            // 
            // rdoMonthlyAttendance
            // 
            this.rdoMonthlyAttendance.AutoSize = true;
            this.rdoMonthlyAttendance.Checked = true;
            this.rdoMonthlyAttendance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoMonthlyAttendance.ForeColor = System.Drawing.Color.Black;
            this.rdoMonthlyAttendance.Location = new System.Drawing.Point(32, 23);
            this.rdoMonthlyAttendance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoMonthlyAttendance.Name = "rdoMonthlyAttendance";
            this.rdoMonthlyAttendance.Size = new System.Drawing.Size(113, 23);
            this.rdoMonthlyAttendance.TabIndex = 0;
            this.rdoMonthlyAttendance.TabStop = true;
            this.rdoMonthlyAttendance.Text = "Attendance";
            this.rdoMonthlyAttendance.UseVisualStyleBackColor = true;
            // 
            // btnLaunchReport
            // 
            this.btnLaunchReport.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnLaunchReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLaunchReport.Location = new System.Drawing.Point(353, 468);
            this.btnLaunchReport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLaunchReport.Name = "btnLaunchReport";
            this.btnLaunchReport.Size = new System.Drawing.Size(391, 50);
            this.btnLaunchReport.TabIndex = 7;
            this.btnLaunchReport.Text = "Launch Report";
            this.btnLaunchReport.UseVisualStyleBackColor = false;
            this.btnLaunchReport.Click += new System.EventHandler(this.btnLaunchReport_Click);
            // 
            // cbWorkers
            // 
            this.cbWorkers.CheckOnClick = true;
            this.cbWorkers.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbWorkers.DropDownHeight = 1;
            this.cbWorkers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbWorkers.FormattingEnabled = true;
            this.cbWorkers.IntegralHeight = false;
            this.cbWorkers.Location = new System.Drawing.Point(209, 39);
            this.cbWorkers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbWorkers.Name = "cbWorkers";
            this.cbWorkers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbWorkers.Size = new System.Drawing.Size(356, 28);
            this.cbWorkers.TabIndex = 1;
            this.cbWorkers.ValueSeparator = ", ";
            this.cbWorkers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cbWorkers_ItemCheck);
            // 
            // Reports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ClientSize = new System.Drawing.Size(1095, 569);
            this.Controls.Add(this.btnLaunchReport);
            this.Controls.Add(this.grbReportType);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.lblEmployeeName);
            this.Controls.Add(this.cbWorkers);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "Reports";
            this.ShowIcon = false;
            this.Text = "Reports";
            this.Load += new System.EventHandler(this.Reports_Load);
            this.grbReportType.ResumeLayout(false);
            this.grbReportType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CheckedComboBox cbWorkers;
        private System.Windows.Forms.Label lblEmployeeName;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.GroupBox grbReportType;
        private System.Windows.Forms.RadioButton rdoLateEarlyTotals;
        private System.Windows.Forms.RadioButton rdoMonthlyAttendance;
        private System.Windows.Forms.Button btnLaunchReport;
        private System.Windows.Forms.RadioButton rdoLateEarlyDailyTotals;
        private System.Windows.Forms.RadioButton rdoEmpInOut;
        private System.Windows.Forms.RadioButton rdoTOMINS;
        private System.Windows.Forms.RadioButton rdoOverTime;
        private System.Windows.Forms.RadioButton rdoWages;
        private System.Windows.Forms.RadioButton rdoIncorrectInputs;
        private System.Windows.Forms.RadioButton rdoEmployeeTimeoff;
    }
}

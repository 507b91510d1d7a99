/*
 * Shows a small modal dialog for recording one employee's departure date. The caller passes an id
 * and a display name. On load, the captions come from Program.ResourceManager and the name appears
 * in a disabled text box. Save builds a TerminationRecord from the id and the picked date, exposes
 * it through TerminationDate and closes with DialogResult.OK. Cancel closes and leaves
 * TerminationDate unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using Rennefen.Classes;

namespace Rennefen
{
   public partial class TermEmp : Form
   {
        /// <summary>
        /// Employee id from the caller, copied into the record's wid on save.
        /// </summary>
        private string pwid;
        private string pwname;
        /// <summary>
        /// Stays null until Save is clicked or the public setter assigns it.
        /// </summary>
        private TerminationRecord terminationRecord;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblEmployeeName;
        private System.Windows.Forms.TextBox txtEmpName;
        private System.Windows.Forms.DateTimePicker dtpLastDay;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblDepartureDate;

        /// <summary>
        /// Both arguments are stored as given, without null or empty checks.
        /// </summary>
        public TermEmp(string wid,string wname)  
        {
            Localizer.RightToLeftForm(this);
            InitializeComponent();
            pwid = wid;
            pwname = wname;
        }
       // Closes the form.
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Read it only after the dialog returns OK, since Cancel never assigns it.
        /// </summary>
        public TerminationRecord TerminationDate
        {
            get { return terminationRecord; }
            set { terminationRecord = value; }
        }

        // Stores the selected departure date for the employee and closes the form with OK.
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            TerminationRecord a = new TerminationRecord();

            a.wid = pwid;
            // Formats the picked date as year-month-day, which the save reads back in any culture,
            // e.g. 5 March 2024 becomes "2024-03-05". The time part of Value is dropped.
            a.terminationdate = dtpLastDay.Value.ToString("yyyy-MM-dd");

            TerminationDate = a;

            // Callers test this result before trusting TerminationDate.
            DialogResult = DialogResult.OK;

            Close();
        }

        // Loads the localized captions and the employee name.
        private void TermEmp_Load(object sender, System.EventArgs e)
        {
            // Right-to-left languages take their captions from the resources too.
            string departureText = Program.ResourceManager.GetString("DepartureDate");
            // GetString returns null for a missing key, which leaves the caption empty.
            lblDepartureDate.Text = departureText;
            // One resource string serves as both the window title and the date label.
            Text = departureText;
            lblEmployeeName.Text =Program.ResourceManager.GetString("EmployeeName");
            btnSave.Text = Program.ResourceManager.GetString("Save");
            btnClose.Text = Program.ResourceManager.GetString("Close");
            txtEmpName.Text = pwname;
        }

        // Disposes the form. 
        protected override void Dispose( bool disposing )
        {
            // Only an explicit dispose releases the components container; the finalizer path skips
            // managed objects.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        #region Windows Form Designer generated code

        // Required method for Designer support - do not modify the contents of this method.
        private void InitializeComponent()
        {
            lblEmployeeName = new System.Windows.Forms.Label();
            txtEmpName = new System.Windows.Forms.TextBox();
            dtpLastDay = new System.Windows.Forms.DateTimePicker();
            lblDepartureDate = new System.Windows.Forms.Label();
            btnSave = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblEmployeeName
            // 
            lblEmployeeName.AutoSize = true;
            lblEmployeeName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblEmployeeName.ForeColor = Color.Black;
            lblEmployeeName.Location = new Point(69, 23);
            lblEmployeeName.Name = "lblEmployeeName";
            lblEmployeeName.Size = new Size(79, 19);
            lblEmployeeName.TabIndex = 0;
            lblEmployeeName.Text = "Employee Name:";
            // 
            // txtEmpName
            // 
            txtEmpName.Enabled = false;
            txtEmpName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtEmpName.Location = new Point(174, 15);
            txtEmpName.Margin = new Padding(3, 2, 3, 2);
            txtEmpName.Name = "txtEmpName";
            txtEmpName.Size = new Size(229, 27);
            txtEmpName.TabIndex = 1;
            // 
            // dtpLastDay
            // 
            dtpLastDay.CustomFormat = "dd/MM/yyyy";
            dtpLastDay.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dtpLastDay.Format = DateTimePickerFormat.Custom;
            dtpLastDay.Location = new Point(174, 56);
            dtpLastDay.Margin = new Padding(3, 2, 3, 2);
            dtpLastDay.Name = "dtpLastDay";
            dtpLastDay.RightToLeftLayout = true;
            dtpLastDay.Size = new Size(229, 27);
            dtpLastDay.TabIndex = 2;
            // 
            // lblDepartureDate
            // 
            lblDepartureDate.AutoSize = true;
            lblDepartureDate.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblDepartureDate.ForeColor = Color.Black;
            lblDepartureDate.Location = new Point(69, 62);
            lblDepartureDate.Name = "lblDepartureDate";
            lblDepartureDate.Size = new Size(77, 19);
            lblDepartureDate.TabIndex = 5;
            lblDepartureDate.Text = "Departure:";
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.PapayaWhip;
            btnSave.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnSave.Location = new Point(111, 116);
            btnSave.Margin = new Padding(3, 2, 3, 2);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(89, 37);
            btnSave.TabIndex = 3;
            btnSave.Text = "O&K";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.PapayaWhip;
            btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnClose.Location = new Point(287, 116);
            btnClose.Margin = new Padding(3, 2, 3, 2);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(89, 37);
            btnClose.TabIndex = 4;
            btnClose.Text = "&Cancel";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // TermEmp
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.LightSkyBlue;
            ClientSize = new Size(482, 164);
            Controls.Add(lblDepartureDate);
            Controls.Add(btnClose);
            Controls.Add(btnSave);
            Controls.Add(dtpLastDay);
            Controls.Add(txtEmpName);
            Controls.Add(lblEmployeeName);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(3, 2, 3, 2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TermEmp";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Departure Date";
            Load += TermEmp_Load;
            ResumeLayout(false);
            PerformLayout();

        }
		#endregion
   }
}

using System.Windows.Forms;

namespace Rennefen
{
    partial class AddEvent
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
            this.cbWorkers = new Rennefen.CheckedComboBox();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.cbEventType = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblEventDate = new System.Windows.Forms.Label();
            this.lblEventType = new System.Windows.Forms.Label();
            this.dtpEvent = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // cbWorkers
            // 
            this.cbWorkers.CheckOnClick = true;
            this.cbWorkers.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbWorkers.DropDownHeight = 1;
            this.cbWorkers.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.cbWorkers.FormattingEnabled = true;
            this.cbWorkers.IntegralHeight = false;
            this.cbWorkers.Location = new System.Drawing.Point(245, 8);
            this.cbWorkers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbWorkers.Name = "cbWorkers";
            this.cbWorkers.Size = new System.Drawing.Size(173, 28);
            this.cbWorkers.TabIndex = 0;
            this.cbWorkers.ValueSeparator = ",";
            this.cbWorkers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cbWorkers_ItemCheck);
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.AutoSize = true;
            this.lblEmployeeName.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.lblEmployeeName.ForeColor = System.Drawing.Color.Black;
            this.lblEmployeeName.Location = new System.Drawing.Point(57, 10);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(79, 19);
            this.lblEmployeeName.TabIndex = 1;
            this.lblEmployeeName.Text = "Employee : ";
            // 
            // cbEventType
            // 
            this.cbEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEventType.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.cbEventType.FormattingEnabled = true;
            this.cbEventType.Items.AddRange(new object[] {
            "on duty",
            "off duty",
            "sick leave",
            "leave"});
            this.cbEventType.Location = new System.Drawing.Point(244, 85);
            this.cbEventType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbEventType.Name = "cbEventType";
            this.cbEventType.Size = new System.Drawing.Size(173, 27);
            this.cbEventType.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnSave.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.btnSave.Location = new System.Drawing.Point(135, 129);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 33);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnCancel.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.btnCancel.Location = new System.Drawing.Point(273, 129);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 33);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblEventDate
            // 
            this.lblEventDate.AutoSize = true;
            this.lblEventDate.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.lblEventDate.ForeColor = System.Drawing.Color.Black;
            this.lblEventDate.Location = new System.Drawing.Point(57, 47);
            this.lblEventDate.Name = "lblEventDate";
            this.lblEventDate.Size = new System.Drawing.Size(81, 19);
            this.lblEventDate.TabIndex = 6;
            this.lblEventDate.Text = "Event Date:";
            // 
            // lblEventType
            // 
            this.lblEventType.AutoSize = true;
            this.lblEventType.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.lblEventType.ForeColor = System.Drawing.Color.Black;
            this.lblEventType.Location = new System.Drawing.Point(57, 87);
            this.lblEventType.Name = "lblEventType";
            this.lblEventType.Size = new System.Drawing.Size(68, 19);
            this.lblEventType.TabIndex = 7;
            this.lblEventType.Text = "Vacation:";
            // 
            // dtpEvent
            // 
            this.dtpEvent.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtpEvent.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEvent.Location = new System.Drawing.Point(245, 47);
            this.dtpEvent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpEvent.Name = "dtpEvent";
            this.dtpEvent.RightToLeftLayout = true;
            this.dtpEvent.Size = new System.Drawing.Size(172, 27);
            this.dtpEvent.TabIndex = 8;
            this.dtpEvent.Font = new System.Drawing.Font("Times New Roman", 12F);
            // 
            // AddEvent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ClientSize = new System.Drawing.Size(494, 172);
            this.Controls.Add(this.cbWorkers);
            this.Controls.Add(this.lblEventDate);
            this.Controls.Add(this.lblEmployeeName);
            this.Controls.Add(this.cbEventType);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblEventType);
            this.Controls.Add(this.dtpEvent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Load += new System.EventHandler(this.AddEvent_Load);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEvent";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Event";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CheckedComboBox cbWorkers;
        private System.Windows.Forms.Label lblEmployeeName;
        private System.Windows.Forms.ComboBox cbEventType;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblEventDate;
        private System.Windows.Forms.Label lblEventType;
        private System.Windows.Forms.DateTimePicker dtpEvent;
    }
}

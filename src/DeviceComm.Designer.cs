namespace Rennefen
{
    partial class DeviceComm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tcDeviceComm;
        private System.Windows.Forms.TabPage tExchData;
        private System.Windows.Forms.TabPage tpDeviceComm;
        private System.Windows.Forms.Button btnExportUsers;
        private System.Windows.Forms.Button btnImportUsers;
        private System.Windows.Forms.Button btnImportAttData;
        private System.Windows.Forms.Button btnClearDatabase;
        private System.Windows.Forms.Button btnClearAdmins;
        private System.Windows.Forms.Button btnRestartDevice;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblClock;
        private System.Windows.Forms.Button btnSynchClocks;
        private System.Windows.Forms.Button btnClearDeviceData;
        private System.Windows.Forms.ComboBox cbMachine;
        private System.Windows.Forms.GroupBox grpUSB;
        private System.Windows.Forms.Button btnImportUSBUsers;
        private System.Windows.Forms.Button btnImportUSBLogs;
        private System.Windows.Forms.GroupBox grpClockDevice;
        private System.Windows.Forms.OpenFileDialog ofdImportUSB;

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
            this.tcDeviceComm = new System.Windows.Forms.TabControl();
            this.tExchData = new System.Windows.Forms.TabPage();
            this.grpUSB = new System.Windows.Forms.GroupBox();
            this.btnImportUSBUsers = new System.Windows.Forms.Button();
            this.btnImportUSBLogs = new System.Windows.Forms.Button();
            this.grpClockDevice = new System.Windows.Forms.GroupBox();
            this.btnImportAttData = new System.Windows.Forms.Button();
            this.btnExportUsers = new System.Windows.Forms.Button();
            this.btnImportUsers = new System.Windows.Forms.Button();
            this.tpDeviceComm = new System.Windows.Forms.TabPage();
            this.btnSynchClocks = new System.Windows.Forms.Button();
            this.btnClearDeviceData = new System.Windows.Forms.Button();
            this.btnClearDatabase = new System.Windows.Forms.Button();
            this.btnClearAdmins = new System.Windows.Forms.Button();
            this.btnRestartDevice = new System.Windows.Forms.Button();
            this.lblState = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblClock = new System.Windows.Forms.Label();
            this.cbMachine = new System.Windows.Forms.ComboBox();
            this.ofdImportUSB = new System.Windows.Forms.OpenFileDialog();
            this.tcDeviceComm.SuspendLayout();
            this.tExchData.SuspendLayout();
            this.grpUSB.SuspendLayout();
            this.grpClockDevice.SuspendLayout();
            this.tpDeviceComm.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcDeviceComm
            // 
            this.tcDeviceComm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcDeviceComm.Controls.Add(this.tExchData);
            this.tcDeviceComm.Controls.Add(this.tpDeviceComm);
            this.tcDeviceComm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tcDeviceComm.Location = new System.Drawing.Point(0, 205);
            this.tcDeviceComm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tcDeviceComm.Name = "tcDeviceComm";
            this.tcDeviceComm.RightToLeftLayout = true;
            this.tcDeviceComm.SelectedIndex = 0;
            this.tcDeviceComm.Size = new System.Drawing.Size(933, 439);
            this.tcDeviceComm.TabIndex = 0;
            // 
            // tExchData
            // 
            this.tExchData.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tExchData.Controls.Add(this.grpUSB);
            this.tExchData.Controls.Add(this.grpClockDevice);
            this.tExchData.Location = new System.Drawing.Point(4, 28);
            this.tExchData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tExchData.Name = "tExchData";
            this.tExchData.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tExchData.Size = new System.Drawing.Size(925, 407);
            this.tExchData.TabIndex = 0;
            this.tExchData.Text = "Exchange Data";
            // 
            // grpUSB
            // 
            this.grpUSB.Controls.Add(this.btnImportUSBUsers);
            this.grpUSB.Controls.Add(this.btnImportUSBLogs);
            this.grpUSB.Location = new System.Drawing.Point(333, 47);
            this.grpUSB.Name = "grpUSB";
            this.grpUSB.Size = new System.Drawing.Size(215, 288);
            this.grpUSB.TabIndex = 12;
            this.grpUSB.TabStop = false;
            this.grpUSB.Text = "USB";
            // 
            // btnImportUSBUsers
            // 
            this.btnImportUSBUsers.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnImportUSBUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportUSBUsers.Location = new System.Drawing.Point(18, 146);
            this.btnImportUSBUsers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnImportUSBUsers.Name = "btnImportUSBUsers";
            this.btnImportUSBUsers.Size = new System.Drawing.Size(171, 69);
            this.btnImportUSBUsers.TabIndex = 11;
            this.btnImportUSBUsers.Text = "Import USB Users";
            this.btnImportUSBUsers.UseVisualStyleBackColor = false;
            this.btnImportUSBUsers.Visible = false;
            this.btnImportUSBUsers.Click += new System.EventHandler(this.btnImportUSBUsers_Click);
            // 
            // btnImportUSBLogs
            // 
            this.btnImportUSBLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportUSBLogs.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnImportUSBLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportUSBLogs.Location = new System.Drawing.Point(18, 49);
            this.btnImportUSBLogs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnImportUSBLogs.Name = "btnImportUSBLogs";
            this.btnImportUSBLogs.Size = new System.Drawing.Size(171, 69);
            this.btnImportUSBLogs.TabIndex = 11;
            this.btnImportUSBLogs.Text = "Import USB Logs";
            this.btnImportUSBLogs.UseVisualStyleBackColor = false;
            this.btnImportUSBLogs.Click += new System.EventHandler(this.btnImportUSBLogs_Click);
            // 
            // grpClockDevice
            // 
            this.grpClockDevice.Controls.Add(this.btnImportAttData);
            this.grpClockDevice.Controls.Add(this.btnExportUsers);
            this.grpClockDevice.Controls.Add(this.btnImportUsers);
            this.grpClockDevice.Location = new System.Drawing.Point(17, 47);
            this.grpClockDevice.Name = "grpClockDevice";
            this.grpClockDevice.Size = new System.Drawing.Size(224, 299);
            this.grpClockDevice.TabIndex = 11;
            this.grpClockDevice.TabStop = false;
            this.grpClockDevice.Text = "Clock Device";
            // 
            // btnImportAttData
            // 
            this.btnImportAttData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportAttData.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnImportAttData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportAttData.Location = new System.Drawing.Point(34, 51);
            this.btnImportAttData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnImportAttData.Name = "btnImportAttData";
            this.btnImportAttData.Size = new System.Drawing.Size(171, 69);
            this.btnImportAttData.TabIndex = 8;
            this.btnImportAttData.Text = "Import Attendances";
            this.btnImportAttData.UseVisualStyleBackColor = false;
            this.btnImportAttData.Click += new System.EventHandler(this.btnImportAttData_Click);
            // 
            // btnExportUsers
            // 
            this.btnExportUsers.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnExportUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportUsers.Location = new System.Drawing.Point(34, 213);
            this.btnExportUsers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExportUsers.Name = "btnExportUsers";
            this.btnExportUsers.Size = new System.Drawing.Size(171, 69);
            this.btnExportUsers.TabIndex = 10;
            this.btnExportUsers.Text = "Export Users";
            this.btnExportUsers.UseVisualStyleBackColor = false;
            this.btnExportUsers.Visible = false;
            this.btnExportUsers.Click += new System.EventHandler(this.btnExportUsers_Click);
            // 
            // btnImportUsers
            // 
            this.btnImportUsers.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnImportUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportUsers.Location = new System.Drawing.Point(34, 129);
            this.btnImportUsers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnImportUsers.Name = "btnImportUsers";
            this.btnImportUsers.Size = new System.Drawing.Size(171, 69);
            this.btnImportUsers.TabIndex = 9;
            this.btnImportUsers.Text = "Import Users";
            this.btnImportUsers.UseVisualStyleBackColor = false;
            this.btnImportUsers.Click += new System.EventHandler(this.btnImportUsers_Click);
            // 
            // tpDeviceComm
            // 
            this.tpDeviceComm.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tpDeviceComm.Controls.Add(this.btnSynchClocks);
            this.tpDeviceComm.Controls.Add(this.btnClearDeviceData);
            this.tpDeviceComm.Controls.Add(this.btnClearDatabase);
            this.tpDeviceComm.Controls.Add(this.btnClearAdmins);
            this.tpDeviceComm.Controls.Add(this.btnRestartDevice);
            this.tpDeviceComm.Location = new System.Drawing.Point(4, 28);
            this.tpDeviceComm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpDeviceComm.Name = "tpDeviceComm";
            this.tpDeviceComm.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpDeviceComm.Size = new System.Drawing.Size(925, 407);
            this.tpDeviceComm.TabIndex = 1;
            this.tpDeviceComm.Text = "Device";
            // 
            // btnSynchClocks
            // 
            this.btnSynchClocks.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnSynchClocks.Location = new System.Drawing.Point(27, 125);
            this.btnSynchClocks.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSynchClocks.Name = "btnSynchClocks";
            this.btnSynchClocks.Size = new System.Drawing.Size(201, 62);
            this.btnSynchClocks.TabIndex = 4;
            this.btnSynchClocks.Text = "Synchronize Clock";
            this.btnSynchClocks.UseVisualStyleBackColor = false;
            this.btnSynchClocks.Click += new System.EventHandler(this.btnSynchClocks_Click);
            // 
            // btnClearDeviceData
            // 
            this.btnClearDeviceData.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnClearDeviceData.Location = new System.Drawing.Point(703, 35);
            this.btnClearDeviceData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClearDeviceData.Name = "btnClearDeviceData";
            this.btnClearDeviceData.Size = new System.Drawing.Size(201, 62);
            this.btnClearDeviceData.TabIndex = 3;
            this.btnClearDeviceData.Text = "Clear Device Data";
            this.btnClearDeviceData.UseVisualStyleBackColor = false;
            this.btnClearDeviceData.Click += new System.EventHandler(this.btnClearDeviceData_Click);
            // 
            // btnClearDatabase
            // 
            this.btnClearDatabase.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnClearDatabase.Location = new System.Drawing.Point(703, 104);
            this.btnClearDatabase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClearDatabase.Name = "btnClearDatabase";
            this.btnClearDatabase.Size = new System.Drawing.Size(201, 62);
            this.btnClearDatabase.TabIndex = 2;
            this.btnClearDatabase.Text = "Clear Database";
            this.btnClearDatabase.UseVisualStyleBackColor = false;
            this.btnClearDatabase.Click += new System.EventHandler(this.btnClearDatabase_Click);
            // 
            // btnClearAdmins
            // 
            this.btnClearAdmins.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnClearAdmins.Location = new System.Drawing.Point(27, 215);
            this.btnClearAdmins.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClearAdmins.Name = "btnClearAdmins";
            this.btnClearAdmins.Size = new System.Drawing.Size(201, 62);
            this.btnClearAdmins.TabIndex = 1;
            this.btnClearAdmins.Text = "Clear Admins";
            this.btnClearAdmins.UseVisualStyleBackColor = false;
            this.btnClearAdmins.Click += new System.EventHandler(this.btnClearAdmins_Click);
            // 
            // btnRestartDevice
            // 
            this.btnRestartDevice.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnRestartDevice.Location = new System.Drawing.Point(27, 35);
            this.btnRestartDevice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRestartDevice.Name = "btnRestartDevice";
            this.btnRestartDevice.Size = new System.Drawing.Size(201, 62);
            this.btnRestartDevice.TabIndex = 0;
            this.btnRestartDevice.Text = "Restart Device";
            this.btnRestartDevice.UseVisualStyleBackColor = false;
            this.btnRestartDevice.Click += new System.EventHandler(this.btnRestartDevice_Click);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = System.Drawing.Color.PapayaWhip;
            this.lblState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblState.ForeColor = System.Drawing.Color.Black;
            this.lblState.Location = new System.Drawing.Point(276, 70);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(91, 21);
            this.lblState.TabIndex = 15;
            this.lblState.Text = "Disconnected";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(52, 70);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(45, 19);
            this.lblStatus.TabIndex = 14;
            this.lblStatus.Text = "State";
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnDisconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisconnect.Location = new System.Drawing.Point(481, 117);
            this.btnDisconnect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(139, 39);
            this.btnDisconnect.TabIndex = 13;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = false;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.Location = new System.Drawing.Point(276, 117);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(141, 39);
            this.btnConnect.TabIndex = 12;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblClock
            // 
            this.lblClock.AutoSize = true;
            this.lblClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClock.ForeColor = System.Drawing.Color.Black;
            this.lblClock.Location = new System.Drawing.Point(52, 33);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new System.Drawing.Size(46, 19);
            this.lblClock.TabIndex = 8;
            this.lblClock.Text = "Clock";
            // 
            // cbMachine
            // 
            this.cbMachine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(210)))), ((int)(((byte)(172)))));
            this.cbMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMachine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMachine.FormattingEnabled = true;
            this.cbMachine.Location = new System.Drawing.Point(276, 30);
            this.cbMachine.Name = "cbMachine";
            this.cbMachine.Size = new System.Drawing.Size(276, 27);
            this.cbMachine.TabIndex = 17;
            // 
            // ofdImportUSB
            // 
            this.ofdImportUSB.Filter = "All files (*.*)|*.*";
            // 
            // DeviceComm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ClientSize = new System.Drawing.Size(933, 635);
            this.Controls.Add(this.cbMachine);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnDisconnect);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lblClock);
            this.Controls.Add(this.tcDeviceComm);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "DeviceComm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Device Communication";
            this.Load += new System.EventHandler(this.DeviceComm_Load);
            this.tcDeviceComm.ResumeLayout(false);
            this.tExchData.ResumeLayout(false);
            this.grpUSB.ResumeLayout(false);
            this.grpClockDevice.ResumeLayout(false);
            this.tpDeviceComm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

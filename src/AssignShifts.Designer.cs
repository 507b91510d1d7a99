using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class AssignShifts : Form
    {
        /// <summary>
        /// Builds the four tabs; three grids end in hidden ID and status columns, status shown as
        /// "NEW" when empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.tcUserShifts = new TabControl();
            this.tpAssignNew = new TabPage();
            this.btnSave = new Button();
            this.lblShiftEndDate = new Label();
            this.lblShiftStartDate = new Label();
            this.lblShift = new Label();
            this.lblWorkerName = new Label();
            this.cbShifts = new ComboBox();
            this.chklstWorkers = new CheckedListBox();
            this.dtpEnd = new DateTimePicker();
            this.dtpStart = new DateTimePicker();
            this.tpEditUserAssignment = new TabPage();
            this.lblEmployeeShifts = new Label();
            this.lblWorkerName2 = new Label();
            this.cbUser = new ComboBox();
            this.dgvUserShifts = new DataGridView();
            this.clUserShiftName = new DataGridViewTextBoxColumn();
            this.clDelUserShift = new DataGridViewButtonColumn();
            this.clUserShiftID = new DataGridViewTextBoxColumn();
            this.clUserShiftStatus = new DataGridViewTextBoxColumn();
            this.tpShiftsSetup = new TabPage();
            this.lblShifts = new Label();
            this.btnAddShift = new Button();
            this.btnSaveShifts = new Button();
            this.dgvShifts = new DataGridView();
            this.clShiftID = new DataGridViewTextBoxColumn();
            this.clShiftName = new DataGridViewTextBoxColumn();
            this.clInTime = new DataGridViewTextBoxColumn();
            this.clOutTime = new DataGridViewTextBoxColumn();
            this.clStartIn = new DataGridViewTextBoxColumn();
            this.clEndIn = new DataGridViewTextBoxColumn();
            this.clStartOut = new DataGridViewTextBoxColumn();
            this.clEndOut = new DataGridViewTextBoxColumn();
            this.clInLateLimit = new DataGridViewTextBoxColumn();
            this.clOutEarlyLimit = new DataGridViewTextBoxColumn();
            this.clSunday = new DataGridViewCheckBoxColumn();
            this.clMonday = new DataGridViewCheckBoxColumn();
            this.clTuesday = new DataGridViewCheckBoxColumn();
            this.clWednesday = new DataGridViewCheckBoxColumn();
            this.clThursday = new DataGridViewCheckBoxColumn();
            this.clFriday = new DataGridViewCheckBoxColumn();
            this.clSaturday = new DataGridViewCheckBoxColumn();
            this.clDelRow = new DataGridViewButtonColumn();
            this.clStatus = new DataGridViewTextBoxColumn();
            this.tpReccuringBreaks = new TabPage();
            this.grpDailyBreaks = new GroupBox();
            this.btnAddDB = new Button();
            this.lblEmployeeName = new Label();
            this.lblDisplayTo = new Label();
            this.lblDisplayFrom = new Label();
            this.cbDBEmp = new ComboBox();
            this.dtpDBEnd = new DateTimePicker();
            this.dgvDB = new DataGridView();
            this.clDBDESCR = new DataGridViewTextBoxColumn();
            this.clDBStartTime = new DataGridViewTextBoxColumn();
            this.clDBEndTime = new DataGridViewTextBoxColumn();
            this.clDBAbsent = new DataGridViewCheckBoxColumn();
            this.clDBDelRow = new DataGridViewButtonColumn();
            this.clDBID = new DataGridViewTextBoxColumn();
            this.clDBStatus = new DataGridViewTextBoxColumn();
            this.btnSaveDB = new Button();
            this.dtpDBStart = new DateTimePicker();
            this.cdShifts = new ColorDialog();
            this.bsData = new BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new DataGridViewTextBoxColumn();
            this.tcUserShifts.SuspendLayout();
            this.tpAssignNew.SuspendLayout();
            this.tpEditUserAssignment.SuspendLayout();
            ((ISupportInitialize)(this.dgvUserShifts)).BeginInit();
            this.tpShiftsSetup.SuspendLayout();
            ((ISupportInitialize)(this.dgvShifts)).BeginInit();
            this.tpReccuringBreaks.SuspendLayout();
            this.grpDailyBreaks.SuspendLayout();
            ((ISupportInitialize)(this.dgvDB)).BeginInit();
            ((ISupportInitialize)(this.bsData)).BeginInit();
            this.SuspendLayout();
            //
            // tcUserShifts
            //
            this.tcUserShifts.Controls.Add(this.tpAssignNew);
            this.tcUserShifts.Controls.Add(this.tpEditUserAssignment);
            this.tcUserShifts.Controls.Add(this.tpShiftsSetup);
            this.tcUserShifts.Controls.Add(this.tpReccuringBreaks);
            this.tcUserShifts.Dock = DockStyle.Fill;
            this.tcUserShifts.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tcUserShifts.Location = new Point(0, 0);
            this.tcUserShifts.Margin = new Padding(3, 2, 3, 2);
            this.tcUserShifts.Name = "tcUserShifts";
            this.tcUserShifts.RightToLeft = RightToLeft.No;
            this.tcUserShifts.SelectedIndex = 0;
            this.tcUserShifts.Size = new Size(1040, 559);
            this.tcUserShifts.TabIndex = 0;
            //
            // tpAssignNew
            //
            this.tpAssignNew.BackColor = SystemColors.ButtonFace;
            this.tpAssignNew.Controls.Add(this.btnSave);
            this.tpAssignNew.Controls.Add(this.lblShiftEndDate);
            this.tpAssignNew.Controls.Add(this.lblShiftStartDate);
            this.tpAssignNew.Controls.Add(this.lblShift);
            this.tpAssignNew.Controls.Add(this.lblWorkerName);
            this.tpAssignNew.Controls.Add(this.cbShifts);
            this.tpAssignNew.Controls.Add(this.chklstWorkers);
            this.tpAssignNew.Controls.Add(this.dtpEnd);
            this.tpAssignNew.Controls.Add(this.dtpStart);
            this.tpAssignNew.Location = new Point(4, 28);
            this.tpAssignNew.Margin = new Padding(3, 2, 3, 2);
            this.tpAssignNew.Name = "tpAssignNew";
            this.tpAssignNew.Padding = new Padding(3, 2, 3, 2);
            this.tpAssignNew.Size = new Size(1032, 527);
            this.tpAssignNew.TabIndex = 0;
            this.tpAssignNew.Text = "Assign New";
            this.tpAssignNew.Click += new EventHandler(this.tpAssignNew_Click);
            //
            // btnSave
            //
            this.btnSave.BackColor = Color.LightGray;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(369, 342);
            this.btnSave.Margin = new Padding(3, 2, 3, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(323, 37);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "&Save for the selected employees";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // lblShiftEndDate
            //
            this.lblShiftEndDate.AutoSize = true;
            this.lblShiftEndDate.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShiftEndDate.ForeColor = Color.Black;
            this.lblShiftEndDate.Location = new Point(299, 188);
            this.lblShiftEndDate.Name = "lblShiftEndDate";
            this.lblShiftEndDate.Size = new Size(147, 19);
            this.lblShiftEndDate.TabIndex = 14;
            this.lblShiftEndDate.Text = "[dd/mm/yyyy HH:MM]";
            //
            // lblShiftStartDate
            //
            this.lblShiftStartDate.AutoSize = true;
            this.lblShiftStartDate.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShiftStartDate.ForeColor = Color.Black;
            this.lblShiftStartDate.Location = new Point(299, 122);
            this.lblShiftStartDate.Name = "lblShiftStartDate";
            this.lblShiftStartDate.Size = new Size(148, 19);
            this.lblShiftStartDate.TabIndex = 13;
            this.lblShiftStartDate.Text = "[dd/mm/yyyy HH:MM]";
            //
            // lblShift
            //
            this.lblShift.AutoSize = true;
            this.lblShift.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShift.ForeColor = Color.Black;
            this.lblShift.Location = new Point(299, 56);
            this.lblShift.Name = "lblShift";
            this.lblShift.Size = new Size(46, 19);
            this.lblShift.TabIndex = 12;
            this.lblShift.Text = "Shift";
            //
            // lblWorkerName
            //
            this.lblWorkerName.AutoSize = true;
            this.lblWorkerName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWorkerName.ForeColor = Color.Black;
            this.lblWorkerName.Location = new Point(26, 20);
            this.lblWorkerName.Name = "lblWorkerName";
            this.lblWorkerName.Size = new Size(89, 19);
            this.lblWorkerName.TabIndex = 11;
            this.lblWorkerName.Text = "Worker Name";
            //
            // cbShifts
            //
            this.cbShifts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbShifts.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbShifts.FormattingEnabled = true;
            this.cbShifts.Location = new Point(540, 56);
            this.cbShifts.Margin = new Padding(3, 2, 3, 2);
            this.cbShifts.Name = "cbShifts";
            this.cbShifts.Size = new Size(186, 27);
            this.cbShifts.TabIndex = 10;
            //
            // chklstWorkers
            //
            this.chklstWorkers.CheckOnClick = true;
            this.chklstWorkers.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chklstWorkers.FormattingEnabled = true;
            this.chklstWorkers.Location = new Point(26, 51);
            this.chklstWorkers.Margin = new Padding(3, 2, 3, 2);
            this.chklstWorkers.Name = "chklstWorkers";
            this.chklstWorkers.Size = new Size(175, 436);
            this.chklstWorkers.TabIndex = 9;
            this.chklstWorkers.ItemCheck += new ItemCheckEventHandler(this.chklstWorkers_ItemCheck);
            this.chklstWorkers.SelectedValueChanged += new EventHandler(this.chklstWorkers_SelectedValueChanged);
            //
            // dtpEnd
            //
            this.dtpEnd.CustomFormat = "dd-MMM-yyyy hh:mm tt";
            this.dtpEnd.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new Point(540, 188);
            this.dtpEnd.Margin = new Padding(3, 2, 3, 2);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.ShowUpDown = true;
            this.dtpEnd.Size = new Size(183, 27);
            this.dtpEnd.TabIndex = 7;
            this.dtpEnd.ValueChanged += new EventHandler(this.dtpEnd_ValueChanged);
            //
            // dtpStart
            //
            this.dtpStart.CustomFormat = "dd-MMM-yyyy hh:mm tt";
            this.dtpStart.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpStart.Format = DateTimePickerFormat.Custom;
            this.dtpStart.Location = new Point(540, 122);
            this.dtpStart.Margin = new Padding(3, 2, 3, 2);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.ShowUpDown = true;
            this.dtpStart.Size = new Size(183, 27);
            this.dtpStart.TabIndex = 6;
            this.dtpStart.ValueChanged += new EventHandler(this.dtpStart_ValueChanged);
            //
            // tpEditUserAssignment
            //
            this.tpEditUserAssignment.BackColor = SystemColors.ButtonFace;
            this.tpEditUserAssignment.Controls.Add(this.lblEmployeeShifts);
            this.tpEditUserAssignment.Controls.Add(this.lblWorkerName2);
            this.tpEditUserAssignment.Controls.Add(this.cbUser);
            this.tpEditUserAssignment.Controls.Add(this.dgvUserShifts);
            this.tpEditUserAssignment.Location = new Point(4, 28);
            this.tpEditUserAssignment.Margin = new Padding(3, 2, 3, 2);
            this.tpEditUserAssignment.Name = "tpEditUserAssignment";
            this.tpEditUserAssignment.Padding = new Padding(3, 2, 3, 2);
            this.tpEditUserAssignment.Size = new Size(1032, 527);
            this.tpEditUserAssignment.TabIndex = 1;
            this.tpEditUserAssignment.Text = "Edit User Assignment";
            //
            // lblEmployeeShifts
            //
            this.lblEmployeeShifts.AutoSize = true;
            this.lblEmployeeShifts.BackColor = SystemColors.ButtonFace;
            this.lblEmployeeShifts.ForeColor = Color.Black;
            this.lblEmployeeShifts.Location = new Point(25, 115);
            this.lblEmployeeShifts.Name = "lblEmployeeShifts";
            this.lblEmployeeShifts.Size = new Size(107, 19);
            this.lblEmployeeShifts.TabIndex = 15;
            this.lblEmployeeShifts.Text = "Employee Shifts";
            //
            // lblWorkerName2
            //
            this.lblWorkerName2.AutoSize = true;
            this.lblWorkerName2.BackColor = SystemColors.ButtonFace;
            this.lblWorkerName2.ForeColor = Color.Black;
            this.lblWorkerName2.Location = new Point(25, 39);
            this.lblWorkerName2.Name = "lblWorkerName2";
            this.lblWorkerName2.Size = new Size(89, 19);
            this.lblWorkerName2.TabIndex = 14;
            this.lblWorkerName2.Text = "Worker Name";
            //
            // cbUser
            //
            this.cbUser.BackColor = Color.DarkGray;
            this.cbUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUser.FormattingEnabled = true;
            this.cbUser.Location = new Point(201, 39);
            this.cbUser.Margin = new Padding(3, 2, 3, 2);
            this.cbUser.Name = "cbUser";
            this.cbUser.Size = new Size(199, 27);
            this.cbUser.TabIndex = 13;
            this.cbUser.SelectedIndexChanged += new EventHandler(this.cbUser_SelectedIndexChanged);
            //
            // dgvUserShifts
            //
            this.dgvUserShifts.AllowUserToAddRows = false;
            this.dgvUserShifts.AllowUserToDeleteRows = false;
            this.dgvUserShifts.AllowUserToResizeRows = false;
            this.dgvUserShifts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUserShifts.BackgroundColor = Color.DarkGray;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvUserShifts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUserShifts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUserShifts.Columns.AddRange(new DataGridViewColumn[] { this.clUserShiftName, this.clDelUserShift, this.clUserShiftID, this.clUserShiftStatus });
            this.dgvUserShifts.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvUserShifts.Location = new Point(201, 115);
            this.dgvUserShifts.Margin = new Padding(3, 2, 3, 2);
            this.dgvUserShifts.Name = "dgvUserShifts";
            this.dgvUserShifts.RowHeadersVisible = false;
            this.dgvUserShifts.RowTemplate.Height = 26;
            this.dgvUserShifts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvUserShifts.Size = new Size(786, 280);
            this.dgvUserShifts.TabIndex = 12;
            this.dgvUserShifts.CellContentClick += new DataGridViewCellEventHandler(this.dgvUserShifts_CellContentClick);
            this.dgvUserShifts.CellValueChanged += new DataGridViewCellEventHandler(this.dgvUserShifts_CellValueChanged);
            //
            // clUserShiftName
            //
            this.clUserShiftName.HeaderText = "Shift Name";
            this.clUserShiftName.Name = "clUserShiftName";
            this.clUserShiftName.ReadOnly = true;
            this.clUserShiftName.Resizable = DataGridViewTriState.True;
            //
            // clDelUserShift
            //
            this.clDelUserShift.HeaderText = "Delete";
            this.clDelUserShift.Name = "clDelUserShift";
            this.clDelUserShift.Text = "X";
            this.clDelUserShift.UseColumnTextForButtonValue = true;
            //
            // clUserShiftID
            //
            this.clUserShiftID.HeaderText = "SH_ID";
            this.clUserShiftID.Name = "clUserShiftID";
            this.clUserShiftID.Visible = false;
            //
            // clUserShiftStatus
            //
            dataGridViewCellStyle2.NullValue = "NEW";
            this.clUserShiftStatus.DefaultCellStyle = dataGridViewCellStyle2;
            this.clUserShiftStatus.HeaderText = "CM_STATUS";
            this.clUserShiftStatus.Name = "clUserShiftStatus";
            this.clUserShiftStatus.Visible = false;
            //
            // tpShiftsSetup
            //
            this.tpShiftsSetup.BackColor = SystemColors.ButtonFace;
            this.tpShiftsSetup.Controls.Add(this.lblShifts);
            this.tpShiftsSetup.Controls.Add(this.btnAddShift);
            this.tpShiftsSetup.Controls.Add(this.btnSaveShifts);
            this.tpShiftsSetup.Controls.Add(this.dgvShifts);
            this.tpShiftsSetup.Location = new Point(4, 35);
            this.tpShiftsSetup.Margin = new Padding(3, 2, 3, 2);
            this.tpShiftsSetup.Name = "tpShiftsSetup";
            this.tpShiftsSetup.Size = new Size(1032, 520);
            this.tpShiftsSetup.TabIndex = 2;
            this.tpShiftsSetup.Text = "Shifts Setup";
            //
            // lblShifts
            //
            this.lblShifts.AutoSize = true;
            this.lblShifts.BackColor = SystemColors.ButtonFace;
            this.lblShifts.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblShifts.ForeColor = Color.Black;
            this.lblShifts.Location = new Point(8, 38);
            this.lblShifts.Name = "lblShifts";
            this.lblShifts.Size = new Size(72, 24);
            this.lblShifts.TabIndex = 9;
            this.lblShifts.Text = "Shifts";
            //
            // btnAddShift
            //
            this.btnAddShift.BackColor = Color.LightGray;
            this.btnAddShift.Location = new Point(8, 383);
            this.btnAddShift.Margin = new Padding(3, 2, 3, 2);
            this.btnAddShift.Name = "btnAddShift";
            this.btnAddShift.Size = new Size(157, 33);
            this.btnAddShift.TabIndex = 7;
            this.btnAddShift.Text = "&Add New              ";
            this.btnAddShift.UseVisualStyleBackColor = false;
            this.btnAddShift.Click += new EventHandler(this.btnAddShift_Click);
            //
            // btnSaveShifts
            //
            this.btnSaveShifts.BackColor = Color.LightGray;
            this.btnSaveShifts.Location = new Point(939, 383);
            this.btnSaveShifts.Margin = new Padding(3, 2, 3, 2);
            this.btnSaveShifts.Name = "btnSaveShifts";
            this.btnSaveShifts.Size = new Size(79, 33);
            this.btnSaveShifts.TabIndex = 6;
            this.btnSaveShifts.Text = "&Save";
            this.btnSaveShifts.UseVisualStyleBackColor = false;
            this.btnSaveShifts.Click += new EventHandler(this.btnSaveShifts_Click);
            //
            // dgvShifts
            //
            this.dgvShifts.AllowUserToAddRows = false;
            this.dgvShifts.AllowUserToDeleteRows = false;
            this.dgvShifts.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvShifts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvShifts.BackgroundColor = Color.DarkGray;
            this.dgvShifts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShifts.Columns.AddRange(new DataGridViewColumn[] { this.clShiftID, this.clShiftName, this.clInTime, this.clOutTime, this.clStartIn, this.clEndIn, this.clStartOut, this.clEndOut, this.clInLateLimit, this.clOutEarlyLimit, this.clSunday, this.clMonday, this.clTuesday, this.clWednesday, this.clThursday, this.clFriday, this.clSaturday, this.clDelRow, this.clStatus });
            this.dgvShifts.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvShifts.Location = new Point(7, 81);
            this.dgvShifts.Margin = new Padding(3, 2, 3, 2);
            this.dgvShifts.Name = "dgvShifts";
            this.dgvShifts.RowHeadersVisible = false;
            this.dgvShifts.RowTemplate.Height = 26;
            this.dgvShifts.Size = new Size(1017, 272);
            this.dgvShifts.TabIndex = 5;
            this.dgvShifts.CellContentClick += new DataGridViewCellEventHandler(this.dgvShifts_CellContentClick);
            this.dgvShifts.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgvShifts_CellMouseClick);
            this.dgvShifts.CellValueChanged += new DataGridViewCellEventHandler(this.dgvShifts_CellValueChanged);
            //
            // clShiftID
            //
            this.clShiftID.HeaderText = "SHIFT_ID";
            this.clShiftID.Name = "clShiftID";
            this.clShiftID.Visible = false;
            //
            // clShiftName
            //
            this.clShiftName.HeaderText = "Shift Name";
            this.clShiftName.Name = "clShiftName";
            //
            // clInTime
            //
            this.clInTime.HeaderText = "In Time";
            this.clInTime.Name = "clInTime";
            //
            // clOutTime
            //
            this.clOutTime.HeaderText = "Out Time";
            this.clOutTime.Name = "clOutTime";
            //
            // clStartIn
            //
            this.clStartIn.HeaderText = "In From";
            this.clStartIn.Name = "clStartIn";
            //
            // clEndIn
            //
            this.clEndIn.HeaderText = "In To";
            this.clEndIn.Name = "clEndIn";
            //
            // clStartOut
            //
            this.clStartOut.HeaderText = "Out From";
            this.clStartOut.Name = "clStartOut";
            //
            // clEndOut
            //
            this.clEndOut.HeaderText = "Out To";
            this.clEndOut.Name = "clEndOut";
            //
            // clInLateLimit
            //
            this.clInLateLimit.HeaderText = "In Late Limit";
            this.clInLateLimit.Name = "clInLateLimit";
            //
            // clOutEarlyLimit
            //
            this.clOutEarlyLimit.HeaderText = "Out Early";
            this.clOutEarlyLimit.Name = "clOutEarlyLimit";
            //
            // clSunday
            //
            this.clSunday.HeaderText = "Sunday";
            this.clSunday.Name = "clSunday";
            //
            // clMonday
            //
            this.clMonday.HeaderText = "Monday";
            this.clMonday.Name = "clMonday";
            //
            // clTuesday
            //
            this.clTuesday.HeaderText = "Tuesday";
            this.clTuesday.Name = "clTuesday";
            //
            // clWednesday
            //
            this.clWednesday.HeaderText = "Wednesday";
            this.clWednesday.Name = "clWednesday";
            //
            // clThursday
            //
            this.clThursday.HeaderText = "Thursday";
            this.clThursday.Name = "clThursday";
            //
            // clFriday
            //
            this.clFriday.HeaderText = "Friday";
            this.clFriday.Name = "clFriday";
            //
            // clSaturday
            //
            this.clSaturday.HeaderText = "Saturday";
            this.clSaturday.Name = "clSaturday";
            //
            // clDelRow
            //
            this.clDelRow.HeaderText = "Delete";
            this.clDelRow.Name = "clDelRow";
            this.clDelRow.Text = "X";
            this.clDelRow.UseColumnTextForButtonValue = true;
            //
            // clStatus
            //
            this.clStatus.HeaderText = "Status";
            this.clStatus.Name = "clStatus";
            this.clStatus.Visible = false;
            //
            // tpReccuringBreaks
            //
            this.tpReccuringBreaks.BackColor = SystemColors.ButtonFace;
            this.tpReccuringBreaks.Controls.Add(this.grpDailyBreaks);
            this.tpReccuringBreaks.Location = new Point(4, 28);
            this.tpReccuringBreaks.Margin = new Padding(3, 2, 3, 2);
            this.tpReccuringBreaks.Name = "tpReccuringBreaks";
            this.tpReccuringBreaks.Padding = new Padding(3, 2, 3, 2);
            this.tpReccuringBreaks.Size = new Size(1032, 527);
            this.tpReccuringBreaks.TabIndex = 3;
            this.tpReccuringBreaks.Text = "Recurring Breaks";
            //
            // grpDailyBreaks
            //
            this.grpDailyBreaks.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grpDailyBreaks.BackColor = SystemColors.ButtonFace;
            this.grpDailyBreaks.Controls.Add(this.btnAddDB);
            this.grpDailyBreaks.Controls.Add(this.lblEmployeeName);
            this.grpDailyBreaks.Controls.Add(this.lblDisplayTo);
            this.grpDailyBreaks.Controls.Add(this.lblDisplayFrom);
            this.grpDailyBreaks.Controls.Add(this.cbDBEmp);
            this.grpDailyBreaks.Controls.Add(this.dtpDBEnd);
            this.grpDailyBreaks.Controls.Add(this.dgvDB);
            this.grpDailyBreaks.Controls.Add(this.btnSaveDB);
            this.grpDailyBreaks.Controls.Add(this.dtpDBStart);
            this.grpDailyBreaks.ForeColor = Color.Black;
            this.grpDailyBreaks.Location = new Point(19, 28);
            this.grpDailyBreaks.Margin = new Padding(3, 2, 3, 2);
            this.grpDailyBreaks.Name = "grpDailyBreaks";
            this.grpDailyBreaks.Padding = new Padding(3, 2, 3, 2);
            this.grpDailyBreaks.Size = new Size(994, 487);
            this.grpDailyBreaks.TabIndex = 10;
            this.grpDailyBreaks.TabStop = false;
            this.grpDailyBreaks.Text = "       Daily Breaks";
            //
            // btnAddDB
            //
            this.btnAddDB.BackColor = Color.LightGray;
            this.btnAddDB.ForeColor = Color.Black;
            this.btnAddDB.Location = new Point(7, 433);
            this.btnAddDB.Margin = new Padding(3, 2, 3, 2);
            this.btnAddDB.Name = "btnAddDB";
            this.btnAddDB.Size = new Size(166, 36);
            this.btnAddDB.TabIndex = 13;
            this.btnAddDB.Text = "&Add New          ";
            this.btnAddDB.UseVisualStyleBackColor = false;
            this.btnAddDB.Click += new EventHandler(this.btnAddDB_Click);
            //
            // lblEmployeeName
            //
            this.lblEmployeeName.AutoSize = true;
            this.lblEmployeeName.BackColor = Color.Transparent;
            this.lblEmployeeName.ForeColor = Color.Black;
            this.lblEmployeeName.Location = new Point(18, 32);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new Size(79, 19);
            this.lblEmployeeName.TabIndex = 11;
            this.lblEmployeeName.Text = "Employee";
            //
            // lblDisplayTo
            //
            this.lblDisplayTo.AutoSize = true;
            this.lblDisplayTo.ForeColor = Color.Black;
            this.lblDisplayTo.Location = new Point(588, 62);
            this.lblDisplayTo.Name = "lblDisplayTo";
            this.lblDisplayTo.Size = new Size(98, 19);
            this.lblDisplayTo.TabIndex = 12;
            this.lblDisplayTo.Text = "Display To";
            //
            // lblDisplayFrom
            //
            this.lblDisplayFrom.AutoSize = true;
            this.lblDisplayFrom.ForeColor = Color.Black;
            this.lblDisplayFrom.Location = new Point(588, 24);
            this.lblDisplayFrom.Name = "lblDisplayFrom";
            this.lblDisplayFrom.Size = new Size(99, 19);
            this.lblDisplayFrom.TabIndex = 11;
            this.lblDisplayFrom.Text = "Display From";
            //
            // cbDBEmp
            //
            this.cbDBEmp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDBEmp.FormattingEnabled = true;
            this.cbDBEmp.Location = new Point(213, 32);
            this.cbDBEmp.Margin = new Padding(3, 2, 3, 2);
            this.cbDBEmp.Name = "cbDBEmp";
            this.cbDBEmp.Size = new Size(181, 27);
            this.cbDBEmp.TabIndex = 9;
            this.cbDBEmp.SelectedIndexChanged += new EventHandler(this.cbDBEmp_SelectedIndexChanged);
            //
            // dtpDBEnd
            //
            this.dtpDBEnd.CalendarFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dtpDBEnd.Format = DateTimePickerFormat.Short;
            this.dtpDBEnd.Location = new Point(772, 62);
            this.dtpDBEnd.Margin = new Padding(3, 2, 3, 2);
            this.dtpDBEnd.Name = "dtpDBEnd";
            this.dtpDBEnd.ShowUpDown = true;
            this.dtpDBEnd.Size = new Size(167, 27);
            this.dtpDBEnd.TabIndex = 10;
            this.dtpDBEnd.ValueChanged += new EventHandler(this.dtpDBEnd_ValueChanged);
            //
            // dgvDB
            //
            this.dgvDB.AllowUserToAddRows = false;
            this.dgvDB.AllowUserToDeleteRows = false;
            this.dgvDB.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvDB.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDB.BackgroundColor = Color.DarkGray;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvDB.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDB.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDB.Columns.AddRange(new DataGridViewColumn[] { this.clDBDESCR, this.clDBStartTime, this.clDBEndTime, this.clDBAbsent, this.clDBDelRow, this.clDBID, this.clDBStatus });
            this.dgvDB.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvDB.Location = new Point(6, 141);
            this.dgvDB.Margin = new Padding(3, 2, 3, 2);
            this.dgvDB.Name = "dgvDB";
            this.dgvDB.RowHeadersVisible = false;
            this.dgvDB.RowTemplate.Height = 26;
            this.dgvDB.Size = new Size(984, 288);
            this.dgvDB.TabIndex = 7;
            this.dgvDB.CellContentClick += new DataGridViewCellEventHandler(this.dgvDB_CellContentClick);
            this.dgvDB.CellValueChanged += new DataGridViewCellEventHandler(this.dgvDB_CellValueChanged);
            //
            // clDBDESCR
            //
            this.clDBDESCR.FillWeight = 99.16405F;
            this.clDBDESCR.HeaderText = "Description";
            this.clDBDESCR.Name = "clDBDESCR";
            //
            // clDBStartTime
            //
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "HH:mm";
            dataGridViewCellStyle4.NullValue = "00:00";
            this.clDBStartTime.DefaultCellStyle = dataGridViewCellStyle4;
            this.clDBStartTime.FillWeight = 25F;
            this.clDBStartTime.HeaderText = "Starts @";
            this.clDBStartTime.Name = "clDBStartTime";
            //
            // clDBEndTime
            //
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "HH:mm";
            dataGridViewCellStyle5.NullValue = "00:00";
            this.clDBEndTime.DefaultCellStyle = dataGridViewCellStyle5;
            this.clDBEndTime.FillWeight = 25F;
            this.clDBEndTime.HeaderText = "Ends @";
            this.clDBEndTime.Name = "clDBEndTime";
            //
            // clDBAbsent
            //
            this.clDBAbsent.FillWeight = 25F;
            this.clDBAbsent.HeaderText = "Absent";
            this.clDBAbsent.Name = "clDBAbsent";
            //
            // clDBDelRow
            //
            this.clDBDelRow.FillWeight = 50F;
            this.clDBDelRow.HeaderText = "Delete";
            this.clDBDelRow.Name = "clDBDelRow";
            this.clDBDelRow.Text = "X";
            this.clDBDelRow.UseColumnTextForButtonValue = true;
            //
            // clDBID
            //
            this.clDBID.HeaderText = "DB_ID";
            this.clDBID.Name = "clDBID";
            this.clDBID.Visible = false;
            //
            // clDBStatus
            //
            dataGridViewCellStyle6.NullValue = "NEW";
            this.clDBStatus.DefaultCellStyle = dataGridViewCellStyle6;
            this.clDBStatus.HeaderText = "CM_STATUS";
            this.clDBStatus.Name = "clDBStatus";
            this.clDBStatus.Visible = false;
            //
            // btnSaveDB
            //
            this.btnSaveDB.BackColor = Color.LightGray;
            this.btnSaveDB.ForeColor = Color.Black;
            this.btnSaveDB.Location = new Point(868, 433);
            this.btnSaveDB.Margin = new Padding(3, 2, 3, 2);
            this.btnSaveDB.Name = "btnSaveDB";
            this.btnSaveDB.Size = new Size(120, 36);
            this.btnSaveDB.TabIndex = 9;
            this.btnSaveDB.Text = "&Save Changes";
            this.btnSaveDB.UseVisualStyleBackColor = false;
            this.btnSaveDB.Click += new EventHandler(this.btnSaveDB_Click);
            //
            // dtpDBStart
            //
            this.dtpDBStart.CalendarFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dtpDBStart.Format = DateTimePickerFormat.Short;
            this.dtpDBStart.Location = new Point(772, 24);
            this.dtpDBStart.Margin = new Padding(3, 2, 3, 2);
            this.dtpDBStart.Name = "dtpDBStart";
            this.dtpDBStart.ShowUpDown = true;
            this.dtpDBStart.Size = new Size(167, 27);
            this.dtpDBStart.TabIndex = 8;
            this.dtpDBStart.ValueChanged += new EventHandler(this.dtpDBStart_ValueChanged);
            //
            // dataGridViewTextBoxColumn1
            //
            this.dataGridViewTextBoxColumn1.HeaderText = "Shift Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 354;
            //
            // dataGridViewTextBoxColumn2
            //
            this.dataGridViewTextBoxColumn2.HeaderText = "Description";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            //
            // dataGridViewTextBoxColumn3
            //
            dataGridViewCellStyle7.NullValue = "NEW";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn3.HeaderText = "Starts @";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            //
            // dataGridViewTextBoxColumn4
            //
            this.dataGridViewTextBoxColumn4.HeaderText = "Ends @";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            this.dataGridViewTextBoxColumn4.Width = 68;
            //
            // dataGridViewTextBoxColumn5
            //
            this.dataGridViewTextBoxColumn5.HeaderText = "Out To";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 68;
            //
            // dataGridViewTextBoxColumn6
            //
            this.dataGridViewTextBoxColumn6.HeaderText = "Out To";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 68;
            //
            // dataGridViewTextBoxColumn7
            //
            this.dataGridViewTextBoxColumn7.HeaderText = "Delete";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 68;
            //
            // dataGridViewTextBoxColumn8
            //
            this.dataGridViewTextBoxColumn8.HeaderText = "Status";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 68;
            //
            // dataGridViewTextBoxColumn9
            //
            this.dataGridViewTextBoxColumn9.HeaderText = "Sunday";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 68;
            //
            // dataGridViewTextBoxColumn10
            //
            this.dataGridViewTextBoxColumn10.HeaderText = "Saturday";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Width = 68;
            //
            // dataGridViewTextBoxColumn11
            //
            this.dataGridViewTextBoxColumn11.HeaderText = "Thursday";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.Width = 68;
            //
            // dataGridViewTextBoxColumn12
            //
            this.dataGridViewTextBoxColumn12.HeaderText = "Wednesday";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Width = 67;
            //
            // dataGridViewTextBoxColumn13
            //
            this.dataGridViewTextBoxColumn13.HeaderText = "In Late Limit";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.Visible = false;
            this.dataGridViewTextBoxColumn13.Width = 67;
            //
            // dataGridViewTextBoxColumn14
            //
            this.dataGridViewTextBoxColumn14.HeaderText = "Out Early";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Visible = false;
            //
            // dataGridViewTextBoxColumn15
            //
            this.dataGridViewTextBoxColumn15.FillWeight = 99.49239F;
            this.dataGridViewTextBoxColumn15.HeaderText = "Out From";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.Width = 279;
            //
            // dataGridViewTextBoxColumn16
            //
            dataGridViewCellStyle8.Format = "HH:mm";
            dataGridViewCellStyle8.NullValue = "00:00";
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn16.FillWeight = 99.66998F;
            this.dataGridViewTextBoxColumn16.HeaderText = "In To";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.Width = 279;
            //
            // dataGridViewTextBoxColumn17
            //
            dataGridViewCellStyle9.Format = "HH:mm";
            dataGridViewCellStyle9.NullValue = "00:00";
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn17.FillWeight = 99.66998F;
            this.dataGridViewTextBoxColumn17.HeaderText = "In From";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.Width = 280;
            //
            // dataGridViewTextBoxColumn18
            //
            this.dataGridViewTextBoxColumn18.HeaderText = "Friday";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.Visible = false;
            //
            // dataGridViewTextBoxColumn19
            //
            dataGridViewCellStyle10.NullValue = "NEW";
            this.dataGridViewTextBoxColumn19.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn19.HeaderText = "Monday";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.Visible = false;
            //
            // AssignShifts
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonFace;
            this.ClientSize = new Size(1040, 559);
            this.Controls.Add(this.tcUserShifts);
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "AssignShifts";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Assigning Shifts to Selected Workers";
            this.Load += new EventHandler(this.AssignShifts_Load);
            this.tcUserShifts.ResumeLayout(false);
            this.tpAssignNew.ResumeLayout(false);
            this.tpAssignNew.PerformLayout();
            this.tpEditUserAssignment.ResumeLayout(false);
            this.tpEditUserAssignment.PerformLayout();
            ((ISupportInitialize)(this.dgvUserShifts)).EndInit();
            this.tpShiftsSetup.ResumeLayout(false);
            this.tpShiftsSetup.PerformLayout();
            ((ISupportInitialize)(this.dgvShifts)).EndInit();
            this.tpReccuringBreaks.ResumeLayout(false);
            this.grpDailyBreaks.ResumeLayout(false);
            this.grpDailyBreaks.PerformLayout();
            ((ISupportInitialize)(this.dgvDB)).EndInit();
            ((ISupportInitialize)(this.bsData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class Holidays : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvHolidays = new System.Windows.Forms.DataGridView();
            this.grpPublicHolidays = new System.Windows.Forms.GroupBox();
            this.dtpHolidayRangeStart = new System.Windows.Forms.DateTimePicker();
            this.dtpHolidayRangeEnd = new System.Windows.Forms.DateTimePicker();
            this.lblFromDateHoliday = new System.Windows.Forms.Label();
            this.lblToDateHoliday = new System.Windows.Forms.Label();
            this.btnSaveHoliday = new System.Windows.Forms.Button();
            this.btnHolidayAddNew = new System.Windows.Forms.Button();
            this.grpTimeOff = new System.Windows.Forms.GroupBox();
            this.dgvTO = new System.Windows.Forms.DataGridView();
            this.btnSaveTO = new System.Windows.Forms.Button();
            this.btnAddTO = new System.Windows.Forms.Button();
            this.dtpTOStart = new System.Windows.Forms.DateTimePicker();
            this.lblFromDateTO = new System.Windows.Forms.Label();
            this.lblToDateTO = new System.Windows.Forms.Label();
            this.dtpTOEnd = new System.Windows.Forms.DateTimePicker();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.cbEmp = new System.Windows.Forms.ComboBox();
            this.clHolidayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clHolidayDelRow = new System.Windows.Forms.DataGridViewButtonColumn();
            this.clHolidayID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clHolidayStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTOType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clTOReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAbsent = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clTODelRow = new System.Windows.Forms.DataGridViewButtonColumn();
            this.clTOID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTOStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHolidays)).BeginInit();
            this.grpPublicHolidays.SuspendLayout();
            this.grpTimeOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTO)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvHolidays
            // 
            this.dgvHolidays.AllowUserToAddRows = false;
            this.dgvHolidays.AllowUserToResizeColumns = false;
            this.dgvHolidays.AllowUserToResizeRows = false;
            this.dgvHolidays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvHolidays.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHolidays.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHolidays.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvHolidays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHolidays.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clHolidayName,
            this.clHolidayDelRow,
            this.clHolidayID,
            this.clHolidayStatus});
            this.dgvHolidays.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvHolidays.Location = new System.Drawing.Point(16, 131);
            this.dgvHolidays.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvHolidays.Name = "dgvHolidays";
            this.dgvHolidays.RowHeadersVisible = false;
            this.dgvHolidays.RowTemplate.Height = 26;
            this.dgvHolidays.Size = new System.Drawing.Size(925, 133);
            this.dgvHolidays.TabIndex = 0;
            this.dgvHolidays.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHolidays_CellContentClick);
            this.dgvHolidays.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHolidays_CellValueChanged);
            // 
            // grpPublicHolidays
            // 
            this.grpPublicHolidays.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPublicHolidays.BackColor = System.Drawing.Color.AliceBlue;
            this.grpPublicHolidays.Controls.Add(this.btnHolidayAddNew);
            this.grpPublicHolidays.Controls.Add(this.lblToDateHoliday);
            this.grpPublicHolidays.Controls.Add(this.lblFromDateHoliday);
            this.grpPublicHolidays.Controls.Add(this.dtpHolidayRangeEnd);
            this.grpPublicHolidays.Controls.Add(this.btnSaveHoliday);
            this.grpPublicHolidays.Controls.Add(this.dtpHolidayRangeStart);
            this.grpPublicHolidays.Controls.Add(this.dgvHolidays);
            this.grpPublicHolidays.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPublicHolidays.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grpPublicHolidays.Location = new System.Drawing.Point(10, 297);
            this.grpPublicHolidays.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpPublicHolidays.Name = "grpPublicHolidays";
            this.grpPublicHolidays.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpPublicHolidays.Size = new System.Drawing.Size(970, 318);
            this.grpPublicHolidays.TabIndex = 0;
            this.grpPublicHolidays.TabStop = false;
            this.grpPublicHolidays.Text = "Holidays";
            // 
            // dtpHolidayRangeStart
            // 
            this.dtpHolidayRangeStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHolidayRangeStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHolidayRangeStart.Location = new System.Drawing.Point(16, 82);
            this.dtpHolidayRangeStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpHolidayRangeStart.Name = "dtpHolidayRangeStart";
            this.dtpHolidayRangeStart.ShowCheckBox = true;
            this.dtpHolidayRangeStart.Size = new System.Drawing.Size(112, 27);
            this.dtpHolidayRangeStart.TabIndex = 1;
            this.dtpHolidayRangeStart.ValueChanged += new System.EventHandler(this.dtpHolidayRangeStart_ValueChanged);
            // 
            // dtpHolidayRangeEnd
            // 
            this.dtpHolidayRangeEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHolidayRangeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHolidayRangeEnd.Location = new System.Drawing.Point(165, 82);
            this.dtpHolidayRangeEnd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpHolidayRangeEnd.Name = "dtpHolidayRangeEnd";
            this.dtpHolidayRangeEnd.ShowCheckBox = true;
            this.dtpHolidayRangeEnd.Size = new System.Drawing.Size(116, 27);
            this.dtpHolidayRangeEnd.TabIndex = 3;
            this.dtpHolidayRangeEnd.ValueChanged += new System.EventHandler(this.dtpHolidayRangeEnd_ValueChanged);
            // 
            // lblFromDateHoliday
            // 
            this.lblFromDateHoliday.AutoSize = true;
            this.lblFromDateHoliday.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDateHoliday.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblFromDateHoliday.Location = new System.Drawing.Point(25, 42);
            this.lblFromDateHoliday.Name = "lblFromDateHoliday";
            this.lblFromDateHoliday.Size = new System.Drawing.Size(99, 19);
            this.lblFromDateHoliday.TabIndex = 4;
            this.lblFromDateHoliday.Text = "From Date";
            // 
            // lblToDateHoliday
            // 
            this.lblToDateHoliday.AutoSize = true;
            this.lblToDateHoliday.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDateHoliday.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblToDateHoliday.Location = new System.Drawing.Point(177, 42);
            this.lblToDateHoliday.Name = "lblToDateHoliday";
            this.lblToDateHoliday.Size = new System.Drawing.Size(98, 19);
            this.lblToDateHoliday.TabIndex = 5;
            this.lblToDateHoliday.Text = "To Date";
            // 
            // btnSaveHoliday
            // 
            this.btnSaveHoliday.BackColor = System.Drawing.Color.PaleTurquoise;
            this.btnSaveHoliday.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveHoliday.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnSaveHoliday.Location = new System.Drawing.Point(821, 279);
            this.btnSaveHoliday.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSaveHoliday.Name = "btnSaveHoliday";
            this.btnSaveHoliday.Size = new System.Drawing.Size(120, 35);
            this.btnSaveHoliday.TabIndex = 2;
            this.btnSaveHoliday.Text = "Save new";
            this.btnSaveHoliday.UseVisualStyleBackColor = false;
            this.btnSaveHoliday.Click += new System.EventHandler(this.btnSaveHoliday_Click);
            // 
            // btnHolidayAddNew
            // 
            this.btnHolidayAddNew.BackColor = System.Drawing.Color.PaleTurquoise;
            this.btnHolidayAddNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHolidayAddNew.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnHolidayAddNew.Location = new System.Drawing.Point(16, 279);
            this.btnHolidayAddNew.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnHolidayAddNew.Name = "btnHolidayAddNew";
            this.btnHolidayAddNew.Size = new System.Drawing.Size(102, 36);
            this.btnHolidayAddNew.TabIndex = 6;
            this.btnHolidayAddNew.Text = "+ Add New";
            this.btnHolidayAddNew.UseVisualStyleBackColor = false;
            this.btnHolidayAddNew.Click += new System.EventHandler(this.btnHolidayAddNew_Click);
            // 
            // grpTimeOff
            // 
            this.grpTimeOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTimeOff.BackColor = System.Drawing.Color.AliceBlue;
            this.grpTimeOff.Controls.Add(this.btnAddTO);
            this.grpTimeOff.Controls.Add(this.lblEmployeeName);
            this.grpTimeOff.Controls.Add(this.lblToDateTO);
            this.grpTimeOff.Controls.Add(this.lblFromDateTO);
            this.grpTimeOff.Controls.Add(this.cbEmp);
            this.grpTimeOff.Controls.Add(this.dtpTOEnd);
            this.grpTimeOff.Controls.Add(this.dgvTO);
            this.grpTimeOff.Controls.Add(this.btnSaveTO);
            this.grpTimeOff.Controls.Add(this.dtpTOStart);
            this.grpTimeOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTimeOff.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grpTimeOff.Location = new System.Drawing.Point(10, 10);
            this.grpTimeOff.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpTimeOff.Name = "grpTimeOff";
            this.grpTimeOff.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpTimeOff.Size = new System.Drawing.Size(970, 283);
            this.grpTimeOff.TabIndex = 9;
            this.grpTimeOff.TabStop = false;
            this.grpTimeOff.Text = "Time Off";
            // 
            // dgvTO
            // 
            this.dgvTO.AllowUserToAddRows = false;
            this.dgvTO.AllowUserToResizeColumns = false;
            this.dgvTO.AllowUserToResizeRows = false;
            this.dgvTO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTO.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTO.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clTOType,
            this.clTOReason,
            this.clAbsent,
            this.clTODelRow,
            this.clTOID,
            this.clTOStatus});
            this.dgvTO.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTO.Location = new System.Drawing.Point(5, 90);
            this.dgvTO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvTO.Name = "dgvTO";
            this.dgvTO.RowHeadersVisible = false;
            this.dgvTO.RowTemplate.Height = 26;
            this.dgvTO.Size = new System.Drawing.Size(960, 122);
            this.dgvTO.TabIndex = 7;
            this.dgvTO.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTO_CellClick);
            this.dgvTO.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTO_CellValueChanged);
            // 
            // btnSaveTO
            // 
            this.btnSaveTO.BackColor = System.Drawing.Color.PaleTurquoise;
            this.btnSaveTO.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveTO.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnSaveTO.Location = new System.Drawing.Point(831, 231);
            this.btnSaveTO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSaveTO.Name = "btnSaveTO";
            this.btnSaveTO.Size = new System.Drawing.Size(133, 36);
            this.btnSaveTO.TabIndex = 9;
            this.btnSaveTO.Text = "Save new";
            this.btnSaveTO.UseVisualStyleBackColor = false;
            this.btnSaveTO.Click += new System.EventHandler(this.btnSaveTO_Click);
            // 
            // btnAddTO
            // 
            this.btnAddTO.BackColor = System.Drawing.Color.PaleTurquoise;
            this.btnAddTO.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddTO.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnAddTO.Location = new System.Drawing.Point(6, 231);
            this.btnAddTO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAddTO.Name = "btnAddTO";
            this.btnAddTO.Size = new System.Drawing.Size(125, 36);
            this.btnAddTO.TabIndex = 13;
            this.btnAddTO.Text = "+ Add New";
            this.btnAddTO.UseVisualStyleBackColor = false;
            this.btnAddTO.Click += new System.EventHandler(this.btnAddTO_Click);
            // 
            // dtpTOStart
            // 
            this.dtpTOStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTOStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTOStart.Location = new System.Drawing.Point(638, 17);
            this.dtpTOStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpTOStart.Name = "dtpTOStart";
            this.dtpTOStart.ShowCheckBox = true;
            this.dtpTOStart.Size = new System.Drawing.Size(164, 27);
            this.dtpTOStart.TabIndex = 8;
            this.dtpTOStart.ValueChanged += new System.EventHandler(this.dtpTOStart_ValueChanged);
            // 
            // lblFromDateTO
            // 
            this.lblFromDateTO.AutoSize = true;
            this.lblFromDateTO.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDateTO.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblFromDateTO.Location = new System.Drawing.Point(519, 17);
            this.lblFromDateTO.Name = "lblFromDateTO";
            this.lblFromDateTO.Size = new System.Drawing.Size(99, 19);
            this.lblFromDateTO.TabIndex = 11;
            this.lblFromDateTO.Text = "From Date";
            // 
            // lblToDateTO
            // 
            this.lblToDateTO.AutoSize = true;
            this.lblToDateTO.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDateTO.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblToDateTO.Location = new System.Drawing.Point(519, 49);
            this.lblToDateTO.Name = "lblToDateTO";
            this.lblToDateTO.Size = new System.Drawing.Size(98, 19);
            this.lblToDateTO.TabIndex = 12;
            this.lblToDateTO.Text = "To Date";
            // 
            // dtpTOEnd
            // 
            this.dtpTOEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTOEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTOEnd.Location = new System.Drawing.Point(638, 49);
            this.dtpTOEnd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpTOEnd.Name = "dtpTOEnd";
            this.dtpTOEnd.ShowCheckBox = true;
            this.dtpTOEnd.Size = new System.Drawing.Size(164, 27);
            this.dtpTOEnd.TabIndex = 10;
            this.dtpTOEnd.ValueChanged += new System.EventHandler(this.dtpTOEnd_ValueChanged);
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.AutoSize = true;
            this.lblEmployeeName.BackColor = System.Drawing.Color.Transparent;
            this.lblEmployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeName.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblEmployeeName.Location = new System.Drawing.Point(11, 32);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(79, 19);
            this.lblEmployeeName.TabIndex = 11;
            this.lblEmployeeName.Text = "Employee";
            // 
            // cbEmp
            // 
            this.cbEmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEmp.FormattingEnabled = true;
            this.cbEmp.Location = new System.Drawing.Point(214, 24);
            this.cbEmp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbEmp.Name = "cbEmp";
            this.cbEmp.Size = new System.Drawing.Size(243, 27);
            this.cbEmp.TabIndex = 9;
            this.cbEmp.SelectedIndexChanged += new System.EventHandler(this.cbEmp_SelectedIndexChanged);
            // 
            // clHolidayName
            // 
            this.clHolidayName.HeaderText = "Holiday Name";
            this.clHolidayName.Name = "clHolidayName";
            // 
            // clHolidayDelRow
            // 
            this.clHolidayDelRow.HeaderText = "Del";
            this.clHolidayDelRow.Name = "clHolidayDelRow";
            this.clHolidayDelRow.Text = "";
            this.clHolidayDelRow.UseColumnTextForButtonValue = true;
            // 
            // clHolidayID
            // 
            this.clHolidayID.HeaderText = "HolidayID";
            this.clHolidayID.Name = "clHolidayID";
            this.clHolidayID.Visible = false;
            // 
            // clHolidayStatus
            // 
            dataGridViewCellStyle4.Format = "";
            this.clHolidayStatus.DefaultCellStyle = dataGridViewCellStyle4;
            this.clHolidayStatus.HeaderText = "Status";
            this.clHolidayStatus.Name = "clHolidayStatus";
            this.clHolidayStatus.Visible = false;
            // 
            // clTOType
            // 
            this.clTOType.FillWeight = 99.49239F;
            this.clTOType.HeaderText = "Type";
            this.clTOType.Name = "clTOType";
            this.clTOType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clTOType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // clTOReason
            // 
            this.clTOReason.FillWeight = 99.49239F;
            this.clTOReason.HeaderText = "Reason";
            this.clTOReason.Name = "clTOReason";
            // 
            // clAbsent
            // 
            this.clAbsent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.clAbsent.FillWeight = 101.5228F;
            this.clAbsent.HeaderText = "Absent";
            this.clAbsent.Name = "clAbsent";
            this.clAbsent.Width = 96;
            // 
            // clTODelRow
            // 
            this.clTODelRow.FillWeight = 99.49239F;
            this.clTODelRow.HeaderText = "Del";
            this.clTODelRow.Name = "clTODelRow";
            this.clTODelRow.Text = "";
            this.clTODelRow.UseColumnTextForButtonValue = true;
            // 
            // clTOID
            // 
            this.clTOID.HeaderText = "ID";
            this.clTOID.Name = "clTOID";
            this.clTOID.Visible = false;
            // 
            // clTOStatus
            // 
            dataGridViewCellStyle2.Format = "";
            this.clTOStatus.DefaultCellStyle = dataGridViewCellStyle2;
            this.clTOStatus.HeaderText = "Status";
            this.clTOStatus.Name = "clTOStatus";
            this.clTOStatus.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 231;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            this.dataGridViewTextBoxColumn2.Width = 116;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle5.Format = "";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn3.HeaderText = "";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            this.dataGridViewTextBoxColumn3.Width = 115;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 99.49239F;
            this.dataGridViewTextBoxColumn4.HeaderText = "";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 154;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewCellStyle6.Format = "";
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // Holidays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1008, 625);
            this.Controls.Add(this.grpTimeOff);
            this.Controls.Add(this.grpPublicHolidays);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "Holidays";
            this.ShowInTaskbar = false;
            this.Text = "Holidays and Time Off";
            this.Load += new System.EventHandler(this.Holidays_Load);
            this.grpTimeOff.ResumeLayout(false);
            this.grpTimeOff.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHolidays)).EndInit();
            this.grpPublicHolidays.ResumeLayout(false);
            this.grpPublicHolidays.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvHolidays;
        private System.Windows.Forms.GroupBox grpPublicHolidays;
        private System.Windows.Forms.GroupBox grpTimeOff;
        private System.Windows.Forms.DataGridView dgvTO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.ComboBox cbEmp;
        private System.Windows.Forms.Label lblEmployeeName;
        private System.Windows.Forms.Label lblToDateHoliday;
        private System.Windows.Forms.Label lblFromDateHoliday;
        private System.Windows.Forms.Label lblToDateTO;
        private System.Windows.Forms.Label lblFromDateTO;
        private System.Windows.Forms.DateTimePicker dtpHolidayRangeEnd;
        private System.Windows.Forms.DateTimePicker dtpTOEnd;
        private System.Windows.Forms.DateTimePicker dtpTOStart;
        private System.Windows.Forms.Button btnSaveTO;
        private System.Windows.Forms.Button btnAddTO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DateTimePicker dtpHolidayRangeStart;
        private System.Windows.Forms.Button btnSaveHoliday;
        private System.Windows.Forms.Button btnHolidayAddNew;
        private DataGridViewTextBoxColumn clHolidayName;
        private DataGridViewButtonColumn clHolidayDelRow;
        private DataGridViewTextBoxColumn clHolidayID;
        private DataGridViewTextBoxColumn clHolidayStatus;
        private DataGridViewComboBoxColumn clTOType;
        private DataGridViewTextBoxColumn clTOReason;
        private DataGridViewCheckBoxColumn clAbsent;
        private DataGridViewButtonColumn clTODelRow;
        private DataGridViewTextBoxColumn clTOID;
        private DataGridViewTextBoxColumn clTOStatus;
    }
}

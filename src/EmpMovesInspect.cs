/*
 * Shows one user's clock records for a single day and lets the operator tick rows to delete. The
 * constructor loads the user from the given id and parses the date. The load handler then fetches
 * that day's rows, maps their type and method codes to localized words and fills the grid. The
 * delete handler gathers the ids of ticked rows and passes them to
 * CommonFunctions.DeleteRecordsFromDB. It ends the dialog with OK when that call succeeds and with
 * Cancel when it fails.
 */
#region Using
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Rennefen.Classes;
#endregion

namespace Rennefen
{
    public class EmpMovesInspect : Form
    {
        #region Class Members
        /// <summary>
        /// Built in the constructor from the wid argument; Load reads its Name for the text box and
        /// its Id for the record query.
        /// </summary>
        private User _user;
        /// <summary>
        /// Only the Date part is used in Load, so any time of day in the string passed in is
        /// ignored.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// Filled once in Load from the reporting query and read only while the grid is built.
        /// </summary>
        DataTable dtRaw;
        #endregion

        #region Class Constructor and Disposal
        /// <summary>
        /// DateTime.Parse uses the current culture and throws FormatException on text it cannot
        /// read, so a bad date string fails here, before the form is shown.
        /// </summary>
        public EmpMovesInspect(string wid ,string date)
        {
            InitializeComponent();
            _user = new User(wid);
            _date = DateTime.Parse(date);
        }
        #endregion

        #region Events
        private void btnClose_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult hides it and returns Cancel to
            // the caller; the delete handler reuses this path for an empty grid and a failed
            // delete.
            DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string sSelected = "";
            
            // An empty grid returns Cancel without any message.
            if (dgvRecords.Rows.Count == 0)
            {
                btnClose_Click(sender, e);
                return;
            }

            // Cells are compared as strings against TrueValue true, "True". The initial false value
            // reads as "False", so it never matches. The ids form a comma-separated list with a trailing
            // comma, for example "12,15,".
            foreach(DataGridViewRow dgr in dgvRecords.Rows)
                if (dgr.Cells[clDeleteRecord.Index].Value != null &&
                    dgr.Cells[clDeleteRecord.Index].Value.ToString() == Convert.ToString(clDeleteRecord.TrueValue))
                    sSelected += dgr.Cells[clID.Index].Value.ToString() + ",";

            // When no box is ticked, a message is shown and the form stays open so the operator
            // can tick rows and try again.
            if (sSelected.Length == 0)
            {
                MessageBox.Show(Program.ResourceManager.GetString(StringResNames.NoRecordsToDelete));
                return;
            }

            //Deleting selecetd records from the table
            if (CommonFunctions.DeleteRecordsFromDB(sSelected))
            {
                MessageBox.Show(Program.ResourceManager.GetString(StringResNames.RecordsDeletedSuccessfully));
                // OK tells the caller that rows were removed, unlike every other exit, which
                // returns Cancel.
                DialogResult = DialogResult.OK; 
            }
            else
            {
                MessageBox.Show(Program.ResourceManager.GetString(StringResNames.ErrorInDeletingRecords));
                btnClose_Click(sender, e);
            }
        }

        private void EmpMovesInspect_Load(object sender, EventArgs e)
        {
            string sAutoInCode, sRegOutCode, sRegInCode, sFPCode, sFaceCode, sPassCode, sAutoInOut, 
                sOTInCode, sOTOutCode;

            sAutoInCode = Program.ResourceManager.GetString(StringResNames.AutoInTick);
            sAutoInOut = Program.ResourceManager.GetString(StringResNames.AutoInOut);
            sOTInCode = Program.ResourceManager.GetString(StringResNames.OTInTick);
            sOTOutCode = Program.ResourceManager.GetString(StringResNames.OTOutTick);
            sRegInCode = Program.ResourceManager.GetString(StringResNames.RegInTick);
            sRegOutCode = Program.ResourceManager.GetString(StringResNames.RegOutTick);
            sFPCode = Program.ResourceManager.GetString(StringResNames.FingerPrintWord);
            sFaceCode = Program.ResourceManager.GetString(StringResNames.FaceRecognitionWord);
            sPassCode = Program.ResourceManager.GetString(StringResNames.PassCardWord);

            // Titles and headers come from the resources of the program's language, in
            // left-to-right and right-to-left runs alike.
            //Translating the titles.
            btnSave.Text = Program.ResourceManager.GetString(StringResNames.DeleteRecordsWord);
            btnClose.Text = Program.ResourceManager.GetString(StringResNames.CloseWord);
            Text = Program.ResourceManager.GetString(StringResNames.MovesInspectTitle);
            lblEmployeeName.Text = Program.ResourceManager.GetString(StringResNames.NameWord);
            //Translate grid headers.
            clTS.HeaderText = Program.ResourceManager.GetString(StringResNames.TS);
            clType.HeaderText = Program.ResourceManager.GetString(StringResNames.Type);
            clMethod.HeaderText = Program.ResourceManager.GetString(StringResNames.Method);
            clDeleteRecord.HeaderText = Program.ResourceManager.GetString(StringResNames.DeleteWord);

            txtwname.Text = _user.Name;

            // The range runs from 00:00:00 to 23:59:59 of the chosen day, both ends formatted with
            // a 24-hour clock; subtracting one second from the next midnight keeps the following
            // day's records out.
            dtRaw = ReportingFunctions.GetRawRecordsFromDB(_user.Id, _date.Date.ToString("yyyy-MM-dd HH:mm:ss"),
                _date.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            foreach(DataRow r in dtRaw.Rows)
            {
                // Rows.Add() returns the new row's index. Every cell is then set by column index,
                // so the column order set in the designer does not matter here.
                int index = dgvRecords.Rows.Add();

                dgvRecords[clDeleteRecord.Index, index].Value = false; //We add the records so we don't have to delete anything.
                // A type code that matches none of the five branches leaves the Type cell blank
                // rather than raising an error.
                if (r["TypeCode"].ToString() == CommonFunctions.gs.OTInCode)
                {
                    dgvRecords[clType.Index, index].Value = sOTInCode;
                }else if (r["TypeCode"].ToString() == CommonFunctions.gs.AutoInOutCode)
                {
                    dgvRecords[clType.Index, index].Value = sAutoInOut;
                }else if (r["TypeCode"].ToString() == CommonFunctions.gs.OTOutCode)
                {
                    dgvRecords[clType.Index, index].Value = sOTOutCode;
                }else if (r["TypeCode"].ToString() == CommonFunctions.gs.RegOutCode)
                {
                    dgvRecords[clType.Index, index].Value = sRegOutCode;
                }else if (r["TypeCode"].ToString() == CommonFunctions.gs.RegInCode)
                {
                    dgvRecords[clType.Index, index].Value = sRegInCode;
                }

                 
                dgvRecords[clTS.Index, index].Value = r["TS"].ToString();
                // The raw Id goes into the hidden clID column, and the delete handler reads it
                // back with ToString to build its id list.
                dgvRecords[clID.Index, index].Value = r["Id"];

                //Variable conversion
                if (r["Method"].ToString() == CommonFunctions.gs.PassCode)
                {
                    dgvRecords[clMethod.Index, index].Value = sPassCode;
                }else if (r["Method"].ToString() == CommonFunctions.gs.FaceCode)
                {
                    dgvRecords[clMethod.Index, index].Value = sFaceCode;
                }else if (r["Method"].ToString() == CommonFunctions.gs.FPCode)
                {
                    dgvRecords[clMethod.Index, index].Value = sFPCode;

                }else if (r["Method"].ToString() == CommonFunctions.gs.AutoInOutCode)
                {
                    dgvRecords[clMethod.Index, index].Value = sAutoInCode;
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private Button btnSave;
        private Button btnClose;
        private DataGridView dgvRecords;
        private Label lblEmployeeName;
        private TextBox txtwname;
        private DataGridViewTextBoxColumn clTS;
        private DataGridViewTextBoxColumn clType;
        private DataGridViewTextBoxColumn clMethod;
        private DataGridViewTextBoxColumn clID;
        private DataGridViewCheckBoxColumn clDeleteRecord;

        /// <summary>
        /// Builds the layout with English captions, which Load replaces with resource text. The
        /// first four grid columns are ReadOnly and clID is hidden, so the delete checkbox is the
        /// only cell the operator can change. EditOnEnter starts editing as soon as a cell receives
        /// focus. The user cannot add or delete grid rows, and the fixed border and missing
        /// maximize button keep the window at 860 by 310.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            btnSave = new Button();
            btnClose = new Button();
            dgvRecords = new DataGridView();
            lblEmployeeName = new Label();
            txtwname = new TextBox();
            clTS = new DataGridViewTextBoxColumn();
            clType = new DataGridViewTextBoxColumn();
            clMethod = new DataGridViewTextBoxColumn();
            clID = new DataGridViewTextBoxColumn();
            clDeleteRecord = new DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvRecords).BeginInit();
            SuspendLayout();
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.PapayaWhip;
            btnSave.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnSave.Location = new Point(214, 268);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(108, 30);
            btnSave.TabIndex = 0;
            btnSave.Text = "Delete";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.PapayaWhip;
            btnClose.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnClose.Location = new Point(520, 268);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(101, 30);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // dgvRecords
            // 
            dgvRecords.AllowUserToAddRows = false;
            dgvRecords.AllowUserToDeleteRows = false;
            dgvRecords.AllowUserToResizeRows = false;
            dgvRecords.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvRecords.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvRecords.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvRecords.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvRecords.Columns.AddRange(new DataGridViewColumn[] {
            clTS,
            clType,
            clMethod,
            clID,
            clDeleteRecord});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvRecords.DefaultCellStyle = dataGridViewCellStyle2;
            dgvRecords.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvRecords.Location = new Point(12, 70);
            dgvRecords.Name = "dgvRecords";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dgvRecords.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgvRecords.RowHeadersVisible = false;
            dgvRecords.RowTemplate.Height = 30;
            dgvRecords.Size = new Size(836, 192);
            dgvRecords.TabIndex = 2;
            // 
            // lblEmployeeName
            // 
            lblEmployeeName.AutoSize = true;
            lblEmployeeName.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblEmployeeName.ForeColor = Color.Black;
            lblEmployeeName.Location = new Point(12, 9);
            lblEmployeeName.Name = "lblEmployeeName";
            lblEmployeeName.Size = new Size(79, 19);
            lblEmployeeName.TabIndex = 4;
            lblEmployeeName.Text = "Employee:";
            // 
            // txtwname
            // 
            txtwname.Enabled = false;
            txtwname.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtwname.Location = new Point(214, 9);
            txtwname.Name = "txtwname";
            txtwname.Size = new Size(277, 37);
            txtwname.TabIndex = 5;
            // 
            // clTS
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            clTS.DefaultCellStyle = dataGridViewCellStyle4;
            clTS.HeaderText = "Time Stamp";
            clTS.Name = "clTS";
            clTS.ReadOnly = true;
            // 
            // clType
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new Font(FontFamily.GenericSansSerif, 12F);
            clType.DefaultCellStyle = dataGridViewCellStyle5;
            clType.HeaderText = "Type";
            clType.Name = "clType";
            clType.ReadOnly = true;
            // 
            // clMethod
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new Font(FontFamily.GenericSansSerif, 12F);
            clMethod.DefaultCellStyle = dataGridViewCellStyle6;
            clMethod.HeaderText = "Method";
            clMethod.Name = "clMethod";
            clMethod.ReadOnly = true;
            // 
            // clID
            // 
            clID.HeaderText = "ID";
            clID.Name = "clID";
            clID.ReadOnly = true;
            clID.Visible = false;
            // 
            // clDeleteRecord
            // 
            clDeleteRecord.FalseValue = "0";
            clDeleteRecord.HeaderText = "Delete";
            clDeleteRecord.IndeterminateValue = "0";
            clDeleteRecord.Name = "clDeleteRecord";
            clDeleteRecord.TrueValue = true;
            // 
            // EmpMovesInspect
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.LightSkyBlue;
            ClientSize = new Size(860, 310);
            Controls.Add(txtwname);
            Controls.Add(lblEmployeeName);
            Controls.Add(dgvRecords);
            Controls.Add(btnClose);
            Controls.Add(btnSave);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EmpMovesInspect";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Moves Inspect";
            Load += new EventHandler(EmpMovesInspect_Load);
            ((System.ComponentModel.ISupportInitialize)dgvRecords).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}

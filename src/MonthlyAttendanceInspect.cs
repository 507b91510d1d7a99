/*
 * Shows one row per employee per day for the employees in wids between sd and ed, and lets the
 * user edit, add time off to, delete or export those rows. RefreshRecords fetches the table from
 * ReportingFunctions.GetRangeRecords, binds its DefaultView to the grid, hides, renames and orders
 * the columns, then rewrites state and source codes into localized text. Each button handler reads
 * the current row's cells by column name, opens a dialog and calls RefreshRecords again when the
 * dialog's result calls for it. Mode is read from the settings on the first refresh and kept for
 * the life of the form. The daily-report export copies a subset of the bound view into an .xlsx
 * file through Syncfusion XlsIO.
 */
using Rennefen.Classes;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class MonthlyAttendanceInspect : Form
    {
        /// <summary>
        /// wids is passed unchanged to GetRangeRecords and to the report form. Mode holds the
        /// attendance calculation mode and is passed on to EditEvent.
        /// </summary>
        string wids, Mode;
        /// <summary>
        /// The date range shared by every refresh and by the report button.
        /// </summary>
        DateTime sd, ed;
        public MonthlyAttendanceInspect(string inwids, DateTime dtStart, DateTime dtEnd)
        {

            // An empty Mode tells RefreshRecords to load the setting on its next run.
            Mode = "";
            wids = inwids;
            sd = dtStart;
            ed = dtEnd;
            // Nothing is loaded here; the first fetch happens in the Load handler, which calls
            // RefreshRecords.
            InitializeComponent();
        }

        private void btnAddRecord_Click(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid has no rows or nothing is bound, so every
            // row-based handler starts with this guard.
            if (dgvRecords.CurrentCell == null)
            {
                MessageBox.Show(Program.ResourceManager.GetString("SelectRecord"));
                return;
            }
            // Id and strDate come from the current cell's row, so the user may click any column of
            // that row. DateTime.Parse reads the strDate text in the current culture and is not
            // wrapped in a try block here.
            DateTime date = DateTime.Parse(dgvRecords.Rows[dgvRecords.CurrentCell.RowIndex].Cells["strDate"].Value.ToString());
            string wid = dgvRecords.Rows[dgvRecords.CurrentCell.RowIndex].Cells["Id"].Value.ToString();
            AddEvent dlg = new AddEvent(date, wid);
            // The grid is rebound only when the dialog returns OK.
            if (DialogResult.OK == dlg.ShowDialog())
            {
                RefreshRecords();
            }
        }

        private void btnModifyRecord_Click(object sender, EventArgs e)
        {
            // select row by current cell
            if (dgvRecords.CurrentCell == null)
            {
                MessageBox.Show(Program.ResourceManager.GetString("SelectRecord"));
                return;
            }
            DataGridViewRow row = dgvRecords.Rows[dgvRecords.CurrentCell.RowIndex];
            // A DBNull cell's ToString gives "", so missing punches count as empty. Only a row
            // with neither an in nor an out time is refused; a row with just one punch goes on to
            // the dialog.
            if (row.Cells["InTime"].Value.ToString() == "" && row.Cells["OutTime"].Value.ToString() == "")
            {
                MessageBox.Show(Program.ResourceManager.GetString("NoAttendanceRecord"));
                return;
            }
            // StartOut, Symbol and ReportOrder are hidden or renamed in the grid but still
            // readable by name. Mode is passed as it stands, which is the setting value once a
            // refresh has assigned it.
            EditEvent dlg = new EditEvent(row.Cells["Id"].Value.ToString(), row.Cells["InTime"].Value.ToString(), row.Cells["OutTime"].Value.ToString(), row.Cells["StartOut"].Value.ToString(),
                                          row.Cells["Symbol"].Value.ToString(), row.Cells["ReportOrder"].Value.ToString(), Mode);
            if (DialogResult.OK == dlg.ShowDialog())
                RefreshRecords();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshRecords();
        }

        /// <summary>
        /// Load runs after InitializeComponent, so these resource strings replace the designer
        /// texts before the first refresh fills the grid.
        /// </summary>
        private void MonthlyAttendanceInspect_Load(object sender, EventArgs e)
        {
            // Button texts are localized for left-to-right and right-to-left languages alike.
            this.Text = Program.ResourceManager.GetString("MonthlyAttendanceInspect");
            btnAddRecord.Text = Program.ResourceManager.GetString("AddVacRecord");
            btnModifyRecord.Text = Program.ResourceManager.GetString("ModifyVacRecord");
            btnLaunchReport.Text = Program.ResourceManager.GetString("Report");
            btnDeleteRecords.Text = Program.ResourceManager.GetString("DeleteVacRecords");
            btnRefresh.Text = Program.ResourceManager.GetString("Refresh");
            btnAddTimeOff.Text = Program.ResourceManager.GetString("AddTimeOff");
            btnEmployeeDailyReport.Text = Program.ResourceManager.GetString("EmployeeDailyReport");
            RefreshRecords();
        }

        private void btnLaunchReport_Click(object sender, EventArgs e)
        {
            // The report gets the same employee list and dates as this view and does not read the
            // grid, so it ignores the current row.
            MonthlyAttendanceReport frm = new MonthlyAttendanceReport(wids, sd, ed);
            frm.MdiParent = Form.ActiveForm;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        /// <summary>
        /// Runs after every rebind. Rows whose InMethod equals the fingerprint code turn aqua and
        /// rows equal to the password code turn yellow. All other rows keep the default colour.
        /// </summary>
        private void dgvRecords_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Colours are set on each row's DefaultCellStyle, so they apply to every cell in the
            // row.
            foreach (DataGridViewRow row in dgvRecords.Rows)
            {
                DataRowView drv = (DataRowView)row.DataBoundItem;
                // Rows with no bound item are skipped.
                if (drv == null)
                    continue;
                DataRow dr = drv.Row;
                // FPCode is tested before PassCode, so if both codes were configured to the same
                // value the row would turn aqua.
                if (dr["InMethod"].ToString() == CommonFunctions.gs.FPCode)
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.Aqua;
                else if (dr["InMethod"].ToString() == CommonFunctions.gs.PassCode)
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
            }
        }

        private void btnAddTimeOff_Click(object sender, EventArgs e)
        {
            if (dgvRecords.CurrentCell == null)
            {
                MessageBox.Show(Program.ResourceManager.GetString("SelectRecord"));
                return;
            }
            // Same selection and empty-punch guards as the Modify Record handler.
            DataGridViewRow row = dgvRecords.Rows[dgvRecords.CurrentCell.RowIndex];
            if (row.Cells["InTime"].Value.ToString() == "" && row.Cells["OutTime"].Value.ToString() == "")
            {
                MessageBox.Show(Program.ResourceManager.GetString("NoAttendanceRecord"));
                return;
            }
            RecordTimeOff dlg = new RecordTimeOff(row.Cells["Id"].Value.ToString(), row.Cells["Id"].Value.ToString(),
                                          row.Cells["strDate"].Value.ToString());
            // Only Cancel skips the refresh here; any other dialog result reloads the grid.
            if (DialogResult.Cancel == dlg.ShowDialog())
                return;
            RefreshRecords();
        }

        private void btnDeleteRecords_Click(object sender, EventArgs e)
        {
            if (dgvRecords.CurrentCell == null)
            {
                MessageBox.Show(Program.ResourceManager.GetString("SelectRecord"));
                return;
            }
            // Unlike the modify and time-off handlers, this one does not check whether the row has
            // any punch before opening the dialog.
            DataGridViewRow row = dgvRecords.Rows[dgvRecords.CurrentCell.RowIndex];
            // The dialog receives the row's Id and its strDate text as shown in the grid.
            EmpMovesInspect dlg = new EmpMovesInspect(row.Cells["Id"].Value.ToString(), row.Cells["strDate"].Value.ToString());
            if (DialogResult.OK != dlg.ShowDialog())
                return;
            RefreshRecords();
        }

        private void btnEmployeeDailyReport_Click(object sender, EventArgs e)
        {
            // The DataSource is the DefaultView set by RefreshRecords, so the cast matches
            // whatever the last successful refresh bound.
            DataView dv = (DataView)dgvRecords.DataSource;
            // No refresh has loaded any records yet, so there is nothing to export.
            if (dv == null)
            {
                MessageBox.Show(Program.ResourceManager.GetString("NoRecords"));
                return;
            }
            // The using block disposes the engine and its workbook whether the user saves or
            // cancels.
            using (ExcelEngine excelEngine = new ExcelEngine())
            {
                // ToTable copies the rows in the view's strDate sort order, with every column,
                // hidden ones included.
                DataTable dt = dv.ToTable();
                DataTable et = new DataTable();
                string dc0str = Program.ResourceManager.GetString("dc0str");
                string dc1str = Program.ResourceManager.GetString("dc1str");
                string dc2str = Program.ResourceManager.GetString("dc2str");
                string dc3str = Program.ResourceManager.GetString("dc3str");
                string dc4str = Program.ResourceManager.GetString("dc4str");
                string dc5str = Program.ResourceManager.GetString("dc5str");
                string dc6str = Program.ResourceManager.GetString("dc6str");
                // Keys are the internal column names, values the localized headers for the sheet;
                // only these seven columns are exported.
                Dictionary<string, string> colsTranslation = new Dictionary<string, string>()
                {
                    {"Name", dc0str },
                    {"strDate", dc1str },
                    {"InTime", dc2str },
                    {"OutTime", dc3str },
                    {"Duration", dc4str },
                    {"Late", dc5str },
                    {"Early", dc6str },
                };
                // Columns are added in the order they appear in dt, not in dictionary order, and a
                // key with no matching column is simply left out. DataColumnCollection.Add with
                // only a name creates a string column.
                foreach (DataColumn dc in dt.Columns)
                    if (colsTranslation.ContainsKey(dc.ColumnName))
                        et.Columns.Add(dc.ColumnName);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow er = et.NewRow();
                    // The copy looks up dt by the original internal names, which is why the
                    // renaming waits until after this loop.
                    for (int j = 0; j < et.Columns.Count; j++)
                    {
                        string cn = et.Columns[j].ColumnName;
                        // Values are stored as their ToString text, so a DBNull cell becomes an
                        // empty string.
                        er[cn] = dt.Rows[i][cn].ToString();
                    }
                    et.Rows.Add(er);
                }
                // Renaming to a name already held by another column of et throws, so two identical
                // translations would stop the export here.
                foreach (DataColumn dc in et.Columns)
                    dc.ColumnName = colsTranslation[dc.ColumnName];
                excelEngine.Excel.DefaultVersion = ExcelVersion.Excel2013;
                // One workbook with one worksheet; the table lands at row 1, column 1, the
                // top-left cell.
                IWorkbook workbook = excelEngine.Excel.Workbooks.Create(1);
                IWorksheet worksheet = workbook.Worksheets[0];
                worksheet.ImportDataTable(et, 1, 1, true, true);
                worksheet.UsedRange.AutofitColumns();
                worksheet.UsedRange.AutofitRows();
                // The workbook is built before the save dialog opens, so cancelling discards it;
                // the success message shows only after SaveAs returns.
                if (DialogResult.OK == sfd.ShowDialog())
                {
                    workbook.SaveAs(sfd.FileName);
                    MessageBox.Show(Program.ResourceManager.GetString("SuccessfulExport"));
                }
            }
        }

        void RefreshRecords()
        {
            try
            {
                // ci is the next display index to hand out.
                int ci = 0;
                // The setting is read only while Mode is empty. If the setting itself yields an
                // empty string, it is read again on every refresh.
                Mode = Mode == "" ? CommonFunctions.GetSettingValue("ATTENDANCE_CALCULATION_MODE") : Mode;
                DataTable dt = ReportingFunctions.GetRangeRecords(wids, sd, ed);
                // A table with columns but no rows passes and binds an empty grid. On this early
                // return the grid keeps its previous binding.
                if (dt == null || dt.Columns.Count == 0)
                {
                    MessageBox.Show(Program.ResourceManager.GetString("NoRecords"));
                    return;
                }
                string empCodeText = Program.ResourceManager.GetString("EmpCode");
                string empNameText = Program.ResourceManager.GetString("EmpName");
                string vacDateText = Program.ResourceManager.GetString("VacDate");
                string vacDateNameText = Program.ResourceManager.GetString("VacDateName");
                string shiftNameText = Program.ResourceManager.GetString("ShiftName");
                string instTimeText = Program.ResourceManager.GetString("InstTime");
                string inSourceText = Program.ResourceManager.GetString("InSource");
                string inStateText = Program.ResourceManager.GetString("InState");
                string outstTimeText = Program.ResourceManager.GetString("OutstTime");
                string outSourceText = Program.ResourceManager.GetString("OutSource");
                string outStateText = Program.ResourceManager.GetString("OutState");
                string workHoursText = Program.ResourceManager.GetString("WorkHours");
                string lateTimeText = Program.ResourceManager.GetString("LateTime");
                string earlyTimeText = Program.ResourceManager.GetString("EarlyTime");
                string overTimeText = Program.ResourceManager.GetString("OverTime");
                string dayVacText = Program.ResourceManager.GetString("DayVac");
                string vacTypeText = Program.ResourceManager.GetString("VacType");
                string timeOffText = Program.ResourceManager.GetString("TimeOff");
                string notesText = Program.ResourceManager.GetString("Notes");
                string userNameText = Program.ResourceManager.GetString("UserName");
                string dayStatusText = Program.ResourceManager.GetString("DayStatus");
                // Sorting by strDate lists each employee's days in date order.
                dt.DefaultView.Sort = "strDate";
                // Binding builds the grid columns from the table's column names, and the lookups
                // below rely on those names; a missing name gives a null column, and the resulting
                // exception ends up in the catch below, leaving the layout half set.
                dgvRecords.DataSource = dt.DefaultView;

                // Hidden columns stay in the grid so the button handlers can still read Id,
                // strDate, ReportOrder and the others by name.
                dgvRecords.Columns["Id"].Visible = false;
                dgvRecords.Columns["IDOnDevice"].Visible = false;
                dgvRecords.Columns["ReportOrder"].Visible = false;
                dgvRecords.Columns["Salary"].Visible = false;
                dgvRecords.Columns["InMethod"].Visible = false;
                dgvRecords.Columns["DurationMinutes"].Visible = false;
                dgvRecords.Columns["OTDurationMinutes"].Visible = false;

                // Each column takes the next ci value, so the order of these lines sets the
                // on-screen column order, starting at 0 for IDNO.
                dgvRecords.Columns["IDNO"].HeaderText = empCodeText;
                // Hidden columns still take a slot: IDNO gets 0, Name 1, strDate 2 and StartIn 3,
                // but StartIn is hidden later, so ShiftName, at 4, is the fourth visible column.
                dgvRecords.Columns["IDNO"].DisplayIndex = ci++;
                dgvRecords.Columns["Name"].HeaderText = empNameText;
                dgvRecords.Columns["Name"].DisplayIndex = ci++;
                dgvRecords.Columns["strDate"].HeaderText = vacDateText;
                dgvRecords.Columns["strDate"].DisplayIndex = ci++;
                dgvRecords.Columns["StartIn"].HeaderText = vacDateNameText;
                dgvRecords.Columns["StartIn"].DisplayIndex = ci++;
                dgvRecords.Columns["ShiftName"].HeaderText = shiftNameText;
                dgvRecords.Columns["ShiftName"].DisplayIndex = ci++;
                dgvRecords.Columns["InTime"].HeaderText = instTimeText;
                dgvRecords.Columns["InTime"].DisplayIndex = ci++;
                dgvRecords.Columns["VerifyModeIn"].HeaderText = inSourceText;
                dgvRecords.Columns["VerifyModeIn"].DisplayIndex = ci++;
                dgvRecords.Columns["EndIn"].HeaderText = inStateText;
                dgvRecords.Columns["EndIn"].DisplayIndex = ci++;
                dgvRecords.Columns["OutTime"].HeaderText = outstTimeText;
                dgvRecords.Columns["OutTime"].DisplayIndex = ci++;
                dgvRecords.Columns["VerifyModeOut"].HeaderText = outSourceText;
                dgvRecords.Columns["VerifyModeOut"].DisplayIndex = ci++;
                dgvRecords.Columns["OutMethod"].HeaderText = outStateText;
                dgvRecords.Columns["OutMethod"].DisplayIndex = ci++;
                dgvRecords.Columns["Duration"].HeaderText = workHoursText;
                dgvRecords.Columns["Duration"].DisplayIndex = ci++;
                dgvRecords.Columns["Late"].HeaderText = lateTimeText;
                dgvRecords.Columns["Late"].DisplayIndex = ci++;
                dgvRecords.Columns["Early"].HeaderText = earlyTimeText;
                dgvRecords.Columns["Early"].DisplayIndex = ci++;
                dgvRecords.Columns["OTDuration"].HeaderText = overTimeText;
                dgvRecords.Columns["OTDuration"].DisplayIndex = ci++;
                dgvRecords.Columns["StartOut"].HeaderText = dayVacText;
                dgvRecords.Columns["StartOut"].DisplayIndex = ci++;
                dgvRecords.Columns["EndOut"].HeaderText = vacTypeText;
                dgvRecords.Columns["EndOut"].DisplayIndex = ci++;
                dgvRecords.Columns["OutEarlyLimit"].HeaderText = timeOffText;
                dgvRecords.Columns["OutEarlyLimit"].DisplayIndex = ci++;
                dgvRecords.Columns["Symbol"].HeaderText = notesText;
                dgvRecords.Columns["Symbol"].DisplayIndex = ci++;
                dgvRecords.Columns["Title"].HeaderText = userNameText;
                dgvRecords.Columns["Title"].DisplayIndex = ci++;
                dgvRecords.Columns["IsMarked"].HeaderText = dayStatusText;
                dgvRecords.Columns["IsMarked"].DisplayIndex = ci++;

                dgvRecords.Columns["ExpectedDurationMinutes"].Visible = false;
                dgvRecords.Columns["shiftStart"].Visible = false;
                dgvRecords.Columns["shiftEnd"].Visible = false;
                dgvRecords.Columns["ActualExpectedDuration"].Visible = false;
                dgvRecords.Columns["InLateLimit"].Visible = false;
                dgvRecords.Columns["IsHoliday"].Visible = false;
                dgvRecords.Columns["ActualExpectedDurationMinutes"].Visible = false;
                dgvRecords.Columns["AcceptableDurationMinutes"].Visible = false;
                // Columns of the computation that stand for names with no counterpart (VacDateName,
                // InState, OutState, DayVac, VacType, TimeOff, UserName), and two left over, are
                // hidden too.
                dgvRecords.Columns["StartIn"].Visible = false;
                dgvRecords.Columns["EndIn"].Visible = false;
                dgvRecords.Columns["StartOut"].Visible = false;
                dgvRecords.Columns["EndOut"].Visible = false;
                dgvRecords.Columns["OutEarlyLimit"].Visible = false;
                dgvRecords.Columns["Title"].Visible = false;
                dgvRecords.Columns["AcceptableDuration"].Visible = false;
                dgvRecords.Columns["ExpectedDuration"].Visible = false;
                dgvRecords.Columns["OutMethod"].Visible = false;

                // Display texts are fetched once per refresh, outside the row loop.
                string fingerPrintText = Program.ResourceManager.GetString("FingerPrint");
                string faceText = Program.ResourceManager.GetString("Face");
                string passwordText = Program.ResourceManager.GetString("Password");
                string manualText = Program.ResourceManager.GetString("Manual");
                string lateText = Program.ResourceManager.GetString("Late");
                string earlyLeaveText = Program.ResourceManager.GetString("EarlyLeave");
                string noCheckInText = Program.ResourceManager.GetString("NoCheckIn");
                string noCheckOutText = Program.ResourceManager.GetString("NoCheckOut");
                string otherSourceText = Program.ResourceManager.GetString("OtherSource");
                string autoText = Program.ResourceManager.GetString("AutoOut");
                string s;
                // The codes are rewritten in the DataTable after it is bound. The grid shows the
                // table's DefaultView, so the readable text replaces the codes on screen. InMethod
                // is never rewritten, so the row colouring still sees the raw code.
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    // The loop writes into dt itself, so the rewrites also reach the export, which
                    // copies from the same view.
                    DataRow row = dt.Rows[r];
                    // Mode "1" takes EndIn and OutMethod as codes, where 1 means late or early
                    // and 2 means no punch. Mode "2" ignores those codes and marks a row as late
                    // or early whenever Late or Early is not empty. Any other mode leaves
                    // both state columns as they came.
                    if (Mode == "1")
                    {
                        // For example, EndIn "1" becomes the late text, "2" the no-check-in text,
                        // and any other value, such as "0" or "", stays as it was.
                        s = row["EndIn"].ToString();
                        if (s == "1")
                            row["EndIn"] = lateText;
                        else if (s == "2")
                            row["EndIn"] = noCheckInText;
                        s = row["OutMethod"].ToString();
                        if (s == "1")
                            row["OutMethod"] = earlyLeaveText;
                        else if (s == "2")
                            row["OutMethod"] = noCheckOutText;
                    }
                    else if (Mode == "2")
                    {
                        // Any non-empty Late value puts the late text into EndIn whatever code
                        // EndIn held; when Late is empty, EndIn keeps its raw value.
                        if (row["Late"].ToString() != "")
                            row["EndIn"] = lateText;
                        if (row["Early"].ToString() != "")
                            row["OutMethod"] = earlyLeaveText;
                    }

                    // VerifyModeIn is matched against the configured gs codes, with "M" as the only
                    // literal. Anything else, including an empty value, becomes the "other" text.
                    s = row["VerifyModeIn"].ToString();
                    // "M" is tested first, so a configured gs code equal to "M" would show as
                    // manual; the face code is tested before the fingerprint and password codes.
                    if (s == "M")
                        row["VerifyModeIn"] = manualText;
                    else if (s == CommonFunctions.gs.FaceCode)
                        row["VerifyModeIn"] = faceText;
                    else if (s == CommonFunctions.gs.FPCode)
                        row["VerifyModeIn"] = fingerPrintText;
                    else if (s == CommonFunctions.gs.PassCode)
                        row["VerifyModeIn"] = passwordText;
                    else
                        row["VerifyModeIn"] = otherSourceText;

                    // VerifyModeOut is matched against fixed letters, and "S" marks an automatic
                    // check-out. An empty value stays empty so that a missing check-out shows a
                    // blank cell.
                    s = row["VerifyModeOut"].ToString();
                    // Unlike VerifyModeIn, these letters are fixed in the code and do not follow
                    // the configured gs codes.
                    if (s == "S")
                        row["VerifyModeOut"] = autoText;
                    else if (s == "M")
                        row["VerifyModeOut"] = manualText;
                    else if (s == "F")
                        row["VerifyModeOut"] = fingerPrintText;
                    else if (s == "P")
                        row["VerifyModeOut"] = passwordText;
                    else if (s == "C")
                        row["VerifyModeOut"] = faceText;
                    else if (s != "")
                        row["VerifyModeOut"] = otherSourceText;
                }
            }
            catch (Exception ex)
            {
                // Any exception during the fetch, column setup or rewriting is shown as a message,
                // and the grid keeps whatever state it had reached.
                MessageBox.Show(ex.Message);
            }
        }
    }
}

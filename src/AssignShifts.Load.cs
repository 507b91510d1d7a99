/*
 * Sets up the shift-assignment form: the load handler gives its labels, tabs, buttons and grid
 * columns their texts from the resource manager, sets the default date ranges, and adds calendar
 * date columns to two grids at run time. RefreshWorkers reloads the worker table, fills the worker
 * checklist behind an "all" entry, and binds both worker combo boxes to that one table. After
 * RefreshAll runs, the load handler raises the loading-done flag and then calls the user-selection
 * handler once itself. The add-shift button appends an empty shift row and brings it into view.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Windows.Forms;


namespace Rennefen
{
    public partial class AssignShifts : Form
        {

        #region event handlers

        /// <summary>
        /// Adds one blank row to the shifts grid, marks its status cell with 1 and scrolls so the
        /// row is visible; values for the other cells are left to the user.
        /// </summary>
        private void btnAddShift_Click(object sender, EventArgs e)
            {
                int RowIndex = dgvShifts.Rows.Add();
                // Rows.Add() returns the new row's index. Looking the cell up by the column's Name
                // rather than by its position keeps this line working if the columns are
                // reordered.
                dgvShifts[clStatus.Name, RowIndex].Value = 1;
                // Making the new row the first displayed one scrolls it into view even when the
                // grid holds more rows than fit on screen.
                dgvShifts.FirstDisplayedScrollingRowIndex = RowIndex;
            }
            private void dgvShifts_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
            {
        }


            #endregion

            #region Small Functions
            /// <summary>
            /// Rebuilds every worker list from a fresh GetWorkers(false) call, so the checklist and
            /// both combo boxes match the table held in dtWorkers.
            /// </summary>
            private void RefreshWorkers()
            {

                //refresh workers
                dtWorkers = CommonFunctions.GetWorkers(false);

                // Clearing first stops repeated refreshes from stacking duplicate names. strAll is
                // added before the names so it stays at index 0, with the workers following in the
                // table's row order.
                chklstWorkers.Items.Clear();
                chklstWorkers.Items.Add(strAll);
                foreach (DataRow dr in dtWorkers.Rows)
                {
                    // Field<string> gives null for a database null, and a checklist rejects null
                    // items, so each row is expected to carry a name.
                    chklstWorkers.Items.Add(dr.Field<string>("EmployeeName"));
                }
                // Both combo boxes bind to the same DataTable, so they share its row data; setting
                // ValueMember to EmployeeIDNo makes SelectedValue return the worker ID rather than the
                // name. The second has its own binding context, so each keeps its own selection.
                cbUser.DataSource = dtWorkers;
                cbUser.ValueMember = "EmployeeIDNo";
                cbUser.DisplayMember = "EmployeeName";
                cbDBEmp.BindingContext = new BindingContext();
                cbDBEmp.DataSource = dtWorkers;
                cbDBEmp.DisplayMember = "EmployeeName";
                cbDBEmp.ValueMember = "EmployeeIDNo";
            }
            #endregion

            #region Form Operations
            /// <summary>
            /// The order matters here: texts and date ranges come first, then the extra grid
            /// columns, then the data refresh, and only then the loading flag and the first
            /// selection pass.
            /// </summary>
            private void AssignShifts_Load(object sender, EventArgs e)
            {

                this.Text = Program.ResourceManager.GetString("Shifts");
                lblWorkerName.Text = Program.ResourceManager.GetString("Worker");
                lblShift.Text = Program.ResourceManager.GetString("Shift");
                tpAssignNew.Text = Program.ResourceManager.GetString("AssignNew");
                tpEditUserAssignment.Text = Program.ResourceManager.GetString("EditAssignment");
                tpShiftsSetup.Text = Program.ResourceManager.GetString("ShiftsSetup");
                lblShiftStartDate.Text = Program.ResourceManager.GetString("Date");
                lblShiftEndDate.Text = Program.ResourceManager.GetString("Date");
                btnSave.Text = Program.ResourceManager.GetString("Save");
                tpReccuringBreaks.Text = Program.ResourceManager.GetString("RecurringBreaks");
                lblWorkerName2.Text = Program.ResourceManager.GetString("Worker");
                lblEmployeeShifts.Text = Program.ResourceManager.GetString("EmployeeShifts");
                clDelUserShift.HeaderText = Program.ResourceManager.GetString("DeleteAssignment");
                btnSaveShifts.Text = Program.ResourceManager.GetString("Save");
                btnAddShift.Text = Program.ResourceManager.GetString("AddNewShift");
                lblEmployeeName.Text = Program.ResourceManager.GetString("EmployeeName");
                lblShifts.Text = Program.ResourceManager.GetString("Shifts");
                clInTime.HeaderText = Program.ResourceManager.GetString("InTime");
                clOutTime.HeaderText = Program.ResourceManager.GetString("OutTime");
                clStartIn.HeaderText = Program.ResourceManager.GetString("StartIn");
                clEndIn.HeaderText = Program.ResourceManager.GetString("EndIn");
                clStartOut.HeaderText = Program.ResourceManager.GetString("StartOut");
                clEndOut.HeaderText = Program.ResourceManager.GetString("EndOut");
                clInLateLimit.HeaderText = Program.ResourceManager.GetString("InLateLimit");
                clOutEarlyLimit.HeaderText = Program.ResourceManager.GetString("OutEarlyLimit");
                // The chained assignment gives the column header and the column's own Text the
                // same localized string.
                clDelRow.HeaderText = clDelRow.Text = Program.ResourceManager.GetString("Delete");
                clMonday.HeaderText = Program.ResourceManager.GetString("Monday");
                clTuesday.HeaderText = Program.ResourceManager.GetString("Tuesday");
                clWednesday.HeaderText = Program.ResourceManager.GetString("Wednesday");
                clThursday.HeaderText = Program.ResourceManager.GetString("Thursday");
                clFriday.HeaderText = Program.ResourceManager.GetString("Friday");
                clSaturday.HeaderText = Program.ResourceManager.GetString("Saturday");
                clSunday.HeaderText = Program.ResourceManager.GetString("Sunday");
                grpDailyBreaks.Text = Program.ResourceManager.GetString("DailyBreaks");
                lblDisplayFrom.Text = Program.ResourceManager.GetString("DisplayFrom");
                lblDisplayTo.Text = Program.ResourceManager.GetString("DisplayTo");
                clDBDESCR.HeaderText = Program.ResourceManager.GetString("Description");
                clDBStartTime.HeaderText = Program.ResourceManager.GetString("StartTime");
                clDBEndTime.HeaderText = Program.ResourceManager.GetString("EndTime");
                clDBAbsent.HeaderText = Program.ResourceManager.GetString("Absent");
                clDBDelRow.HeaderText = clDBDelRow.Text = Program.ResourceManager.GetString("Delete");
                btnAddDB.Text = Program.ResourceManager.GetString("AddNew");
                btnSave.Text = btnSaveDB.Text = Program.ResourceManager.GetString("Save");
                clShiftName.HeaderText = Program.ResourceManager.GetString("ShiftName");
                clUserShiftName.HeaderText = Program.ResourceManager.GetString("ShiftName");
                dataGridViewTextBoxColumn4.HeaderText = Program.ResourceManager.GetString("ShiftName");
                dataGridViewTextBoxColumn5.HeaderText = Program.ResourceManager.GetString("EntryTime");
                dataGridViewTextBoxColumn6.HeaderText = Program.ResourceManager.GetString("WorkerName");
                dataGridViewTextBoxColumn7.HeaderText = Program.ResourceManager.GetString("LateEntry");
                dataGridViewTextBoxColumn8.HeaderText = Program.ResourceManager.GetString("ExitTime");
                dataGridViewTextBoxColumn9.HeaderText = Program.ResourceManager.GetString("EarlyExit");
                dataGridViewTextBoxColumn10.HeaderText = Program.ResourceManager.GetString("Date");
                clDelUserShift.HeaderText = clDelUserShift.Text = Program.ResourceManager.GetString("Delete");
                // The assignment range runs from now to six months ahead. AddMonths keeps the day
                // of the month where it can. When the target month is shorter, it clamps to that
                // month's last day, so a start on the 31st of a month ends on the 30th if the
                // sixth month after it has 30 days.
                dtpStart.Value = DateTime.Now;
                dtpEnd.Value = DateTime.Now.AddMonths(6);
                // Two date columns are added at run time rather than in the designer; the numbers
                // 1 and 2 are passed to CalendarColumn for the first and second date column. The
                // breaks' columns take the names their handlers read, "start" and "break".
                dgvUserShifts.Columns.Add(new CalendarColumn(@"d-MM-yyyy", Program.ResourceManager.GetString("Date"), 1));
                dgvUserShifts.Columns.Add(new CalendarColumn(@"d-MM-yyyy", Program.ResourceManager.GetString("Date"), 2));
                dgvDB.Columns.Add(new CalendarColumn("start", Program.ResourceManager.GetString("Date"), 1));
                dgvDB.Columns.Add(new CalendarColumn("break", Program.ResourceManager.GetString("Date"), 2));
                // The breaks view spans a year centred on today: six months back to six months
                // ahead.
                this.dtpDBStart.Value = DateTime.Now.AddMonths(-6);
                this.dtpDBEnd.Value = DateTime.Now.AddMonths(6);
                // bDoneLoading turns true only after RefreshAll has returned, so any code that
                // reads the flag during that refresh still sees false.
                RefreshAll();
                bDoneLoading = true;
                // Calls the selection handler directly with a placeholder sender and empty
                // arguments, after the flag is set. Its work then runs once for whatever user
                // cbUser holds at that point, without waiting for the user to change the
                // selection.
                cbUser_SelectedIndexChanged(new object(), new EventArgs());
            }

            #endregion
        }
    }

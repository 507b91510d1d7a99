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

        private void btnAddShift_Click(object sender, EventArgs e)
            {
                int RowIndex = dgvShifts.Rows.Add();
                // A new shift row starts with status 1 so it can be told apart from rows loaded
                // from the database when saving.
                dgvShifts[clStatus.Name, RowIndex].Value = 1;
                // Scrolls the grid so the row just added at the bottom is visible.
                dgvShifts.FirstDisplayedScrollingRowIndex = RowIndex;
            }
            private void dgvShifts_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
            {
        }


            #endregion

            #region Small Functions
            private void RefreshWorkers()
            {

                //refresh workers
                dtWorkers = CommonFunctions.GetWorkers(false);

                // The first entry is the "all" item, so worker names sit one index above their row
                // in dtWorkers; code mapping checked indices back to rows must allow for that
                // offset.
                chklstWorkers.Items.Clear();
                chklstWorkers.Items.Add(strAll);
                foreach (DataRow dr in dtWorkers.Rows)
                {
                    chklstWorkers.Items.Add(dr.Field<string>("workerName"));
                }
                // Both combo boxes bind to the same DataTable, so they share its row data; setting
                // ValueMember to workerID makes SelectedValue return the worker ID rather than the
                // name.
                cbUser.DataSource = dtWorkers;
                cbUser.ValueMember = "workerID";
                cbUser.DisplayMember = "workerName";
                cbDBEmp.DataSource = dtWorkers;
                cbDBEmp.DisplayMember = "workerName";
                cbDBEmp.ValueMember = "workerID";
            }
            #endregion

            #region Form Operations
            private void AssignShifts_Load(object sender, EventArgs e)
            {

                // Captions are set from Strings here, so they follow the current UI language.
                this.Text = Strings.Shifts;
                lblWorkerName.Text = Strings.Worker;
                lblShift.Text = Strings.Shift;
                tpAssignNew.Text = Strings.AssignNew;
                tpEditUserAssignment.Text = Strings.EditAssignment;
                tpShiftsSetup.Text = Strings.ShiftsSetup;
                lblShiftStartDate.Text = Strings.Date;
                lblShiftEndDate.Text = Strings.Date;
                btnSave.Text = Strings.Save;
                tpReccuringBreaks.Text = Strings.RecurringBreaks;
                lblWorkerName2.Text = Strings.Worker;
                lblEmployeeShifts.Text = Strings.EmployeeShifts;
                clDelUserShift.HeaderText = Strings.DeleteAssignment;
                btnSaveShifts.Text = Strings.Save;
                btnAddShift.Text = Strings.AddNewShift;
                lblEmployeeName.Text = Strings.EmployeeName;
                lblShifts.Text = Strings.Shifts;
                clInTime.HeaderText = Strings.InTime;
                clOutTime.HeaderText = Strings.OutTime;
                clStartIn.HeaderText = Strings.StartIn;
                clEndIn.HeaderText = Strings.EndIn;
                clStartOut.HeaderText = Strings.StartOut;
                clEndOut.HeaderText = Strings.EndOut;
                clInLateLimit.HeaderText = Strings.InLateLimit;
                clOutEarlyLimit.HeaderText = Strings.OutEarlyLimit;
                clDelRow.HeaderText = clDelRow.Text = Strings.Delete;
                clMonday.HeaderText = Strings.Monday;
                clTuesday.HeaderText = Strings.Tuesday;
                clWednesday.HeaderText = Strings.Wednesday;
                clThursday.HeaderText = Strings.Thursday;
                clFriday.HeaderText = Strings.Friday;
                clSaturday.HeaderText = Strings.Saturday;
                clSunday.HeaderText = Strings.Sunday;
                grpDailyBreaks.Text = Strings.DailyBreaks;
                lblDisplayFrom.Text = Strings.DisplayFrom;
                lblDisplayTo.Text = Strings.DisplayTo;
                clDBDESCR.HeaderText = Strings.Description;
                clDBStartTime.HeaderText = Strings.StartTime;
                clDBEndTime.HeaderText = Strings.EndTime;
                clDBAbsent.HeaderText = Strings.Absent;
                clDBDelRow.HeaderText = clDBDelRow.Text = Strings.Delete;
                btnAddDB.Text = Strings.AddNew;
                btnSave.Text = btnSaveDB.Text = Strings.Save;
                clShiftName.HeaderText = Strings.ShiftName;
                clUserShiftName.HeaderText = Strings.ShiftName;
                dataGridViewTextBoxColumn4.HeaderText = Strings.ShiftName;
                dataGridViewTextBoxColumn5.HeaderText = Strings.EntryTime;
                dataGridViewTextBoxColumn6.HeaderText = Strings.WorkerName;
                dataGridViewTextBoxColumn7.HeaderText = Strings.LateEntry;
                dataGridViewTextBoxColumn8.HeaderText = Strings.ExitTime;
                dataGridViewTextBoxColumn9.HeaderText = Strings.EarlyExit;
                dataGridViewTextBoxColumn10.HeaderText = Strings.Date;
                clDelUserShift.HeaderText = clDelUserShift.Text = Strings.Delete;
                dtpStart.Value = DateTime.Now;
                // A new assignment defaults to a range of six months from today.
                dtpEnd.Value = DateTime.Now.AddMonths(6);
                // Two date columns are added at run time rather than in the designer; the numbers
                // 1 and 2 are passed to CalendarColumn for the first and second date column.
                dgvUserShifts.Columns.Add(new CalendarColumn(@"d-MM-yyyy", Strings.Date, 1));
                dgvUserShifts.Columns.Add(new CalendarColumn(@"d-MM-yyyy", Strings.Date, 2));
                dgvDB.Columns.Add(new CalendarColumn("d-MM-yyyy", Strings.Date, 1));
                dgvDB.Columns.Add(new CalendarColumn("d-MM-yyyy", Strings.Date, 2));
                // Breaks are listed six months either side of today by default.
                this.dtpDBStart.Value = DateTime.Now.AddMonths(-6);
                this.dtpDBEnd.Value = DateTime.Now.AddMonths(6);
                RefreshAll();
                // The flag is set only after RefreshAll and the grid columns exist, so change
                // handlers fired while the form is being filled can check it and skip work on
                // half-built data.
                bDoneLoading = true;
                // Called by hand once loading is done, so the shifts of the worker preselected by
                // the data binding are shown without waiting for the user to change the selection.
                cbUser_SelectedIndexChanged(new object(), new EventArgs());
            }

            #endregion
        }
    }

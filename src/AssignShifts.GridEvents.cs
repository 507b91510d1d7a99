/*
 * Event handlers for a form that edits shifts, a chosen user's shift assignments and workers'
 * daily breaks, each shown in its own grid. Each grid keeps a status column that marks rows as
 * "added", "updated" or "deleted". The bDoneLoading flag keeps grid fills from being marked as
 * edits. Several handlers share the dtShifts, dtUpdateUserShifts and dtDailyBreaks tables, so a
 * table must be filled before the handler that reads it runs.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class AssignShifts : Form
    {
        private void dgvShifts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (!bDoneLoading)
            {
                return;
            }
            // A row with no status yet, such as a fresh blank row, is left unmarked.
            if (dgvShifts[clStatus.Index, e.RowIndex].Value == null)
            {
                return;
            }
            // Besides edits, this branch also serves the delete button, whose "deleted" write
            // lands here and hides the row. A status of "1" is kept as it is.
            if (dgvShifts[clStatus.Index, e.RowIndex].Value.ToString() == "deleted")
            {
                dgvShifts.Rows[e.RowIndex].Visible = false;
            }
            else if (dgvShifts[clStatus.Index, e.RowIndex].Value.ToString() != "1")
            {
                dgvShifts[clStatus.Index, e.RowIndex].Value = "updated";
            }
        }

        private void dgvShifts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != clDelRow.Index)
            {
                return;
            }
            if (dgvShifts.Rows.Count < 0)
            {
                return;
            }
            // The row comes from the grid's current row, not from e.RowIndex.
            int num = dgvShifts.CurrentRow.Index;
            if (num < 0)
            {
                return;
            }
            // With no shift id the row has no stored counterpart, so it is removed from the grid
            // outright.
            if (dgvShifts[clShiftID.Index, num].Value == null)
            {
                dgvShifts.Rows.RemoveAt(num);
                return;
            }
            if (string.IsNullOrEmpty(dgvShifts[clShiftID.Index, num].Value.ToString()))
            {
                MessageBox.Show(Properties.Resources.NothingToDelete);
                return;
            }
            if (DialogResult.OK == MessageBox.Show(Properties.Resources.DeleteSelectedRow, "", MessageBoxButtons.OKCancel))
            {
                // The row is only marked here. The write raises dgvShifts_CellValueChanged, which
                // hides the row once loading is done.
                dgvShifts[clStatus.Index, num].Value = "deleted";
                MessageBox.Show(Properties.Resources.RowDeleted);
            }
        }

        private void cbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbUser.SelectedValue == null)
            {
                return;
            }
            if (!bDoneLoading)
            {
                return;
            }
            // Clearing first makes a new selection replace the old user's rows rather than add to
            // them.
            dgvUserShifts.Rows.Clear();
            dtUpdateUserShifts = CommonFunctions.GetUserShifts(cbUser.SelectedValue.ToString());
            if (dtUpdateUserShifts == null || dtUpdateUserShifts.Rows.Count == 0)
            {
                return;
            }
            foreach (DataRow current in dtUpdateUserShifts.Rows)
            {
                int num = dgvUserShifts.Rows.Add();
                dgvUserShifts[clUserShiftID.Index, num].Value = current["SID"];
                // The query gives the shift's id only; its name is looked up in the screen's shifts.
                dgvUserShifts[clUserShiftName.Index, num].Value = dtShifts.Select($"{Properties.Resources.ID} = {current["SID"]}")[0][Properties.Resources.Name];
                // Assigning the cells above runs dgvUserShifts_CellValueChanged, which marks the row
                // "updated" once loading is done; the status is cleared last.
                dgvUserShifts[clUserShiftStatus.Index, num].Value = "";
            }
        }

        private void dgvUserShifts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != clDelUserShift.Index)
            {
                return;
            }
            if (DialogResult.OK == MessageBox.Show(Properties.Resources.DeleteSelectedRow, "", MessageBoxButtons.OKCancel))
            {
                // The status column is left out of dgvUserShifts_CellValueChanged, so this write
                // is not overwritten with "updated".
                dgvUserShifts[clUserShiftStatus.Index, e.RowIndex].Value = "deleted";
                dgvUserShifts.Rows[e.RowIndex].Visible = false;
                // Unlike the shifts grid, a user-shift deletion is saved at once.
                SaveUserShifts();
            }
        }

        private void dgvUserShifts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving out the status column stops the handler's own write from raising it again on
            // that column.
            if (bDoneLoading && e.ColumnIndex != clUserShiftStatus.Index)
            {
                dgvUserShifts[clUserShiftStatus.Index, e.RowIndex].Value = "updated";
            }
        }

        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            // The end is kept strictly after the start. Equal values push the end one day past the
            // start. The write to dtpEnd raises dtpEnd_ValueChanged, which then finds the order
            // valid and stops.
            if (dtpStart.Value.CompareTo(dtpEnd.Value) >= 0)
            {
                dtpEnd.Value = dtpStart.Value.AddDays(1.0);
            }
        }

        private void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            if (dtpStart.Value.CompareTo(dtpEnd.Value) >= 0)
            {
                dtpEnd.Value = dtpStart.Value.AddDays(1.0);
            }
        }

        private void tpAssignNew_Click(object sender, EventArgs e)
        {
        }

        private void cbDBEmp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bDoneLoading && cbDBEmp.SelectedValue != null)
            {
                DisplayWorkerDBs();
            }
        }

        private void DisplayWorkerDBs()
        {
            dgvDB.Rows.Clear();
            if (dtDailyBreaks != null && dtDailyBreaks.Rows.Count != 0)
            {
                // The filter stays on the table's default view after this method returns.
                dtDailyBreaks.DefaultView.RowFilter = $"[{Properties.Resources.UID}] = {cbDBEmp.SelectedValue}";
                foreach (DataRowView current in dtDailyBreaks.DefaultView)
                {
                    int num = dgvDB.Rows.Add();
                    dgvDB["clDBUID", num].Value = current[Properties.Resources.UID];
                    dgvDB["clDBName", num].Value = current[Properties.Resources.Name];
                    dgvDB["clDBDate", num].Value = current[Properties.Resources.Date];
                    dgvDB[clDBStartTime.Index, num].Value = current[Properties.Resources.StartTime];
                    dgvDB[clDBEndTime.Index, num].Value = current[Properties.Resources.EndTime];
                    string input = current[Properties.Resources.Absent].ToString();
                    // The comparison is case-sensitive, so only the exact text "true" checks the
                    // box.
                    dgvDB[clDBAbsent.Index, num].Value = input == "true";
                    dgvDB[clDBID.Index, num].Value = current[Properties.Resources.ID];
                    dgvDB[clDBStatus.Index, num].Value = "";
                }
            }
        }

        private void RefreshDailyBreaks()
        {
            // The start is sent as a date alone. The end is sent as one second before the
            // following day: an end picker at midnight gives 23:59:59 of its own day, while any
            // other time of day is kept in the bound.
            dtDailyBreaks = CommonFunctions.GetDailyBreaks(dtpDBStart.Value.ToString("yyyy-MM-dd"), dtpDBEnd.Value.AddDays(1.0).AddSeconds(-1.0).ToString("yyyy-MM-dd HH:mm:ss"));
            DisplayWorkerDBs();
        }

        private void btnAddDB_Click(object sender, EventArgs e)
        {
            try
            {
                // The new row starts blank and is flagged "added", so it can be told apart from
                // rows loaded from the table.
                int rowIndex = dgvDB.Rows.Add();
                dgvDB[clDBStatus.Index, rowIndex].Value = "added";
                dgvDB.FirstDisplayedScrollingRowIndex = rowIndex;
            }
            catch (Exception ex)
            {
                // Errors from adding or scrolling to the row are shown to the user rather than
                // raised.
                MessageBox.Show(ex.Message);
            }
        }
    }
}

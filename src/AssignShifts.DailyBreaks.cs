/*
 * Edits a grid of one employee's daily breaks and saves selected rows through
 * CommonFunctions.UpdateDailyBreaks. The status cell of each row is shared state: editing a "1"
 * row resets it to "0", deleting marks a kept row "2" and hides it, and saving sends only "1"
 * rows. Each saved row carries the employee chosen in cbDBEmp. The date pickers keep the end after
 * the start and reload the grid only once bDoneLoading is set.
 */
using Itenso.TimePeriod;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class AssignShifts : Form
    {
        private void btnSaveDB_Click(object sender, EventArgs e)
        {
            try
            {
                // The column names are what UpdateDailyBreaks receives; status is declared but
                // never filled here, so it stays DBNull in every row.
                DataTable dtable = new DataTable();
                
                dtable.Columns.Add("id", typeof(string));
                dtable.Columns.Add("emp_id", typeof(string));
                dtable.Columns.Add("start_time", typeof(string));
                dtable.Columns.Add("break_time", typeof(string));
                dtable.Columns.Add("status", typeof(bool));
                dtable.Columns.Add("descr", typeof(string));
                dtable.Columns.Add("absent", typeof(string));
                foreach(DataGridViewRow dr in dgvDB.Rows)
                {
                    // A null status cell throws here, and the catch below shows the message
                    // without saving anything.
                    if (dr.Cells[clDBStatus.Index].Value.ToString() == "1")
                    {
                        DataRow x = dtable.NewRow();
                        x["id"] = dr.Cells[clDBID.Index].Value;
                        x["descr"] = dr.Cells[clDBDESCR.Index].Value;
                        x["emp_id"] = cbDBEmp.SelectedValue.ToString();
                        // Cells are cast directly to DateTime, so a cell holding another type also
                        // ends in the catch; seconds are dropped by the format.
                        x["start_time"] = ((DateTime) dr.Cells["start"].Value).ToString("yyyy-MM-dd HH:mm");
                        x["break_time"] = ((DateTime)dr.Cells["break"].Value).ToString("yyyy-MM-dd HH:mm");
                        // A null or "False" absent cell gives "False"; any other value, such as
                        // "True", gives "True".
                        x["absent"] = (dr.Cells[clDBAbsent.Index].Value == null || dr.Cells[clDBAbsent.Index].Value.ToString() == "False") ? "False" : "True";
                        dtable.Rows.Add(x);
                    }    
                    
                }
                // With no status "1" rows the method exits without asking or reporting.
                if (dtable.Rows.Count == 0) return;
                if (DialogResult.OK == MessageBox.Show("Save Changes", "", MessageBoxButtons.OKCancel))
                {
                    // A failed save is reported as not saved; the grid is refreshed only after a
                    // successful one.
                    if (CommonFunctions.UpdateDailyBreaks(dtable))
                    {
                        MessageBox.Show("Changes Saved");
                        RefreshDailyBreaks();
                    }
                    else
                        MessageBox.Show("Changes Not Saved");
                }
            }
            catch(Exception k)
            {
                MessageBox.Show(k.Message);
            }
        }
       private void dgvDB_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != clDBDelRow.Index)
            {
                return;
            }
            // Rows with status "0" are removed from the grid at once, without confirmation.
            if (dgvDB.Rows[e.RowIndex].Cells[clDBStatus.Index].Value.ToString() == "0")
            {
                dgvDB.Rows.RemoveAt(e.RowIndex);
                return;
            }
            if (MessageBox.Show("Remove Selected Row", "", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // Other rows are kept, hidden and marked "2" instead of removed, so their id stays in
            // the grid.
            dgvDB.Rows[e.RowIndex].Cells[clDBStatus.Index].Value = "2";
            dgvDB.Rows[e.RowIndex].Visible = false;
            MessageBox.Show("Row Removed");
        }
        private void dtpDBStart_ValueChanged(object sender, EventArgs e)
        {
            // An end equal to or before the start is pushed one month past the start; a start on
            // the 31st moves the end to the last day of a shorter next month. Assigning
            // dtpDBEnd.Value raises its own ValueChanged, so the grid can be refreshed twice.
            if (dtpDBStart.Value.CompareTo(dtpDBEnd.Value) >= 0)
            {
                dtpDBEnd.Value = dtpDBStart.Value.AddMonths(1);
            }
            if (!bDoneLoading) return;
            RefreshDailyBreaks();
        }
        private void dtpDBEnd_ValueChanged(object sender, EventArgs e)
        {
            if (dtpDBStart.Value.CompareTo(dtpDBEnd.Value) >= 0)
            {
                dtpDBEnd.Value = dtpDBStart.Value.AddMonths(1);
            }
            if (!bDoneLoading) return;
            RefreshDailyBreaks();
        }
        private void dgvDB_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Setting the status cell below raises this event again; returning here stops that
            // loop.
            if (e.ColumnIndex == clDBStatus.Index)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            // Cells filled while loading do not change any status.
            if (!bDoneLoading)
            {
                return;
            }
            // The first edit of a "1" row only resets its status to "0" and skips the date check
            // below.
            if (dgvDB.Rows[e.RowIndex].Cells[clDBStatus.Index].Value != null && dgvDB.Rows[e.RowIndex].Cells[clDBStatus.Index].Value.ToString() == "1")
            {
                dgvDB.Rows[e.RowIndex].Cells[clDBStatus.Index].Value = "0";
                return;
            }
            if (e.ColumnIndex != dgvDB.Columns["start"].Index && e.ColumnIndex != dgvDB.Columns["break"].Index)
            {
                return;
            }
            if (dgvDB.Rows[e.RowIndex].Cells["start"].Value == null)
            {
                return;
            }
            if (dgvDB.Rows[e.RowIndex].Cells["break"].Value == null)
            {
                return;
            }

            DateTime dt,d2;
            dt = Convert.ToDateTime(dgvDB.Rows[e.RowIndex].Cells["start"].Value.ToString());
            d2 = Convert.ToDateTime(dgvDB.Rows[e.RowIndex].Cells["break"].Value.ToString());
            // Only dates are compared: a break earlier on the same day is kept, but a break on an
            // earlier day is replaced by the full start value.
            if (dt.Date.CompareTo(d2.Date) > 0)
            {
                dgvDB.Rows[e.RowIndex].Cells["break"].Value = dt;
            }
        }
        #region UI
        /// <summary>
        /// Releases the designer's components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class Holidays : Form
    {
        /// <summary>
        /// DataGridView cell value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHolidays_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DateTime dtDate;
            DateTime dtDate1;
            // Setting the status cell below raises this event again for the status column, so
            // returning here stops that from recursing.
            if (e.ColumnIndex == clHolidayStatus.Index) return;
            if (e.RowIndex < 0) return;
            if (!bDoneLoading) return;
            // A row loaded with an empty status is marked "E" on its first edit, and the handler
            // returns without checking dates for that edit.
            if (dgvHolidays.Rows[e.RowIndex].Cells[clHolidayStatus.Index].Value != null &&
                dgvHolidays.Rows[e.RowIndex].Cells[clHolidayStatus.Index].Value.ToString() == "")
            {
                dgvHolidays.Rows[e.RowIndex].Cells[clHolidayStatus.Index].Value = "E";
                return;
            }
            if (e.ColumnIndex != dgvHolidays.Columns["clHolidayStart"].Index &&
                e.ColumnIndex != dgvHolidays.Columns["clHolidayEnd"].Index)
                return;
            if (dgvHolidays.Rows[e.RowIndex].Cells["clHolidayStart"].Value == null) return;
            if (dgvHolidays.Rows[e.RowIndex].Cells["clHolidayEnd"].Value == null) return;
            dtDate = DateTime.Parse(dgvHolidays.Rows[e.RowIndex].Cells["clHolidayStart"].Value.ToString());
            dtDate1 = DateTime.Parse(dgvHolidays.Rows[e.RowIndex].Cells["clHolidayEnd"].Value.ToString());
            // End is kept no earlier than start. For example, start 10 and end 5 set end to 10.
            // Equal dates also copy start into end, time part included. An end already equal to
            // start is left alone, so the change event that setting it raises again stops here.
            if (dtDate.Date.CompareTo(dtDate1.Date) < 0 || dtDate1 == dtDate) return;
            dtDate1 = dtDate;
            dgvHolidays.Rows[e.RowIndex].Cells["clHolidayEnd"].Value = dtDate1;
        }
        /// <summary>
        /// Save holidays
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveHoliday_Click(object sender, EventArgs e)
        {
            DateTime dtDate;
            DateTime dtDate1;
            DataTable dtbl;
            DataRow drow;
            dtbl = new DataTable();
            dtbl.Columns.Add("HolidayID");
            dtbl.Columns.Add("HolidayDate");
            dtbl.Columns.Add("DateTo");
            dtbl.Columns.Add("HolidayType");
            dtbl.Columns.Add("OPTYPE");
            dtbl.Columns.Add("Description");
            dtbl.Columns.Add("WeeklyOff");
            foreach (DataGridViewRow dr in dgvHolidays.Rows)
            {
                // Rows marked "D" are sent too, so the save deletes them; they are date-checked
                // like the others.
                dtDate = DateTime.Parse(dr.Cells["clHolidayStart"].Value.ToString());
                dtDate1 = DateTime.Parse(dr.Cells["clHolidayEnd"].Value.ToString());
                // This compares full DateTime values including time, while the cell handler
                // compares dates only.
                if (dtDate.CompareTo(dtDate1) > 0)
                {
                    dr.DefaultCellStyle.BackColor = Color.Red;
                    // The save stops at the first bad row and highlights it, so nothing is saved
                    // while any row has start after end.
                    MessageBox.Show(Program.ResourceManager.GetString("038"));
                    return;
                }
                drow = dtbl.NewRow();
                drow["HolidayID"] = dr.Cells[clHolidayID.Index].Value;
                drow["HolidayType"] = dr.Cells[clHolidayName.Index].Value;
                // The date goes to the database as a yyyy-MM-dd string, the form GetHolidays
                // compares; the end date is not stored, each holiday being one day there.
                drow["HolidayDate"] = dtDate.ToString("yyyy-MM-dd");
                drow["DateTo"] = dtDate1.ToString("MM/dd/yyyy");
                drow["OPTYPE"] = dr.Cells[clHolidayStatus.Index].Value;
                dtbl.Rows.Add(drow);
            }
            // When every row is marked "D" or the grid is empty, nothing is saved and no message
            // is shown.
            if (dtbl.Rows.Count == 0) return;
            if (!CommonFunctions.UpdateHolidays(dtbl))
            {
                MessageBox.Show(Program.ResourceManager.GetString("037"));
                return;
            }
            MessageBox.Show(Program.ResourceManager.GetString("067"));
            // The grid is reloaded only after a successful save.
            RefreshHolidays();
        }
        /// <summary>
        /// Employee was selected from the combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbEmp_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sDateFrom;
            string sDateTo;
            int iRowIdx = 0;
            DateTime dTime;
            DataTable dtblData;

            if (cbEmp.SelectedValue == null) return;
            if (!bDoneLoading) return;
            // This stays false while rows are filled and is set back to true once they are loaded.
            bDoneLoadingTOs = false;
            dgvTO.Rows.Clear();
            dTime = dtpTOStart.Value;
            sDateFrom = dTime.ToString("MM/dd/yyyy");
            dTime = dtpTOEnd.Value;
            sDateTo = dTime.ToString("MM/dd/yyyy");
            // The range is the two pickers' dates, sent as MM/dd/yyyy strings.
            dtblData = CommonFunctions.GetEmpsTO(cbEmp.SelectedValue.ToString(), sDateFrom, sDateTo);
            foreach (DataRow dr in dtblData.Rows)
            {
                iRowIdx = dgvTO.Rows.Add();
                dgvTO.Rows[iRowIdx].Cells[clTOType.Index].Value = Convert.ToInt32(dr["TOType"].ToString());
                dgvTO.Rows[iRowIdx].Cells["clStartHour"].Value = dr["TOStart"];
                dgvTO.Rows[iRowIdx].Cells["clEndHour"].Value = dr["TOEnd"];
                dgvTO.Rows[iRowIdx].Cells[clAbsent.Index].Value = dr["IsAbsent"].ToString() == "True";
                dgvTO.Rows[iRowIdx].Cells[clTOReason.Index].Value = dr["Reason"];
                dgvTO.Rows[iRowIdx].Cells[clTOID.Index].Value = dr["Id"];
                // Status "0" marks a row as loaded and not yet changed.
                dgvTO.Rows[iRowIdx].Cells[clTOStatus.Index].Value = "0";
            }
            // The first cell went into edit mode before its value was set; its editor is refilled.
            dgvTO.RefreshEdit();
            bDoneLoadingTOs = true;
        }
        /// <summary>
        /// Add TO
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddTO_Click(object sender, EventArgs e)
        {
            string dtToDate;
            string dtFromDate;
            int idx;
            DateTime dTime;
            try
            {
                dTime = DateTime.Now;
                dtFromDate = dTime.ToString("MM/dd/yyyy");
                dTime = DateTime.Now;
                dtToDate = dTime.ToString("MM/dd/yyyy");
                // The values are placed by position, so their order must match the dgvTO column
                // order. A new row starts and ends today.
                idx = dgvTO.Rows.Add(1, "", dtTOTypes.Rows[0]["Absent"].ToString() == "1", "", "0", "", dtFromDate, dtToDate);
                dgvTO.FirstDisplayedScrollingRowIndex = idx;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Cell clicked on the DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTO_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (clTOType.Index == e.ColumnIndex)
            {
                // EditingControl exists only once editing has begun, so BeginEdit must come before
                // the dropdown is opened.
                dgvTO.BeginEdit(true);
                ((ComboBox)dgvTO.EditingControl).DroppedDown = true;
            }
            if (clTODelRow.Index == e.ColumnIndex)
            {
                if (DialogResult.OK != MessageBox.Show(Program.ResourceManager.GetString("436"), "", MessageBoxButtons.OKCancel)) return;
                // Deletion only marks the row "M" and greys it. The row stays in the grid.
                dgvTO.Rows[e.RowIndex].Cells[clTOStatus.Index].Value = "M";
                dgvTO.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
                MessageBox.Show(Program.ResourceManager.GetString("437"));
            }
        }

        /// <summary>
        /// From Date changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpTOStart_ValueChanged(object sender, EventArgs e)
        {
            DateTime dtDate;
            dtDate = dtpTOEnd.Value.Date;
            // Start is kept no later than end. Moving end raises its own ValueChanged, which
            // reloads the list again.
            if (dtDate.CompareTo(dtpTOStart.Value.Date) < 0)
            {
                dtpTOEnd.Value = dtpTOStart.Value;
            }
            // The time-off list is reloaded for the new range of the selected employee.
            cbEmp_SelectedIndexChanged(sender, e);
        }

        private void dtpTOEnd_ValueChanged(object sender, EventArgs e)
        {
            DateTime dtDate;
            dtDate = dtpTOEnd.Value.Date;
            if (dtDate.CompareTo(dtpTOStart.Value.Date) < 0)
            {
                // This mirrors the start handler by pulling start back to end, which reloads the
                // list through the other handler too.
                dtpTOStart.Value = dtpTOEnd.Value;
            }
            cbEmp_SelectedIndexChanged(sender, e);
        }
    }
}

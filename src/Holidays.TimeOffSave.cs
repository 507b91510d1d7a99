/*
 * Edits and saves an employee's trip orders in the dgvTO grid. A cell edit copies the Absent flag
 * from the matching dtTOTypes row and, once loading is done, moves a row from status "0" to "1".
 * Saving builds a DataTable from every row not at status "3". It checks each range, sorts by start
 * and rejects overlaps, then passes the table to DBMethods.SaveTripOrders. After a successful save
 * it re-runs the employee selection handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace Rennefen
{
	public partial class Holidays : Form
	{

		private void dgvTO_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (dgvTO.Rows.Count == 0)
			{
				return;
			}
			// Setting the status cell at the end of this handler raises this event again for the
			// status column; returning here stops that re-entry.
			if (e.ColumnIndex == clTOStatus.Index)
			{
				return;
			}
			if (e.ColumnIndex == clTOType.Index)
			{
				// If no type ID matches, clAbsent keeps its old value.
				foreach (DataRow current in dtTOTypes.Rows)
				{
					if (current["ID"].ToString() == dgvTO[clTOType.Index, e.RowIndex].Value.ToString())
					{
						dgvTO[clAbsent.Index, e.RowIndex].Value = "1" == current["Absent"].ToString();
					}
				}
			}
			// Only rows still at status "0" become "1"; the flag waits for bDoneLoadingTOs so
			// filling the grid does not mark rows changed, and other statuses are kept. The status
			// cell is still empty while Rows.Add fills a new row's cells one by one.
			if (bDoneLoadingTOs && "0" == Convert.ToString(dgvTO[clTOStatus.Index, e.RowIndex].Value))
			{
				dgvTO[clTOStatus.Index, e.RowIndex].Value = "1";
			}
		}

		private void btnSaveTO_Click(object sender, EventArgs e)
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("Employee");
			dataTable.Columns.Add("idTrip");
			dataTable.Columns.Add("TripType");
			dataTable.Columns.Add("StartDate");
			dataTable.Columns.Add("EndDate");
			dataTable.Columns.Add("Reason");
			dataTable.Columns.Add("Absent");
			dataTable.Columns.Add("TOStatus");
			foreach (DataGridViewRow item in dgvTO.Rows)
			{
				// Every row's highlight is reset before checks, including skipped rows, so a row
				// marked on an earlier failed save is cleared.
				item.DefaultCellStyle.BackColor = Utilities.LoadDefaultColor();
				if ("3" == item.Cells[clTOStatus.Index].Value.ToString())
				{
					continue;
				}
				DateTime dateTime = DateTime.Parse(item.Cells["clStartHour"].Value.ToString());
				DateTime dateTime2 = DateTime.Parse(item.Cells["clEndHour"].Value.ToString());
				// Equal times are rejected too, so 08:00 to 08:00 fails. The first bad row stops
				// the whole save and nothing is written.
				if (dateTime.CompareTo(dateTime2) >= 0)
				{
					item.DefaultCellStyle.BackColor = Utilities.LoadUnsavedColor();
					MessageBox.Show("Start Date should be earlier than End Date. Please verify data.");
					return;
				}
				DataRow dataRow = dataTable.NewRow();
				dataRow["Employee"] = cbEmp.SelectedValue.ToString();
				dataRow["idTrip"] = ((item.Cells[clTOID.Index].Value != null) ? item.Cells[clTOID.Index].Value : "");
				dataRow["TripType"] = ((item.Cells[clTOType.Index].Value != null) ? item.Cells[clTOType.Index].Value : "T.O. (Official)");
				dataRow["StartDate"] = dateTime.ToString("yyyy-MM-dd HH:mm");
				dataRow["EndDate"] = dateTime2.ToString("yyyy-MM-dd HH:mm");
				dataRow["Absent"] = ((bool)item.Cells[clAbsent.Index].Value) ? 1 : 0;
				dataRow["Reason"] = item.Cells[clTOReason.Index].Value;
				dataRow["TOStatus"] = item.Cells[clTOStatus.Index].Value;
				dataTable.Rows.Add(dataRow);
			}
			// Sorting by StartDate as text orders correctly only because dates were written as
			// yyyy-MM-dd HH:mm above; e.g. "2024-03-05 08:00" sorts before "2024-11-01 07:00".
			dataTable.DefaultView.Sort = "StartDate";
			for (int i = 0; i < dataTable.DefaultView.Count; i++)
			{
				// Each row is compared only with the one just before it in start order. A start
				// equal to the previous end counts as an overlap, so one trip ending at 17:00 and
				// the next starting at 17:00 on the same day is refused.
				if (i > 0)
				{
					DateTime start = DateTime.Parse(dataTable.DefaultView[i]["StartDate"].ToString());
					DateTime end = DateTime.Parse(dataTable.DefaultView[i]["EndDate"].ToString());
					if (start.CompareTo(end) >= 0)
					{
						MessageBox.Show("Invalid date range found. Please verify data.");
						return;
					}
					DateTime previousEnd = DateTime.Parse(dataTable.DefaultView[i - 1]["EndDate"].ToString());
					if (start.CompareTo(previousEnd) <= 0)
					{
						MessageBox.Show("Trip Order dates overlap. Please verify data.");
						return;
					}
				}
			}
			if (!DBMethods.SaveTripOrders(dataTable))
			{
				MessageBox.Show("Failed to save Trip Order.");
				return;
			}
			MessageBox.Show("Trip Order saved!");
			// The handler is called directly with throwaway sender and args, so it must not depend
			// on them.
			cbEmp_SelectedIndexChanged(new object(), new EventArgs());
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

namespace Rennefen;

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public partial class AssignShifts : Form
{
	// The screen's own name starts each of its messages.
	private string MessagePrefix() => Text + ": ";

	/// <summary>
	/// Resets and updates the data displayed in a DataGridView with shift information.
	/// </summary>
	private void RefreshShifts()
	{
		try
		{
			// Rows are cleared first so a refresh replaces the list rather than appending
			// duplicates.
			dgvShifts.Rows.Clear();

			// The combo box and the grid are both filled from this one table, so they list the
			// same shifts in the same order.
			dtShifts = CommonFunctions.GetShifts();

			cbShifts.DataSource = dtShifts;
			cbShifts.DisplayMember = StringTable.Get(5266);
			cbShifts.ValueMember = StringTable.Get(5288);

			foreach (System.Data.DataRow dr in dtShifts.Rows)
			{
				int s = dgvShifts.Rows.Add();
				dgvShifts[clShiftID.Index, s].Value = dr[StringTable.Get(5308)];
				dgvShifts[clShiftName.Index, s].Value = dr[StringTable.Get(5328)];
				dgvShifts[clInTime.Index, s].Value = DateTime.Parse(dr[StringTable.Get(5350)].ToString()).ToString(StringTable.Get(5366));
				dgvShifts[clOutTime.Index, s].Value = DateTime.Parse(dr[StringTable.Get(5380)].ToString()).ToString(StringTable.Get(5398));
				dgvShifts[clStartIn.Index, s].Value = DateTime.Parse(dr[StringTable.Get(5412)].ToString()).ToString(StringTable.Get(5430));
				dgvShifts[clEndIn.Index, s].Value = DateTime.Parse(dr[StringTable.Get(5444)].ToString()).ToString(StringTable.Get(5458));
				dgvShifts[clStartOut.Index, s].Value = DateTime.Parse(dr[StringTable.Get(5472)].ToString()).ToString(StringTable.Get(5492));
				dgvShifts[clEndOut.Index, s].Value = DateTime.Parse(dr[StringTable.Get(5506)].ToString()).ToString(StringTable.Get(5522));
				dgvShifts[clInLateLimit.Index, s].Value = dr[StringTable.Get(5536)];
				dgvShifts[clOutEarlyLimit.Index, s].Value = dr[StringTable.Get(5562)];
				dgvShifts[clSunday.Index, s].Value = dr[StringTable.Get(5592)].ToString() == StringTable.Get(5618);
				dgvShifts[clMonday.Index, s].Value = dr[StringTable.Get(5634)].ToString() == StringTable.Get(5660) ? StringTable.Get(5690) : StringTable.Get(5676);
				dgvShifts[clTuesday.Index, s].Value = dr[StringTable.Get(5702)].ToString() == StringTable.Get(5728) ? StringTable.Get(5760) : StringTable.Get(5746);
				dgvShifts[clWednesday.Index, s].Value = dr[StringTable.Get(5772)].ToString() == StringTable.Get(5798) ? StringTable.Get(5834) : StringTable.Get(5820);
				dgvShifts[clThursday.Index, s].Value = dr[StringTable.Get(5846)].ToString() == StringTable.Get(5872) ? StringTable.Get(5906) : StringTable.Get(5892);
				dgvShifts[clFriday.Index, s].Value = dr[StringTable.Get(5918)].ToString() == StringTable.Get(5944) ? StringTable.Get(5974) : StringTable.Get(5960);
				dgvShifts[clSaturday.Index, s].Value = dr[StringTable.Get(5986)].ToString() == StringTable.Get(6012) ? StringTable.Get(6046) : StringTable.Get(6032);
				dgvShifts[clStatus.Index, s].Value = StringTable.Get(6058);
			}
		}
		catch (Exception ex)
		{
			// Any failure while loading, such as a time value that does not parse, is shown as a
			// message, and rows added before it stay in the grid.
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Collects the user shifts listed in the grid, checks their date ranges and saves them.
	/// </summary>
	private void SaveUserShifts()
	{
		System.Data.DataTable table = new System.Data.DataTable();
		table.Columns.Add(StringTable.Get(6064));
		table.Columns.Add(StringTable.Get(6090));
		table.Columns.Add(StringTable.Get(6098));
		table.Columns.Add(StringTable.Get(6106));

		foreach (DataGridViewRow row in dgvUserShifts.Rows)
		{
			// A row with this status is left out of the save; the rows after it are still checked
			// and saved.
			if (row.Cells[clUserShiftStatus.Index].Value.ToString() == StringTable.Get(6122))
			{
				continue;
			}

			DateTime fromDate = DateTime.Parse(row.Cells[StringTable.Get(6128)].Value.ToString());
			DateTime toDate = DateTime.Parse(row.Cells[StringTable.Get(6164)].Value.ToString());

			// Both date cells are reset to white before the check so a red mark from an earlier
			// failed save does not stay after the dates are corrected.
			row.Cells[StringTable.Get(6232)].Style.BackColor = Color.White;
			row.Cells[StringTable.Get(6196)].Style.BackColor = Color.White;

			// The end date must be strictly later than the start date; equal dates are also
			// rejected.
			if (toDate.CompareTo(fromDate) <= 0)
			{
				row.Cells[StringTable.Get(6300)].Style.BackColor = Color.Red;
				row.Cells[StringTable.Get(6264)].Style.BackColor = Color.Red;
				MessageBox.Show(MessagePrefix() + StringTable.Get(6332));
				// The first invalid row stops the method before anything is saved, so a partly
				// valid grid is never written.
				return;
			}

			System.Data.DataRow newRow = table.NewRow();
			newRow[StringTable.Get(6420)] = row.Cells[clUserShiftID.Index].Value;
			newRow[StringTable.Get(6446)] = DateTime.Parse(row.Cells[StringTable.Get(6454)].Value.ToString()).ToString(StringTable.Get(6490));
			newRow[StringTable.Get(6514)] = DateTime.Parse(row.Cells[StringTable.Get(6522)].Value.ToString()).ToString(StringTable.Get(6554));
			newRow[StringTable.Get(6578)] = row.Cells[clUserShiftStatus.Index].Value;
			table.Rows.Add(newRow);
		}

		// Nothing is sent when the grid has no rows.
		if (table.Rows.Count != 0)
		{
			if (CommonFunctions.UpdateUserShifts(table))
			{
				MessageBox.Show(MessagePrefix() + StringTable.Get(6594));
				RefreshUserShifts();
			}
			else
			{
				MessageBox.Show(StringTable.Get(6634));
			}
		}
	}

	/// <summary>
	/// Clears the user shifts grid and reloads the shifts of the selected user.
	/// </summary>
	private void RefreshUserShifts()
	{
		dgvUserShifts.Rows.Clear();

		// Reloads by calling the user selection handler directly; the sender and event arguments
		// are placeholders.
		cbUser_SelectedIndexChanged(new object(), new System.EventArgs());
	}

	private void chklstWorkers_SelectedValueChanged(object sender, System.EventArgs e)
	{
	}

	/// <summary>
	/// When the first item of the CheckedListBox is toggled, applies its new state
	/// to all other items.
	/// </summary>
	/// <param name="sender">The object sending the event.</param>
	/// <param name="e">Item check event arguments.</param>
	private void chklstWorkers_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
	{
		bool state;

		int i;

		// ItemCheck fires before the item's checked state changes, so the new state is the inverse
		// of the current one; reading it after the event would give the old value.
		state = !chklstWorkers.GetItemChecked(e.Index);

		// Only the first item drives the others; toggling any other item changes just that item.
		if (e.Index != 0)
		{
			return;
		}

		// Starts at 1 so the first item, which acts as the select-all entry, is not set again from
		// inside its own ItemCheck handler.
		for (i = 1; i < chklstWorkers.Items.Count; i++)
		{
			chklstWorkers.SetItemChecked(i, state);
		}
	}

	/// <summary>
	/// Saves user shifts to the database based on selected workers and shift timing criteria.
	/// </summary>
	/// <param name="sender">The object that triggered the event.</param>
	/// <param name="e">The event argument containing information about the event.</param>
	private void btnSave_Click(object sender, System.EventArgs e)
	{
		string strUserNames;
		string strUserIDs;
		System.Data.DataRow[] drs;

		strUserNames = "";
		strUserIDs = "";
		foreach (object item in chklstWorkers.CheckedItems)
		{
			// The select-all entry is checked along with the workers but is not a worker, so it is
			// left out of the list.
			if (strAll == item.ToString())
				continue;
			// An apostrophe in a name is doubled, so the name stays one literal in the filter.
			strUserNames = strUserNames + StringTable.Get(6662) + item.ToString().Replace("'", "''") + StringTable.Get(6668);
		}

		if (strUserNames == "")
		{
			MessageBox.Show(MessagePrefix() + StringTable.Get(6676));
			return;
		}

		// Each item is followed by a separator, so the trailing comma is removed before the list
		// is used in the filter expression.
		strUserNames = strUserNames.TrimEnd(',');

		// The checked item texts are looked up in the workers table to get the IDs that are passed
		// on; an item with no matching row is dropped here.
		drs = dtWorkers.Select(StringTable.Get(6772) + strUserNames + StringTable.Get(6796));

		for (int i = 0; i < drs.Length; i++)
		{
			System.Data.DataRow dr = drs[i];
			strUserIDs = strUserIDs + dr[StringTable.Get(6802)].ToString() + StringTable.Get(6812);
		}

		// Same trailing comma removal as above, applied to the ID list.
		strUserIDs = strUserIDs.TrimEnd(',');

		// SelectedValue is null when no shift is selected, and ToString on it then throws.
		if (CommonFunctions.UpdateUsersShiftTimelines(strUserIDs, cbShifts.SelectedValue.ToString(),
			dtpStart.Value.Date.ToString(StringTable.Get(6818)),
			dtpEnd.Value.Date.ToString(StringTable.Get(6842))))
		{
			MessageBox.Show(MessagePrefix() + StringTable.Get(6866));
		}
		else
		{
			MessageBox.Show(MessagePrefix() + StringTable.Get(6906));
		}
	}
}

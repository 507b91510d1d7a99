/*
 * Lets the user edit two grids, the general symbols grid and the absence types grid, and save
 * them, and also copies the application database file to a backup path. Each grid row has a state
 * cell holding Added, Changed or Deleted. The cell-value-changed handlers update that state, and
 * the save handlers turn every row not in Deleted state into a DataTable that is passed to
 * CommonFunctions. The bDoneLoading flag decides whether edits to the types grid are tracked, so
 * the save handler switches it off around a refill.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Windows.Forms;



namespace Rennefen
{
	public partial class SystemConfig : Form
	{
		private void btnGenSymsSave_Click(object sender, EventArgs e)
		{
			// Every row except Deleted ones is collected, not only rows marked Changed, so the
			// whole grid content is sent in one call.
			DataTable Changes = new DataTable();
			Changes.Columns.Add("TypeID");
			Changes.Columns.Add("NewName");
			foreach (DataGridViewRow x in dgvSymbols.Rows)
			{
				if (x.Cells[clGenSymState.Index].Value.ToString().Equals("Deleted"))
				{
					continue;
				}

				DataRow ar = Changes.NewRow();
				ar["TypeID"] = x.Cells[clGenSymID.Index].Value;
				ar["NewName"] = x.Cells[clGenSymbol.Index].Value;
				Changes.Rows.Add(ar);
			}
			// With no rows to send, nothing is called and no message is shown.
			if (Changes.Rows.Count == 0)
			{
				return;
			}
			CommonFunctions.UpdateGenSyms(Changes);
			MessageBox.Show("تم التحديث", "", MessageBoxButtons.OK);
		}

		private void dgvSymbols_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (dgvSymbols.RowCount <= 0)
			{
				return;
			}

			// Only edits to the symbol column mark a row as Changed.
			if (e.ColumnIndex != clGenSymbol.Index)
			{
				return;
			}

			// A row whose state cell is still null is left unmarked.
			if (dgvSymbols.Rows[e.RowIndex].Cells[clGenSymState.Index].Value == null)
			{
				return;
			}

			dgvSymbols.Rows[e.RowIndex].Cells[clGenSymState.Index].Value = "Changed";
		}

		private void btnBackup_Click(object sender, EventArgs e)
		{
			sfdBackup.FileName = "Backup";
			if (DialogResult.OK != sfdBackup.ShowDialog())
			{
				return;
			}
			// The last argument is true, so an existing file at the chosen path is overwritten.
			File.Copy(Global.AppDatabasePath, sfdBackup.FileName, true);
			MessageBox.Show("تم حفظ النسخة الاحتياطية");
		}

		private void btnAddType_Click(object sender, EventArgs e)
		{
			// The new row's state cell is Added, which later lets it be deleted from the grid and
			// sent as new. The returned index is used to scroll it into view.
			int i = dgvTOTypes.Rows.Add("", "", "0", "0", -1, "Added", "");
			dgvTOTypes.FirstDisplayedScrollingRowIndex = i;
		}

		private void dgvTOTypes_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks (row -1) and clicks in any column other than the delete column do
			// nothing.
			if (e.ColumnIndex != clDeleteType.Index || e.RowIndex < 0)
			{
				return;
			}

			// Only rows still in state Added (not saved yet) can be removed from the grid. Any other
			// row shows a message and stays.
			if (dgvTOTypes.Rows[e.RowIndex].Cells[clTypeState.Index].Value.ToString() != "Added")
			{
				MessageBox.Show("لا يمكن حذف نوع الإنصراف من السجلات بعد استخدامها في الحساب أو حفظها");
				return;
			}

			// The row is removed only if the user confirms with OK.
			if (DialogResult.OK != MessageBox.Show("من فضلك تأكد من وضع البصمة قبل حفظ الجدول الذي سيتم فيه مقارنة الوقت", "", MessageBoxButtons.OKCancel))
			{
				return;
			}

			dgvTOTypes.Rows.RemoveAt(e.RowIndex);
		}

		private void dgvTOTypes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// While bDoneLoading is false, for example during a fill, value changes do not mark
			// rows.
			if (!bDoneLoading)
			{
				return;
			}

			if (dgvTOTypes.Rows.Count == 0)
			{
				return;
			}

			if (e.RowIndex == -1)
			{
				return;
			}

			// Edits to the state column itself are ignored, so writing Changed below does not mark
			// the row again. Rows in Added state keep that state, so they are still sent as new.
			if (e.ColumnIndex == clTypeState.Index)
			{
				return;
			}

			if (Convert.ToString(dgvTOTypes.Rows[e.RowIndex].Cells[clTypeState.Index].Value) == "Added")
			{
				return;
			}

			dgvTOTypes.Rows[e.RowIndex].Cells[clTypeState.Index].Value = "Changed";
		}

		private void btnSaveAbsenceTypes_Click(object sender, EventArgs e)
		{
			// Cleared so that the refill after saving does not flag rows as Changed; set again where
			// no refill follows.
			bDoneLoading = false;
			DataTable Changes = new DataTable();
			string idColumn = "TypeID";
			string nameColumn = "NewName";
			string symbolColumn = "NewSymbol";
			Changes.Columns.Add(idColumn);
			Changes.Columns.Add(nameColumn);
			Changes.Columns.Add(symbolColumn);
			Changes.Columns.Add("IsAbsence");
			Changes.Columns.Add("HIR");
			Changes.Columns.Add("RowState");
			foreach (DataGridViewRow x in dgvTOTypes.Rows)
			{
				// Rows in state Deleted are left out of the table sent to sp_AddTOType.
				if (x.Cells[clTypeState.Index].Value.ToString().Equals("Deleted"))
				{
					continue;
				}

				DataRow ar = Changes.NewRow();
				ar[idColumn] = x.Cells[clTypeID.Index].Value;
				ar[nameColumn] = x.Cells[clTypeName.Index].Value;
				ar[symbolColumn] = x.Cells[clTypeSymbol.Index].Value;
				// A checkbox cell becomes "1" only when its value prints as True. A null or any
				// other value gives "0".
				ar["IsAbsence"] = ((x.Cells[clIsAbsence.Index].Value != null) && x.Cells[clIsAbsence.Index].Value.ToString().Equals("True")) ? "1" : "0";
				ar["HIR"] = ((x.Cells[clHIR.Index].Value != null) && x.Cells[clHIR.Index].Value.ToString().Equals("True")) ? "1" : "0";
				// The row state is sent along so the receiver can tell new rows from changed ones.
				ar["RowState"] = x.Cells[clTypeState.Index].Value;
				Changes.Rows.Add(ar);
			}
			if (Changes.Rows.Count == 0)
			{
				// No refill follows here, so tracking is switched back on.
				bDoneLoading = true;
				return;
			}
			if (CommonFunctions.UpdateTOTypes(Changes))
			{
				MessageBox.Show("تم تحديث البيانات في النظام، مع العلم أن استعمال النظام لا يتطلب حفظ الجدول لأن التحديثات تنعكس من تلقاء نفسها.", "");
				RefreshTOs();
			}
			else
			{
				// The failed save leaves the grid as it is, so tracking is turned back on for
				// further edits.
				bDoneLoading = true;
				MessageBox.Show("حدث خطأ أثناء حفظ البيانات", "");
			}
		}

	}
}

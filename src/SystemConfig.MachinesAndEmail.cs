/*
 * Manages the machine grid and the email and language settings on the configuration form. Each
 * grid row carries a state code in its state column. RefreshMachines loads rows as "0", editing a
 * loaded row turns it to "2", clicking delete marks it "3", and a row in state "1" is removed
 * outright. Saving sends every row, with its state, to CommonFunctions.UpdateMachines and then
 * reloads the grid. The bDoneLoading flag is shared between loading and the edit handler, so
 * filling the grid does not count as an edit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class SystemConfig : Form
    {
        /// <summary>
        /// Copies every grid column and row into a table and saves it through UpdateMachines. Rows
        /// whose state is "0" are dropped from the grid before it reloads.
        /// </summary>
        private void btnMachinesSave_Click(object sender, EventArgs e)
        {
            DataTable dataTable = new DataTable();
            foreach (DataGridViewColumn dataGridViewColumn in dgvMachines.Columns)
            {
                dataTable.Columns.Add(dataGridViewColumn.DataPropertyName);
            }
            // The grid has no password column; UpdateMachines stores it empty.
            dataTable.Columns.Add("password");
            foreach (DataGridViewRow dataGridViewRow in dgvMachines.Rows)
            {
                DataRow dataRow = dataTable.NewRow();
                foreach (DataGridViewCell dataGridViewCell in dataGridViewRow.Cells)
                {
                    // Table columns were added in grid column order, so a cell's ColumnIndex names
                    // the matching table column. The password column is last, and no cell ever
                    // reaches it.
                    dataRow[dataGridViewCell.ColumnIndex] = dataGridViewCell.Value;
                }
                dataTable.Rows.Add(dataRow);
            }
            // With zero rows nothing is sent to UpdateMachines, and the grid is left as it is.
            if (dataTable.Rows.Count <= 0)
            {
                MessageBox.Show("Please enter machine setting...!");
            }
            else if (CommonFunctions.UpdateMachines(dataTable))
            {
                MessageBox.Show("Machine settings saved...!");
                // A copy of the rows is walked: removing from the list being walked throws under Mono.
                foreach (DataGridViewRow dataGridViewRow2 in new System.Collections.ArrayList(dgvMachines.Rows))
                {
                    // State "0" marks a row as loaded and not changed since.
                    if (dataGridViewRow2.Cells[clMachineState.Index].Value.ToString() != "0")
                    {
                        continue;
                    }
                    dgvMachines.Rows.Remove(dataGridViewRow2);
                }
                // RefreshMachines clears the grid and reloads it from CommonFunctions.GetMachines,
                // so every row comes back as stored and in state "0".
                RefreshMachines();
            }
        }

        private void dgvMachines_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While RefreshMachines fills cells, this flag is false, so those fills are not taken
            // as user edits.
            if (bDoneLoading)
            {
                // RowIndex -1 is the header. Skipping the state column stops the write below from
                // firing this handler again.
                if (dgvMachines.Rows.Count != 0 && e.RowIndex != -1 && e.ColumnIndex != clMachineState.Index)
                {
                    string state = dgvMachines[clMachineState.Index, e.RowIndex].Value.ToString();
                    // States "1" and "3" are kept, so editing a row in either state does not reset
                    // it to "2". Any other edited row becomes "2".
                    if (state != "1" && state != "3")
                    {
                        dgvMachines.Rows[e.RowIndex].Cells[clMachineState.Index].Value = "2";
                    }
                }
            }
        }

        private void RefreshMachines()
        {
            int num = default;
            dgvMachines.Rows.Clear();
            // Cleared before the cells are filled and set back only after every row has its state,
            // so the edit handler ignores loading.
            bDoneLoading = false;
            dtMachines = CommonFunctions.GetMachines();
            foreach (DataRow row in dtMachines.Rows)
            {
                // Add returns the new row's index, which the following lines use to fill that row.
                num = dgvMachines.Rows.Add();
                // clMachineID and clMachineNo both take machineNo. clMachineID keeps the raw
                // value, and clMachineNo gets its string.
                dgvMachines.Rows[num].Cells[clMachineID.Index].Value = row["machineNo"];
                dgvMachines.Rows[num].Cells[clMachineName.Index].Value = row["machineId"].ToString();
                dgvMachines.Rows[num].Cells[clMachinePort.Index].Value = row["machinePort"];
                dgvMachines.Rows[num].Cells[clMachineIP.Index].Value = row["machineIP"].ToString();
                dgvMachines.Rows[num].Cells[clMachineNo.Index].Value = row["machineNo"].ToString();
                dgvMachines.Rows[num].Cells[clMachineState.Index].Value = "0";
            }
            bDoneLoading = true;
        }

        private void dgvMachines_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == clMachineDelete.Index && e.RowIndex >= 0)
            {
                // A row in state "1" is removed from the grid at once after OK. Cancel leaves it
                // unchanged.
                if (dgvMachines[clMachineState.Index, e.RowIndex].Value.ToString() == "1")
                {
                    if (MessageBox.Show("Are you sure to delete machine...?", "", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        return;
                    }
                    dgvMachines.Rows.RemoveAt(e.RowIndex);
                    return;
                }
                // Rows in other states stay in the grid, marked "3" and painted red, for the next
                // save to hand to UpdateMachines.
                dgvMachines.Rows[e.RowIndex].Cells[clMachineState.Index].Value = "3";
                dgvMachines.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
                MessageBox.Show("Please select a time off type...!");
            }
        }

        private void btnSaveEmailSettings_Click(object sender, EventArgs e)
        {
            // The To address is required and must pass IsValidEmail.
            if (string.IsNullOrEmpty(txtToAddress.Text) || !CommonFunctions.IsValidEmail(txtToAddress.Text))
            {
                MessageBox.Show("Please enter email address.");
                return;
            }
            // The CC address is optional. An empty box passes and is saved as empty.
            if (!string.IsNullOrEmpty(txtCCandReplyTo.Text) && !CommonFunctions.IsValidEmail(txtCCandReplyTo.Text))
            {
                MessageBox.Show("Please enter replied email address.");
                return;
            }
            // These settings are written only after both checks pass, so a rejected address
            // changes no setting. The body is saved without any check.
            AppConfigJsonManager.SetSetting("ToAddress", txtToAddress.Text);
            AppConfigJsonManager.SetSetting("CCandReplyTo", txtCCandReplyTo.Text);
            AppConfigJsonManager.SetSetting("BodyTemplate", txtEmailBody.Text);

            MessageBox.Show("Email settings saved.");
        }

        private void btnSaveLanguage_Click(object sender, EventArgs e)
        {
            // Index 0 saves "English". Any other index, including -1 when nothing is selected,
            // saves "Arabic".
            AppConfigJsonManager.SetSetting("Language", (cbLanguage.SelectedIndex == 0) ? "English" : "Arabic");
        }

        protected override void Dispose(bool disposing)
        {
            // Only a call with disposing true releases the components container. The base Dispose
            // runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

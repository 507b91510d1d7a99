/*
 * Settings handlers for the SystemConfig form. RefreshTOs reloads two grids from CommonFunctions
 * lookups and then calls RefreshMachines. Each Save button writes one or more values through
 * CommonFunctions.SaveSettingValue and then shows a resource message. Some handlers also update
 * the in-memory settings object CommonFunctions.gs, or reload it with LoadGlobalSettings, so the
 * running session sees the change. The shared flag bDoneLoading is false for as long as RefreshTOs
 * is filling the grids.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

using System.Windows.Forms;


namespace Rennefen
{
    public partial class SystemConfig : Form
    {
        void RefreshTOs()
        {
            // The flag stays false until both grids are filled and RefreshMachines has returned,
            // and only then is it set back to true.
            bDoneLoading = false;
            int iR;

            // Both grids are cleared here, so calling this again lists each row once.
            dgvTOTypes.Rows.Clear();
            // The DataTable is kept in dtTOSyms, as well as being copied into grid cells, so other
            // code can use the loaded rows after this method returns.
            dtTOSyms = CommonFunctions.GetTOTypes();

            foreach (DataRow dr in dtTOSyms.Rows)
            {
                iR = dgvTOTypes.Rows.Add();
                dgvTOTypes[clTypeName.Index, iR].Value = dr[EncodedStrings.Get(100112)];
                dgvTOTypes[clTypeID.Index, iR].Value = dr[EncodedStrings.Get(100090)];
                // The stored field is compared as a string with one value; a match shows one
                // display value, and anything else, including DBNull, shows the other.
                dgvTOTypes[clIsAbsence.Index, iR].Value = (dr[EncodedStrings.Get(100156)].ToString() == EncodedStrings.Get(100176)) ? EncodedStrings.Get(100194) : EncodedStrings.Get(100182);
                dgvTOTypes[clHIR.Index, iR].Value = (dr[EncodedStrings.Get(100208)].ToString() == EncodedStrings.Get(100236)) ? EncodedStrings.Get(100254) : EncodedStrings.Get(100242);
                // Every row loaded here gets the same state value, so loaded rows share one state
                // until something changes it.
                dgvTOTypes[clTypeState.Index, iR].Value = EncodedStrings.Get(100268);
                dgvTOTypes[clTypeSymbol.Index, iR].Value = dr[EncodedStrings.Get(100132)];
            }

            dgvSymbols.Rows.Clear();
            dtGenSyms = CommonFunctions.GetGenSyms();

            foreach (DataRow dr in dtGenSyms.Rows)
            {
                iR = dgvSymbols.Rows.Add();
                dgvSymbols[clGenSymName.Index, iR].Value = dr[EncodedStrings.Get(100274)];
                // ToString turns a DBNull symbol into an empty string before it reaches the cell.
                dgvSymbols[clGenSymbol.Index, iR].Value = dr[EncodedStrings.Get(100292)].ToString();
                dgvSymbols[clGenSymID.Index, iR].Value = dr[EncodedStrings.Get(100302)];
                dgvSymbols[clGenSymState.Index, iR].Value = EncodedStrings.Get(100324);
            }

            // Machines are reloaded last, while bDoneLoading is still false.
            RefreshMachines();
            bDoneLoading = true;
        }

        void btnSaveWeekendDays_Click(object sender, EventArgs e)
        {
            // One string fragment is added for each checked item, in index order 0 to 6, with no
            // separator. If items 0 and 6 are checked, only those two fragments are joined. If
            // nothing is checked, an empty string is saved.
            string sVal = "";

            sVal += chklstbxWeekends.GetItemChecked(0) ? EncodedStrings.Get(100330) : "";
            sVal += chklstbxWeekends.GetItemChecked(1) ? EncodedStrings.Get(100348) : "";
            sVal += chklstbxWeekends.GetItemChecked(2) ? EncodedStrings.Get(100366) : "";
            sVal += chklstbxWeekends.GetItemChecked(3) ? EncodedStrings.Get(100386) : "";
            sVal += chklstbxWeekends.GetItemChecked(4) ? EncodedStrings.Get(100410) : "";
            sVal += chklstbxWeekends.GetItemChecked(5) ? EncodedStrings.Get(100432) : "";
            sVal += chklstbxWeekends.GetItemChecked(6) ? EncodedStrings.Get(100450) : "";

            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100470), sVal);
            MessageBox.Show(Program.ResourceManager.GetString(EncodedStrings.Get(100490)));
        }

        void btnSaveMode_Click(object sender, EventArgs e)
        {
            // The stored value and the in-memory InOutMode are set from the same radio state, so
            // the current session uses the new mode without a reload.
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100530), (rdoTime.Checked) ? EncodedStrings.Get(100558) : EncodedStrings.Get(100552));
            CommonFunctions.gs.InOutMode = (rdoTime.Checked) ? EncodedStrings.Get(100570) : EncodedStrings.Get(100564);
            MessageBox.Show(Program.ResourceManager.GetString(EncodedStrings.Get(100576)));
        }

        void btnSaveReportParams_Click(object sender, EventArgs e)
        {
            // The text is saved exactly as typed. Nothing is checked, so an empty box stores an
            // empty value.
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100616), txtPrincipal.Text);

            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100652), txtSecertary.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100688), txtTeacher.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100720), txtSocialW.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100752), txtJanitor.Text);
            MessageBox.Show(Program.ResourceManager.GetString(EncodedStrings.Get(100784)));
        }
        void btnSaveInfo_Click(object sender, EventArgs e)
        {
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100824), txtOrgName.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100852), txtAddress.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100868), txtNationalNo.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100896), txtUnitNo.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100916), txtDirectorate.Text);
            MessageBox.Show(Program.ResourceManager.GetString(EncodedStrings.Get(100958)));
        }

        void btnSaveMisc_Click(object sender, EventArgs e)
        {
            // Each checkbox is stored as one of two values, one setting per checkbox.
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(100998), chkWorkingDays.Checked ? EncodedStrings.Get(101038) : EncodedStrings.Get(101032));
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101044), chkAbsentDays.Checked ? EncodedStrings.Get(101082) : EncodedStrings.Get(101076));
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101088), chkLateDays.Checked ? EncodedStrings.Get(101122) : EncodedStrings.Get(101116));
            MessageBox.Show(Program.ResourceManager.GetString(EncodedStrings.Get(101128)));
        }

        void btnSaveBusinessType_Click(object sender, EventArgs e)
        {
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101168), (rdoCompany.Checked) ? EncodedStrings.Get(101182) : EncodedStrings.Get(101176));
            // BusinessType is updated in memory as well as in storage, so the current session sees
            // the new type at once.
            CommonFunctions.gs.BusinessType = (rdoCompany.Checked) ? EncodedStrings.Get(101194) : EncodedStrings.Get(101188);
            MessageBox.Show(Program.ResourceManager.GetString(EncodedStrings.Get(101200)));
        }

        void rdoSchool_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs when the radio is checked and when it is cleared, so both groups
            // are enabled only while rdoSchool is checked.
            grpOrganizationSettings.Enabled = rdoSchool.Checked;
            grpEmpGroupCount.Enabled = rdoSchool.Checked;
        }

        void btnSaveOTThreshold_Click(object sender, EventArgs e)
        {
            decimal rate;

            // Only the rate is checked; the threshold comes from a NumericUpDown. Nothing is saved
            // unless the rate parses.
            if (!decimal.TryParse(txtOTRate.Text, out rate))
            {
                MessageBox.Show(Program.ResourceManager.GetString(EncodedStrings.Get(101322)));
                return;
            }

            // The raw text is stored, not the parsed decimal, so an input of 1.50 is saved as
            // 1.50.
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101240), txtOTRate.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101256), nupThreshold.Value.ToString());

            // The decimal is turned into a string and then parsed as an int. For example, 8
            // becomes "8" and then 8.
            CommonFunctions.gs.otthreshold = Convert.ToInt32(nupThreshold.Value.ToString());

            MessageBox.Show(Program.ResourceManager.GetString(EncodedStrings.Get(101282)));
        }

        void btnSaveCodes_Click(object sender, EventArgs e)
        {
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101450), txtNormalEnterCode.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101472), txtNormalExitCode.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101496), txtReturnCode.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101516), txtLeaveCode.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101538), txtAuto.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101568), txtFPCode.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101584), txtPassCode.Text);
            CommonFunctions.SaveSettingValue(EncodedStrings.Get(101604), txtFaceCode.Text);

            // The reload comes after all eight saves, so the global settings pick up every new
            // code at once.
            CommonFunctions.LoadGlobalSettings();

            MessageBox.Show(Program.ResourceManager.GetString(EncodedStrings.Get(101624)));
        }

        void btnMachineAdd_Click(object sender, EventArgs e)
        {
            // The seven values fill the new row's cells in column order.
            int iR = dgvMachines.Rows.Add("", EncodedStrings.Get(101664), EncodedStrings.Get(101670), 0, 0, 1, "");
            // Scrolls the grid so the new row is the first one visible.
            dgvMachines.FirstDisplayedScrollingRowIndex = iR;
        }
    }
}

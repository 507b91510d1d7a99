using Kadr;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Net.Mail;
using System.Text.Json;
using System.Windows.Forms;
using zkemkeeper;

namespace Rennefen
{
    public partial class SystemConfig : Form

    {
        /// <summary>
        /// Fills the settings form when it opens: translates every caption first, then loads each
        /// field from its stored setting. Most stored values are shown as text as they are; only
        /// the flags, mode, language, weekends, business type and threshold are interpreted.
        /// </summary>
        private void SystemConfig_Load(object sender, EventArgs e)
        {
            this.lblDirectorateName.Text = Validations.MLTranslate("Directorate Name");
            this.txtDirectorate.Text = DBConfig.GetValue("Directorate");
            this.lblSenderEmail.Text = Validations.MLTranslate("Sender Email");
            this.grpInOutMode.Text = Validations.MLTranslate("In Out Mode Type");
            this.Text = Validations.MLTranslate("Configuration");
            this.rdoManual.Text = Validations.MLTranslate("Manual");
            this.lblNationalNumber.Text = Validations.MLTranslate("National ID");
            this.chkWorkingDays.Text = Validations.MLTranslate("Check working Days before Absence");
            this.lblOTRatio.Text = Validations.MLTranslate("OT Ratio");
            this.lblMinOT.Text = Validations.MLTranslate("Minimum OT");
            this.grpEmpGroupCount.Text = Validations.MLTranslate("Max Employees Per Email");
            this.lblEmailNote.Text = Validations.MLTranslate("Email recieved by client to notify him of his Absentee Employees");
            this.lblPIN.Text = Validations.MLTranslate("Pin");
            this.lblEmailRecipient.Text = Validations.MLTranslate("Recipient");
            this.grpStorage.Text = Validations.MLTranslate("FP Storage");
            this.lblJanitors.Text = Validations.MLTranslate("Janitors");
            this.lblUnitID.Text = Validations.MLTranslate("Unit ID");
            this.lblCityName.Text = Validations.MLTranslate("City Name");
            this.lblTeachers.Text = Validations.MLTranslate("Staff");
            this.lblSecretaries.Text = Validations.MLTranslate("Secertaries");
            this.lblAmins.Text = Validations.MLTranslate("Amins");
            this.lblSocialWorkers.Text = Validations.MLTranslate("Deputies");
            this.lblSchoolName.Text = Validations.MLTranslate("Organization Name");
            this.grpLanguage.Text = Validations.MLTranslate("Language");
            this.grpAbsenceTypes.Text = Validations.MLTranslate("Absence Types");
            this.grpReports.Text = Validations.MLTranslate("Reports Parameters");
            this.lblTempLeave.Text = Validations.MLTranslate("Temp Leave");
            this.grpWeekends.Text = Validations.MLTranslate("Weekend Days");
            this.rdoSchool.Text = Validations.MLTranslate("School");
            this.lblNormalExit.Text = Validations.MLTranslate("Normal Exit");
            this.grpOT.Text = Validations.MLTranslate("Overtime");
            this.lblReturn.Text = Validations.MLTranslate("Return");
            this.lblFingerprint.Text = Validations.MLTranslate("Fingerprint");
            this.grpMachines.Text = Validations.MLTranslate("Attendance Machines");
            this.grpDeviceCodes.Text = Validations.MLTranslate("Device Codes");
            btnRestore.Text = Validations.MLTranslate("Restore");
            clHIR.HeaderText = Validations.MLTranslate("HIR");
            clIsAbsence.HeaderText = Validations.MLTranslate("Is Absence Value");
            lblAuto.Text = Validations.MLTranslate("Auto");
            btnBackup.Text = Validations.MLTranslate("Backup Now");
            clMachinePort.HeaderText = Validations.MLTranslate("Port");
            clMachineIP.HeaderText = Validations.MLTranslate("IP Address");
            txtAuto.Text = DBConfig.GetValue("Auto");
            tbSystemSettings.Text = Validations.MLTranslate("System Settings");
            clMachineName.HeaderText = Validations.MLTranslate("Name");
            clMachineNo.HeaderText = Validations.MLTranslate("Machine No.");
            // The button column shows the same translated word as its cell text and as its header.
            clMachineDelete.Text = clMachineDelete.HeaderText = Validations.MLTranslate("Delete");
            txtPassCode.Text = DBConfig.GetValue("Pass");
            txtFPCode.Text = DBConfig.GetValue("Fingerprint");
            txtReturnCode.Text = DBConfig.GetValue("Return");
            // The column header and the button text share one translation.
            clDeleteType.Text = clDeleteType.HeaderText = Validations.MLTranslate("Delete");
            clTypeName.HeaderText = Validations.MLTranslate("Type Name");
            txtCCandReplyTo.Text = DBConfig.GetValue("CC, ReplyTo");
            lblNormalEnter.Text = Validations.MLTranslate("Normal Enter");
            txtNormalEnterCode.Text = DBConfig.GetValue("Normal Enter");
            txtNormalExitCode.Text = DBConfig.GetValue("Normal Exit");
            txtLeaveCode.Text = DBConfig.GetValue("Temp Leave");
            chkLateDays.Text = Validations.MLTranslate("Late Early");
            chkAbsentDays.Text = Validations.MLTranslate("Check absence Days Only");
            lblFace.Text = Validations.MLTranslate("Face");
            rdoTime.Text = Validations.MLTranslate("Time");
            grpBusinessType.Text = Validations.MLTranslate("School Types");
            tbUserSettings.Text = Validations.MLTranslate("User Settings");
            tbDeviceSettings.Text = Validations.MLTranslate("Device Settings");
            grpShowColumns.Text = Validations.MLTranslate("Show Columns");
            grpOrganizationSettings.Text = Validations.MLTranslate("Organization Settings");
            grpEmailSettings.Text = Validations.MLTranslate("Email Settings");
            rdoCompany.Text = Validations.MLTranslate("Company");
            // The two add buttons share one translation.
            btnMachineAdd.Text = btnAddType.Text = Validations.MLTranslate("Add");
            btnRemoveType.Text = Validations.MLTranslate("Remove");
            clTypeSymbol.HeaderText = Validations.MLTranslate("Symbol");

            // The caption is translated once and shared by every save button.
            string saveText = Validations.MLTranslate("Save");
            btnMachinesSave.Text = saveText;
            btnSaveCodes.Text = saveText;
            btnSaveAbsenceTypes.Text = saveText;
            btnSaveMisc.Text = saveText;
            btnSaveOTThreshold.Text = saveText;
            btnSaveWeekendDays.Text = saveText;
            btnSaveMode.Text = saveText;
            btnSaveReportParams.Text = saveText;
            btnSaveInfo.Text = saveText;
            btnSaveBusinessType.Text = saveText;
            btnSaveEmailSettings.Text = saveText;

            // The items must exist before SetItemChecked below, or the indices fall out of range.
            // Clearing first stops a second load from appending a duplicate set of seven days.
            chklstbxWeekends.Items.Clear();
            chklstbxWeekends.Items.AddRange(new object[]
            {
                Validations.MLTranslate("Saturday"),
                Validations.MLTranslate("Sunday"),
                Validations.MLTranslate("Monday"),
                Validations.MLTranslate("Tuesday"),
                Validations.MLTranslate("Wednesday"),
                Validations.MLTranslate("Thursday"),
                Validations.MLTranslate("Friday")
            });

            // Only an exact match with the stored Arabic name selects index 0. Any other value,
            // including an empty or missing one, selects index 1, so cbLanguage must keep that
            // item order.
            cbLanguage.SelectedIndex = DBConfig.GetValue("Language") == "عربي" ? 0 : 1;

            // Stored weekend names are matched by substring in English, while the list items hold
            // translated text. Checking by index keeps this working in any language. The index
            // order 0–6 must stay Saturday through Friday to line up with the AddRange above.
            string weekends = DBConfig.GetValue("Weekends");
            chklstbxWeekends.SetItemChecked(0, weekends.Contains("Saturday"));
            chklstbxWeekends.SetItemChecked(1, weekends.Contains("Sunday"));
            chklstbxWeekends.SetItemChecked(2, weekends.Contains("Monday"));
            chklstbxWeekends.SetItemChecked(3, weekends.Contains("Tuesday"));
            chklstbxWeekends.SetItemChecked(4, weekends.Contains("Wednesday"));
            chklstbxWeekends.SetItemChecked(5, weekends.Contains("Thursday"));
            chklstbxWeekends.SetItemChecked(6, weekends.Contains("Friday"));

            // A flag is on only when the stored value is exactly "1"; any other value leaves the
            // box unchecked.
            chkWorkingDays.Checked = DBConfig.GetValue("CheckWorkingDays") == "1";
            chkAbsentDays.Checked = DBConfig.GetValue("CheckAbsentDays") == "1";
            chkLateDays.Checked = DBConfig.GetValue("CheckLateDays") == "1";
            // Only the exact, case-sensitive "True" selects time mode. Setting rdoManual as the
            // complement keeps exactly one of the two checked, even for a missing or unexpected
            // value.
            rdoTime.Checked = DBConfig.GetValue("InOutModeTime") == "True";
            rdoManual.Checked = !rdoTime.Checked;

            txtPrincipal.Text = DBConfig.GetValue("Principal");
            txtSecertary.Text = DBConfig.GetValue("Secertary");
            txtTeacher.Text = DBConfig.GetValue("Teacher");
            txtSocialW.Text = DBConfig.GetValue("SocialWorker");
            txtJanitor.Text = DBConfig.GetValue("Janitor");
            txtOrgName.Text = DBConfig.GetValue("OrganizationName");
            txtAddress.Text = DBConfig.GetValue("Address");
            txtNationalNo.Text = DBConfig.GetValue("NationalNo");
            txtUnitNo.Text = DBConfig.GetValue("UnitNo");

            string businessType = DBConfig.GetValue("BusinessType");
            txtFaceCode.Text = DBConfig.GetValue("Face");

            // Only "School" shows the per-email group count and the organization settings.
            // "Company" or any other value hides both groups. A value matching neither leaves both
            // radio buttons unchecked.
            bool isSchool = businessType == "School";
            rdoSchool.Checked = isSchool;
            grpEmpGroupCount.Visible = isSchool;
            grpOrganizationSettings.Visible = isSchool;
            rdoCompany.Checked = businessType == "Company";

            // Convert.ToDecimal throws FormatException for non-numeric text. Assigning a value
            // outside nupThreshold's Minimum..Maximum throws ArgumentOutOfRangeException. Either
            // exception stops the rest of this method, including RefreshTOs.
            nupThreshold.Value = Convert.ToDecimal(DBConfig.GetValue("Threshold"));
            txtOTRate.Text = DBConfig.GetValue("OTRate");
            txtToAddress.Text = DBConfig.GetValue("ToAddress");
            txtEmailBody.Text = DBConfig.GetValue("EmailBody");

            // Runs last, once every field above holds its stored value.
            RefreshTOs();
        }
    }
}

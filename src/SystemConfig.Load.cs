/*
 * Fills the configuration form when it opens. It sets captions, column headers and button labels
 * from localized resources, and puts stored settings into the text boxes, check boxes, radio
 * buttons and the threshold spinner. Values come from two stores: CommonFunctions.GetSettingValue
 * for most attendance and organization settings, and AppConfigJsonManager.GetSetting for language
 * and email settings. Some controls are derived rather than copied: weekend check marks come from
 * substring matches, flags from exact string compares, and the visibility of two groups from the
 * business type. RefreshTOs is called last, after every control has been filled.
 */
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
        /// Caption lookups and value loads are mixed together here rather than done in two phases,
        /// so reordering lines is harmless except where a later line reads a control or value set
        /// earlier (weekend items, rdoTime, businessType).
        /// </summary>
        private void SystemConfig_Load(object sender, EventArgs e)
        {
            // Each caption is looked up by its key string through Program.ResourceManager, so a
            // key must match the resource name exactly as written here, spelling included.
            this.lblDirectorateName.Text = Program.ResourceManager.GetString("Directorate Name");
            this.txtDirectorate.Text = CommonFunctions.GetSettingValue("Directorate");
            this.lblSenderEmail.Text = Program.ResourceManager.GetString("Sender Email");
            this.grpInOutMode.Text = Program.ResourceManager.GetString("In Out Mode Type");
            this.Text = Program.ResourceManager.GetString("Configuration");
            this.rdoManual.Text = Program.ResourceManager.GetString("Manual");
            this.lblNationalNumber.Text = Program.ResourceManager.GetString("National ID");
            this.chkWorkingDays.Text = Program.ResourceManager.GetString("Check working Days before Absence");
            this.lblOTRatio.Text = Program.ResourceManager.GetString("OT Ratio");
            this.lblMinOT.Text = Program.ResourceManager.GetString("Minimum OT");
            this.grpEmpGroupCount.Text = Program.ResourceManager.GetString("Max Employees Per Email");
            this.lblEmailNote.Text = Program.ResourceManager.GetString("Email recieved by client to notify him of his Absentee Employees");
            this.lblPIN.Text = Program.ResourceManager.GetString("Pin");
            this.lblEmailRecipient.Text = Program.ResourceManager.GetString("Recipient");
            this.grpStorage.Text = Program.ResourceManager.GetString("FP Storage");
            this.lblJanitors.Text = Program.ResourceManager.GetString("Janitors");
            this.lblUnitID.Text = Program.ResourceManager.GetString("Unit ID");
            this.lblCityName.Text = Program.ResourceManager.GetString("City Name");
            this.lblTeachers.Text = Program.ResourceManager.GetString("Staff");
            this.lblSecretaries.Text = Program.ResourceManager.GetString("Secertaries");
            this.lblAmins.Text = Program.ResourceManager.GetString("Amins");
            this.lblSocialWorkers.Text = Program.ResourceManager.GetString("Deputies");
            this.lblSchoolName.Text = Program.ResourceManager.GetString("Organization Name");
            this.grpLanguage.Text = Program.ResourceManager.GetString("Language");
            this.grpAbsenceTypes.Text = Program.ResourceManager.GetString("Absence Types");
            this.grpReports.Text = Program.ResourceManager.GetString("Reports Parameters");
            this.lblTempLeave.Text = Program.ResourceManager.GetString("Temp Leave");
            this.grpWeekends.Text = Program.ResourceManager.GetString("Weekend Days");
            this.rdoSchool.Text = Program.ResourceManager.GetString("School");
            this.lblNormalExit.Text = Program.ResourceManager.GetString("Normal Exit");
            this.grpOT.Text = Program.ResourceManager.GetString("Overtime");
            this.lblReturn.Text = Program.ResourceManager.GetString("Return");
            this.lblFingerprint.Text = Program.ResourceManager.GetString("Fingerprint");
            this.grpMachines.Text = Program.ResourceManager.GetString("Attendance Machines");
            this.grpDeviceCodes.Text = Program.ResourceManager.GetString("Device Codes");
            btnRestore.Text = Program.ResourceManager.GetString("Restore");
            clHIR.HeaderText = Program.ResourceManager.GetString("HIR");
            clIsAbsence.HeaderText = Program.ResourceManager.GetString("Is Absence Value");
            lblAuto.Text = Program.ResourceManager.GetString("Auto");
            btnBackup.Text = Program.ResourceManager.GetString("Backup Now");
            clMachinePort.HeaderText = Program.ResourceManager.GetString("Port");
            clMachineIP.HeaderText = Program.ResourceManager.GetString("IP Address");
            txtAuto.Text = CommonFunctions.GetSettingValue("AutoInOutCode");
            tbSystemSettings.Text = Program.ResourceManager.GetString("System Settings");
            clMachineName.HeaderText = Program.ResourceManager.GetString("Name");
            clMachineNo.HeaderText = Program.ResourceManager.GetString("Machine No.");
            // The chained assignment gives the delete column's button text and its header the same
            // localized string.
            clMachineDelete.Text = clMachineDelete.HeaderText = Program.ResourceManager.GetString("Delete");
            txtPassCode.Text = CommonFunctions.GetSettingValue("PassCode");
            txtFPCode.Text = CommonFunctions.GetSettingValue("FPCode");
            txtReturnCode.Text = CommonFunctions.GetSettingValue("OTInCode");
            clDeleteType.Text = clDeleteType.HeaderText = Program.ResourceManager.GetString("Delete");
            clTypeName.HeaderText = Program.ResourceManager.GetString("Type Name");
            // CCandReplyTo is read from AppConfigJsonManager, not CommonFunctions, like ToAddress,
            // BodyTemplate and Language below; changing where one of these is saved means changing
            // the matching read here.
            txtCCandReplyTo.Text = AppConfigJsonManager.GetSetting("CCandReplyTo");
            lblNormalEnter.Text = Program.ResourceManager.GetString("Normal Enter");
            txtNormalEnterCode.Text = CommonFunctions.GetSettingValue("RegInCode");
            txtNormalExitCode.Text = CommonFunctions.GetSettingValue("RegOutCode");
            txtLeaveCode.Text = CommonFunctions.GetSettingValue("OTOutCode");
            chkLateDays.Text = Program.ResourceManager.GetString("Late Early");
            chkAbsentDays.Text = Program.ResourceManager.GetString("Check absence Days Only");
            lblFace.Text = Program.ResourceManager.GetString("Face");
            rdoTime.Text = Program.ResourceManager.GetString("Time");
            grpBusinessType.Text = Program.ResourceManager.GetString("School Types");
            tbUserSettings.Text = Program.ResourceManager.GetString("User Settings");
            tbDeviceSettings.Text = Program.ResourceManager.GetString("Device Settings");
            grpShowColumns.Text = Program.ResourceManager.GetString("Show Columns");
            grpOrganizationSettings.Text = Program.ResourceManager.GetString("Organization Settings");
            grpEmailSettings.Text = Program.ResourceManager.GetString("Email Settings");
            rdoCompany.Text = Program.ResourceManager.GetString("Company");
            // One lookup labels both Add buttons.
            btnMachineAdd.Text = btnAddType.Text = Program.ResourceManager.GetString("Add");
            btnRemoveType.Text = Program.ResourceManager.GetString("Remove");
            clTypeSymbol.HeaderText = Program.ResourceManager.GetString("Symbol");

            // "Save" is looked up once and reused for all eleven save buttons below.
            string saveText = Program.ResourceManager.GetString("Save");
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

            // Clearing first keeps a repeated Load from adding the day names twice; the
            // SetItemChecked calls below depend on exactly these seven items in this order.
            chklstbxWeekends.Items.Clear();
            // Items show localized day names, but checking uses the English names in the stored
            // string, so index 0 must stay Saturday through index 6 Friday to line up with those
            // checks.
            chklstbxWeekends.Items.AddRange(new object[]
            {
                Program.ResourceManager.GetString("Saturday"),
                Program.ResourceManager.GetString("Sunday"),
                Program.ResourceManager.GetString("Monday"),
                Program.ResourceManager.GetString("Tuesday"),
                Program.ResourceManager.GetString("Wednesday"),
                Program.ResourceManager.GetString("Thursday"),
                Program.ResourceManager.GetString("Friday")
            });

            // Only the stored "Arabic" selects index 1. Any other value, including an empty or
            // missing one, selects index 0 (English), so cbLanguage must keep that item order.
            cbLanguage.SelectedIndex = AppConfigJsonManager.GetSetting("Language") == "Arabic" ? 1 : 0;

            // Each day is checked when its English name appears anywhere in the stored string, so
            // separators and order do not matter; for example "Friday,Saturday" checks items 6 and
            // 0 and leaves the rest unchecked.
            string weekends = CommonFunctions.GetSettingValue("Weekends");
            chklstbxWeekends.SetItemChecked(0, weekends.Contains("Saturday"));
            chklstbxWeekends.SetItemChecked(1, weekends.Contains("Sunday"));
            chklstbxWeekends.SetItemChecked(2, weekends.Contains("Monday"));
            chklstbxWeekends.SetItemChecked(3, weekends.Contains("Tuesday"));
            chklstbxWeekends.SetItemChecked(4, weekends.Contains("Wednesday"));
            chklstbxWeekends.SetItemChecked(5, weekends.Contains("Thursday"));
            chklstbxWeekends.SetItemChecked(6, weekends.Contains("Friday"));

            // Only the exact text "1" checks these boxes; "0", "true" or any other text leaves
            // them unchecked.
            chkWorkingDays.Checked = CommonFunctions.GetSettingValue("CheckWorkingDays") == "1";
            chkAbsentDays.Checked = CommonFunctions.GetSettingValue("CheckAbsentDays") == "1";
            chkLateDays.Checked = CommonFunctions.GetSettingValue("CheckLateDays") == "1";
            // The compare is case-sensitive, so only "True" selects time mode; "true" or any other
            // value falls through to manual.
            rdoTime.Checked = CommonFunctions.GetSettingValue("InOutModeTime") == "True";
            // Manual is set as the complement of time mode, so exactly one of the two radio
            // buttons ends up checked whatever the stored value.
            rdoManual.Checked = !rdoTime.Checked;

            txtPrincipal.Text = CommonFunctions.GetSettingValue("Principal");
            txtSecertary.Text = CommonFunctions.GetSettingValue("Secertary");
            txtTeacher.Text = CommonFunctions.GetSettingValue("Teacher");
            txtSocialW.Text = CommonFunctions.GetSettingValue("SocialWorker");
            txtJanitor.Text = CommonFunctions.GetSettingValue("Janitor");
            txtOrgName.Text = CommonFunctions.GetSettingValue("OrganizationName");
            txtAddress.Text = CommonFunctions.GetSettingValue("Address");
            txtNationalNo.Text = CommonFunctions.GetSettingValue("NationalNo");
            txtUnitNo.Text = CommonFunctions.GetSettingValue("UnitNo");

            // businessType is held here and used below to choose the radio button and which groups
            // are shown.
            string businessType = CommonFunctions.GetSettingValue("BusinessType");
            txtFaceCode.Text = CommonFunctions.GetSettingValue("FaceCode");

            // A value other than "School" or "Company" leaves both radio buttons unchecked and the
            // school-only groups hidden.
            bool isSchool = businessType == "School";
            rdoSchool.Checked = isSchool;
            // These groups are shown only when the stored type is School; this sets visibility
            // once, at load time.
            grpEmpGroupCount.Visible = isSchool;
            grpOrganizationSettings.Visible = isSchool;
            rdoCompany.Checked = businessType == "Company";

            // The stored text is parsed as a decimal under the current culture, so "2.5" gives 2.5
            // where the decimal separator is a dot; text that does not parse throws
            // FormatException, and a value outside the spinner's Minimum and Maximum throws
            // ArgumentOutOfRangeException.
            nupThreshold.Value = Convert.ToDecimal(CommonFunctions.GetSettingValue("otthreshold"));
            txtOTRate.Text = CommonFunctions.GetSettingValue("otRate");
            txtToAddress.Text = AppConfigJsonManager.GetSetting("ToAddress");
            txtEmailBody.Text = AppConfigJsonManager.GetSetting("BodyTemplate");

            // Called last, once every control above holds its loaded value.
            RefreshTOs();
        }
    }
}

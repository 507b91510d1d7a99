using System.Windows.Forms;

namespace Rennefen
{
    public partial class SystemConfig : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out every control of the settings form. Captions set here are plain
        /// English; SystemConfig_Load replaces most of them with translated text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tbUserSettings = new System.Windows.Forms.TabPage();
            this.grpOrganizationSettings = new System.Windows.Forms.GroupBox();
            this.lblSchoolName = new System.Windows.Forms.Label();
            this.txtOrgName = new System.Windows.Forms.TextBox();
            this.lblCityName = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblDirectorateName = new System.Windows.Forms.Label();
            this.txtDirectorate = new System.Windows.Forms.TextBox();
            this.lblNationalNumber = new System.Windows.Forms.Label();
            this.txtNationalNo = new System.Windows.Forms.TextBox();
            this.lblUnitID = new System.Windows.Forms.Label();
            this.txtUnitNo = new System.Windows.Forms.TextBox();
            this.btnSaveInfo = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpBusinessType = new System.Windows.Forms.GroupBox();
            this.rdoSchool = new System.Windows.Forms.RadioButton();
            this.rdoCompany = new System.Windows.Forms.RadioButton();
            this.btnSaveBusinessType = new System.Windows.Forms.Button();
            this.grpEmpGroupCount = new System.Windows.Forms.GroupBox();
            this.lblAmins = new System.Windows.Forms.Label();
            this.txtPrincipal = new System.Windows.Forms.TextBox();
            this.lblSecretaries = new System.Windows.Forms.Label();
            this.txtSecertary = new System.Windows.Forms.TextBox();
            this.lblTeachers = new System.Windows.Forms.Label();
            this.txtTeacher = new System.Windows.Forms.TextBox();
            this.lblSocialWorkers = new System.Windows.Forms.Label();
            this.txtSocialW = new System.Windows.Forms.TextBox();
            this.lblJanitors = new System.Windows.Forms.Label();
            this.txtJanitor = new System.Windows.Forms.TextBox();
            this.btnSaveReportParams = new System.Windows.Forms.Button();
            this.tbSystemSettings = new System.Windows.Forms.TabPage();
            this.grpReports = new System.Windows.Forms.GroupBox();
            this.grpShowColumns = new System.Windows.Forms.GroupBox();
            this.chkWorkingDays = new System.Windows.Forms.CheckBox();
            this.chkAbsentDays = new System.Windows.Forms.CheckBox();
            this.chkLateDays = new System.Windows.Forms.CheckBox();
            this.btnSaveMisc = new System.Windows.Forms.Button();
            this.grpOT = new System.Windows.Forms.GroupBox();
            this.lblMinOT = new System.Windows.Forms.Label();
            this.nupThreshold = new System.Windows.Forms.NumericUpDown();
            this.lblOTRatio = new System.Windows.Forms.Label();
            this.txtOTRate = new System.Windows.Forms.TextBox();
            this.btnSaveOTThreshold = new System.Windows.Forms.Button();
            this.grpWeekends = new System.Windows.Forms.GroupBox();
            this.chklstbxWeekends = new System.Windows.Forms.CheckedListBox();
            this.btnSaveWeekendDays = new System.Windows.Forms.Button();
            this.grpStorage = new System.Windows.Forms.GroupBox();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.grpInOutMode = new System.Windows.Forms.GroupBox();
            this.rdoTime = new System.Windows.Forms.RadioButton();
            this.rdoManual = new System.Windows.Forms.RadioButton();
            this.btnSaveMode = new System.Windows.Forms.Button();
            this.grpAbsenceTypes = new System.Windows.Forms.GroupBox();
            this.dgvTOTypes = new System.Windows.Forms.DataGridView();
            this.clTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTypeSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clIsAbsence = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clHIR = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTypeState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDeleteType = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnAddType = new System.Windows.Forms.Button();
            this.btnRemoveType = new System.Windows.Forms.Button();
            this.btnSaveAbsenceTypes = new System.Windows.Forms.Button();
            this.grpReportSymbols = new System.Windows.Forms.GroupBox();
            this.dgvSymbols = new System.Windows.Forms.DataGridView();
            this.clGenSymName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clGenSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clGenSymID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clGenSymState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGenSymsSave = new System.Windows.Forms.Button();
            this.tbDeviceSettings = new System.Windows.Forms.TabPage();
            this.grpMachines = new System.Windows.Forms.GroupBox();
            this.dgvMachines = new System.Windows.Forms.DataGridView();
            this.clMachineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMachineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMachineIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMachinePort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMachineID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMachineState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMachineDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnMachineAdd = new System.Windows.Forms.Button();
            this.btnMachinesSave = new System.Windows.Forms.Button();
            this.grpDeviceCodes = new System.Windows.Forms.GroupBox();
            this.lblNormalEnter = new System.Windows.Forms.Label();
            this.txtNormalEnterCode = new System.Windows.Forms.TextBox();
            this.lblNormalExit = new System.Windows.Forms.Label();
            this.txtNormalExitCode = new System.Windows.Forms.TextBox();
            this.lblReturn = new System.Windows.Forms.Label();
            this.txtReturnCode = new System.Windows.Forms.TextBox();
            this.lblTempLeave = new System.Windows.Forms.Label();
            this.txtLeaveCode = new System.Windows.Forms.TextBox();
            this.lblAuto = new System.Windows.Forms.Label();
            this.txtAuto = new System.Windows.Forms.TextBox();
            this.lblFingerprint = new System.Windows.Forms.Label();
            this.txtFPCode = new System.Windows.Forms.TextBox();
            this.lblPIN = new System.Windows.Forms.Label();
            this.txtPassCode = new System.Windows.Forms.TextBox();
            this.lblFace = new System.Windows.Forms.Label();
            this.txtFaceCode = new System.Windows.Forms.TextBox();
            this.btnSaveCodes = new System.Windows.Forms.Button();
            this.grpEmailSettings = new System.Windows.Forms.GroupBox();
            this.lblEmailRecipient = new System.Windows.Forms.Label();
            this.txtToAddress = new System.Windows.Forms.TextBox();
            this.lblSenderEmail = new System.Windows.Forms.Label();
            this.txtCCandReplyTo = new System.Windows.Forms.TextBox();
            this.lblEmailNote = new System.Windows.Forms.Label();
            this.txtEmailBody = new System.Windows.Forms.TextBox();
            this.btnSaveEmailSettings = new System.Windows.Forms.Button();
            this.grpLanguage = new System.Windows.Forms.GroupBox();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.btnSaveLanguage = new System.Windows.Forms.Button();
            this.ofdRestore = new System.Windows.Forms.OpenFileDialog();
            this.sfdBackup = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nupThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTOTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachines)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tbUserSettings.SuspendLayout();
            this.grpOrganizationSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpBusinessType.SuspendLayout();
            this.grpEmpGroupCount.SuspendLayout();
            this.tbSystemSettings.SuspendLayout();
            this.grpReports.SuspendLayout();
            this.grpShowColumns.SuspendLayout();
            this.grpOT.SuspendLayout();
            this.grpWeekends.SuspendLayout();
            this.grpStorage.SuspendLayout();
            this.grpInOutMode.SuspendLayout();
            this.grpAbsenceTypes.SuspendLayout();
            this.grpReportSymbols.SuspendLayout();
            this.tbDeviceSettings.SuspendLayout();
            this.grpMachines.SuspendLayout();
            this.grpDeviceCodes.SuspendLayout();
            this.grpEmailSettings.SuspendLayout();
            this.grpLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tbUserSettings);
            this.tabSettings.Controls.Add(this.tbSystemSettings);
            this.tabSettings.Controls.Add(this.tbDeviceSettings);
            this.tabSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Name = "tabSettings";
            // 
            // tbUserSettings
            // 
            this.tbUserSettings.Controls.Add(this.grpOrganizationSettings);
            this.tbUserSettings.Controls.Add(this.panel1);
            this.tbUserSettings.Controls.Add(this.grpEmpGroupCount);
            this.tbUserSettings.Name = "tbUserSettings";
            this.tbUserSettings.Text = "User Settings";
            // 
            // grpOrganizationSettings
            // 
            this.grpOrganizationSettings.Controls.Add(this.lblSchoolName);
            this.grpOrganizationSettings.Controls.Add(this.txtOrgName);
            this.grpOrganizationSettings.Controls.Add(this.lblCityName);
            this.grpOrganizationSettings.Controls.Add(this.txtAddress);
            this.grpOrganizationSettings.Controls.Add(this.lblDirectorateName);
            this.grpOrganizationSettings.Controls.Add(this.txtDirectorate);
            this.grpOrganizationSettings.Controls.Add(this.lblNationalNumber);
            this.grpOrganizationSettings.Controls.Add(this.txtNationalNo);
            this.grpOrganizationSettings.Controls.Add(this.lblUnitID);
            this.grpOrganizationSettings.Controls.Add(this.txtUnitNo);
            this.grpOrganizationSettings.Controls.Add(this.btnSaveInfo);
            this.grpOrganizationSettings.Location = new System.Drawing.Point(10, 10);
            this.grpOrganizationSettings.Name = "grpOrganizationSettings";
            this.grpOrganizationSettings.Size = new System.Drawing.Size(470, 240);
            this.grpOrganizationSettings.Text = "Organization Settings";
            // 
            // lblSchoolName
            // 
            this.lblSchoolName.Location = new System.Drawing.Point(10, 28);
            this.lblSchoolName.Name = "lblSchoolName";
            this.lblSchoolName.Size = new System.Drawing.Size(150, 20);
            this.lblSchoolName.Text = "Organization Name";
            // 
            // txtOrgName
            // 
            this.txtOrgName.Location = new System.Drawing.Point(170, 25);
            this.txtOrgName.Name = "txtOrgName";
            this.txtOrgName.Size = new System.Drawing.Size(280, 22);
            // 
            // lblCityName
            // 
            this.lblCityName.Location = new System.Drawing.Point(10, 60);
            this.lblCityName.Name = "lblCityName";
            this.lblCityName.Size = new System.Drawing.Size(150, 20);
            this.lblCityName.Text = "City Name";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(170, 57);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(280, 22);
            // 
            // lblDirectorateName
            // 
            this.lblDirectorateName.Location = new System.Drawing.Point(10, 92);
            this.lblDirectorateName.Name = "lblDirectorateName";
            this.lblDirectorateName.Size = new System.Drawing.Size(150, 20);
            this.lblDirectorateName.Text = "Directorate Name";
            // 
            // txtDirectorate
            // 
            this.txtDirectorate.Location = new System.Drawing.Point(170, 89);
            this.txtDirectorate.Name = "txtDirectorate";
            this.txtDirectorate.Size = new System.Drawing.Size(280, 22);
            // 
            // lblNationalNumber
            // 
            this.lblNationalNumber.Location = new System.Drawing.Point(10, 124);
            this.lblNationalNumber.Name = "lblNationalNumber";
            this.lblNationalNumber.Size = new System.Drawing.Size(150, 20);
            this.lblNationalNumber.Text = "National ID";
            // 
            // txtNationalNo
            // 
            this.txtNationalNo.Location = new System.Drawing.Point(170, 121);
            this.txtNationalNo.Name = "txtNationalNo";
            this.txtNationalNo.Size = new System.Drawing.Size(280, 22);
            // 
            // lblUnitID
            // 
            this.lblUnitID.Location = new System.Drawing.Point(10, 156);
            this.lblUnitID.Name = "lblUnitID";
            this.lblUnitID.Size = new System.Drawing.Size(150, 20);
            this.lblUnitID.Text = "Unit ID";
            // 
            // txtUnitNo
            // 
            this.txtUnitNo.Location = new System.Drawing.Point(170, 153);
            this.txtUnitNo.Name = "txtUnitNo";
            this.txtUnitNo.Size = new System.Drawing.Size(280, 22);
            // 
            // btnSaveInfo
            // 
            this.btnSaveInfo.Location = new System.Drawing.Point(350, 200);
            this.btnSaveInfo.Name = "btnSaveInfo";
            this.btnSaveInfo.Size = new System.Drawing.Size(100, 28);
            this.btnSaveInfo.Text = "Save";
            this.btnSaveInfo.Click += new System.EventHandler(this.btnSaveInfo_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpBusinessType);
            this.panel1.Controls.Add(this.btnSaveBusinessType);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(500, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 110);
            // 
            // grpBusinessType
            // 
            this.grpBusinessType.Controls.Add(this.rdoSchool);
            this.grpBusinessType.Controls.Add(this.rdoCompany);
            this.grpBusinessType.Location = new System.Drawing.Point(10, 5);
            this.grpBusinessType.Name = "grpBusinessType";
            this.grpBusinessType.Size = new System.Drawing.Size(300, 95);
            this.grpBusinessType.Text = "School Types";
            // 
            // rdoSchool
            // 
            this.rdoSchool.Location = new System.Drawing.Point(15, 25);
            this.rdoSchool.Name = "rdoSchool";
            this.rdoSchool.Size = new System.Drawing.Size(200, 24);
            this.rdoSchool.Text = "School";
            this.rdoSchool.CheckedChanged += new System.EventHandler(this.rdoSchool_CheckedChanged);
            // 
            // rdoCompany
            // 
            this.rdoCompany.Location = new System.Drawing.Point(15, 55);
            this.rdoCompany.Name = "rdoCompany";
            this.rdoCompany.Size = new System.Drawing.Size(200, 24);
            this.rdoCompany.Text = "Company";
            // 
            // btnSaveBusinessType
            // 
            this.btnSaveBusinessType.Location = new System.Drawing.Point(350, 70);
            this.btnSaveBusinessType.Name = "btnSaveBusinessType";
            this.btnSaveBusinessType.Size = new System.Drawing.Size(100, 28);
            this.btnSaveBusinessType.Text = "Save";
            this.btnSaveBusinessType.Click += new System.EventHandler(this.btnSaveBusinessType_Click);
            // 
            // grpEmpGroupCount
            // 
            this.grpEmpGroupCount.Controls.Add(this.lblAmins);
            this.grpEmpGroupCount.Controls.Add(this.txtPrincipal);
            this.grpEmpGroupCount.Controls.Add(this.lblSecretaries);
            this.grpEmpGroupCount.Controls.Add(this.txtSecertary);
            this.grpEmpGroupCount.Controls.Add(this.lblTeachers);
            this.grpEmpGroupCount.Controls.Add(this.txtTeacher);
            this.grpEmpGroupCount.Controls.Add(this.lblSocialWorkers);
            this.grpEmpGroupCount.Controls.Add(this.txtSocialW);
            this.grpEmpGroupCount.Controls.Add(this.lblJanitors);
            this.grpEmpGroupCount.Controls.Add(this.txtJanitor);
            this.grpEmpGroupCount.Controls.Add(this.btnSaveReportParams);
            this.grpEmpGroupCount.Location = new System.Drawing.Point(10, 260);
            this.grpEmpGroupCount.Name = "grpEmpGroupCount";
            this.grpEmpGroupCount.Size = new System.Drawing.Size(470, 240);
            this.grpEmpGroupCount.Text = "Max Employees Per Email";
            // 
            // lblAmins
            // 
            this.lblAmins.Location = new System.Drawing.Point(10, 28);
            this.lblAmins.Name = "lblAmins";
            this.lblAmins.Size = new System.Drawing.Size(150, 20);
            this.lblAmins.Text = "Amins";
            // 
            // txtPrincipal
            // 
            this.txtPrincipal.Location = new System.Drawing.Point(170, 25);
            this.txtPrincipal.Name = "txtPrincipal";
            this.txtPrincipal.Size = new System.Drawing.Size(120, 22);
            // 
            // lblSecretaries
            // 
            this.lblSecretaries.Location = new System.Drawing.Point(10, 60);
            this.lblSecretaries.Name = "lblSecretaries";
            this.lblSecretaries.Size = new System.Drawing.Size(150, 20);
            this.lblSecretaries.Text = "Secertaries";
            // 
            // txtSecertary
            // 
            this.txtSecertary.Location = new System.Drawing.Point(170, 57);
            this.txtSecertary.Name = "txtSecertary";
            this.txtSecertary.Size = new System.Drawing.Size(120, 22);
            // 
            // lblTeachers
            // 
            this.lblTeachers.Location = new System.Drawing.Point(10, 92);
            this.lblTeachers.Name = "lblTeachers";
            this.lblTeachers.Size = new System.Drawing.Size(150, 20);
            this.lblTeachers.Text = "Staff";
            // 
            // txtTeacher
            // 
            this.txtTeacher.Location = new System.Drawing.Point(170, 89);
            this.txtTeacher.Name = "txtTeacher";
            this.txtTeacher.Size = new System.Drawing.Size(120, 22);
            // 
            // lblSocialWorkers
            // 
            this.lblSocialWorkers.Location = new System.Drawing.Point(10, 124);
            this.lblSocialWorkers.Name = "lblSocialWorkers";
            this.lblSocialWorkers.Size = new System.Drawing.Size(150, 20);
            this.lblSocialWorkers.Text = "Deputies";
            // 
            // txtSocialW
            // 
            this.txtSocialW.Location = new System.Drawing.Point(170, 121);
            this.txtSocialW.Name = "txtSocialW";
            this.txtSocialW.Size = new System.Drawing.Size(120, 22);
            // 
            // lblJanitors
            // 
            this.lblJanitors.Location = new System.Drawing.Point(10, 156);
            this.lblJanitors.Name = "lblJanitors";
            this.lblJanitors.Size = new System.Drawing.Size(150, 20);
            this.lblJanitors.Text = "Janitors";
            // 
            // txtJanitor
            // 
            this.txtJanitor.Location = new System.Drawing.Point(170, 153);
            this.txtJanitor.Name = "txtJanitor";
            this.txtJanitor.Size = new System.Drawing.Size(120, 22);
            // 
            // btnSaveReportParams
            // 
            this.btnSaveReportParams.Location = new System.Drawing.Point(350, 200);
            this.btnSaveReportParams.Name = "btnSaveReportParams";
            this.btnSaveReportParams.Size = new System.Drawing.Size(100, 28);
            this.btnSaveReportParams.Text = "Save";
            this.btnSaveReportParams.Click += new System.EventHandler(this.btnSaveReportParams_Click);
            // 
            // tbSystemSettings
            // 
            this.tbSystemSettings.Controls.Add(this.grpReports);
            this.tbSystemSettings.Controls.Add(this.grpStorage);
            this.tbSystemSettings.Controls.Add(this.grpInOutMode);
            this.tbSystemSettings.Controls.Add(this.grpAbsenceTypes);
            this.tbSystemSettings.Controls.Add(this.grpReportSymbols);
            this.tbSystemSettings.Name = "tbSystemSettings";
            this.tbSystemSettings.Text = "System Settings";
            // 
            // grpReports
            // 
            this.grpReports.Controls.Add(this.grpShowColumns);
            this.grpReports.Controls.Add(this.grpOT);
            this.grpReports.Controls.Add(this.grpWeekends);
            this.grpReports.Location = new System.Drawing.Point(10, 5);
            this.grpReports.Name = "grpReports";
            this.grpReports.Size = new System.Drawing.Size(330, 540);
            this.grpReports.Text = "Reports Parameters";
            // 
            // grpShowColumns
            // 
            this.grpShowColumns.Controls.Add(this.chkWorkingDays);
            this.grpShowColumns.Controls.Add(this.chkAbsentDays);
            this.grpShowColumns.Controls.Add(this.chkLateDays);
            this.grpShowColumns.Controls.Add(this.btnSaveMisc);
            this.grpShowColumns.Location = new System.Drawing.Point(10, 20);
            this.grpShowColumns.Name = "grpShowColumns";
            this.grpShowColumns.Size = new System.Drawing.Size(310, 145);
            this.grpShowColumns.Text = "Show Columns";
            // 
            // chkWorkingDays
            // 
            this.chkWorkingDays.Location = new System.Drawing.Point(10, 22);
            this.chkWorkingDays.Name = "chkWorkingDays";
            this.chkWorkingDays.Size = new System.Drawing.Size(290, 24);
            this.chkWorkingDays.Text = "Check working Days before Absence";
            // 
            // chkAbsentDays
            // 
            this.chkAbsentDays.Location = new System.Drawing.Point(10, 50);
            this.chkAbsentDays.Name = "chkAbsentDays";
            this.chkAbsentDays.Size = new System.Drawing.Size(290, 24);
            this.chkAbsentDays.Text = "Check absence Days Only";
            // 
            // chkLateDays
            // 
            this.chkLateDays.Location = new System.Drawing.Point(10, 78);
            this.chkLateDays.Name = "chkLateDays";
            this.chkLateDays.Size = new System.Drawing.Size(290, 24);
            this.chkLateDays.Text = "Late Early";
            // 
            // btnSaveMisc
            // 
            this.btnSaveMisc.Location = new System.Drawing.Point(200, 108);
            this.btnSaveMisc.Name = "btnSaveMisc";
            this.btnSaveMisc.Size = new System.Drawing.Size(100, 28);
            this.btnSaveMisc.Text = "Save";
            this.btnSaveMisc.Click += new System.EventHandler(this.btnSaveMisc_Click);
            // 
            // grpOT
            // 
            this.grpOT.Controls.Add(this.lblMinOT);
            this.grpOT.Controls.Add(this.nupThreshold);
            this.grpOT.Controls.Add(this.lblOTRatio);
            this.grpOT.Controls.Add(this.txtOTRate);
            this.grpOT.Controls.Add(this.btnSaveOTThreshold);
            this.grpOT.Location = new System.Drawing.Point(10, 170);
            this.grpOT.Name = "grpOT";
            this.grpOT.Size = new System.Drawing.Size(310, 130);
            this.grpOT.Text = "Overtime";
            // 
            // lblMinOT
            // 
            this.lblMinOT.Location = new System.Drawing.Point(10, 30);
            this.lblMinOT.Name = "lblMinOT";
            this.lblMinOT.Size = new System.Drawing.Size(150, 20);
            this.lblMinOT.Text = "Minimum OT";
            // 
            // nupThreshold
            // 
            this.nupThreshold.Location = new System.Drawing.Point(165, 28);
            this.nupThreshold.Name = "nupThreshold";
            this.nupThreshold.Size = new System.Drawing.Size(135, 22);
            // 
            // lblOTRatio
            // 
            this.lblOTRatio.Location = new System.Drawing.Point(10, 62);
            this.lblOTRatio.Name = "lblOTRatio";
            this.lblOTRatio.Size = new System.Drawing.Size(150, 20);
            this.lblOTRatio.Text = "OT Ratio";
            // 
            // txtOTRate
            // 
            this.txtOTRate.Location = new System.Drawing.Point(165, 60);
            this.txtOTRate.Name = "txtOTRate";
            this.txtOTRate.Size = new System.Drawing.Size(135, 22);
            // 
            // btnSaveOTThreshold
            // 
            this.btnSaveOTThreshold.Location = new System.Drawing.Point(200, 92);
            this.btnSaveOTThreshold.Name = "btnSaveOTThreshold";
            this.btnSaveOTThreshold.Size = new System.Drawing.Size(100, 28);
            this.btnSaveOTThreshold.Text = "Save";
            this.btnSaveOTThreshold.Click += new System.EventHandler(this.btnSaveOTThreshold_Click);
            // 
            // grpWeekends
            // 
            this.grpWeekends.Controls.Add(this.chklstbxWeekends);
            this.grpWeekends.Controls.Add(this.btnSaveWeekendDays);
            this.grpWeekends.Location = new System.Drawing.Point(10, 305);
            this.grpWeekends.Name = "grpWeekends";
            this.grpWeekends.Size = new System.Drawing.Size(310, 225);
            this.grpWeekends.Text = "Weekend Days";
            // 
            // chklstbxWeekends
            // 
            this.chklstbxWeekends.CheckOnClick = true;
            this.chklstbxWeekends.Location = new System.Drawing.Point(10, 22);
            this.chklstbxWeekends.Name = "chklstbxWeekends";
            this.chklstbxWeekends.Size = new System.Drawing.Size(180, 140);
            // 
            // btnSaveWeekendDays
            // 
            this.btnSaveWeekendDays.Location = new System.Drawing.Point(200, 188);
            this.btnSaveWeekendDays.Name = "btnSaveWeekendDays";
            this.btnSaveWeekendDays.Size = new System.Drawing.Size(100, 28);
            this.btnSaveWeekendDays.Text = "Save";
            this.btnSaveWeekendDays.Click += new System.EventHandler(this.btnSaveWeekendDays_Click);
            // 
            // grpStorage
            // 
            this.grpStorage.Controls.Add(this.btnBackup);
            this.grpStorage.Controls.Add(this.btnRestore);
            this.grpStorage.Location = new System.Drawing.Point(10, 550);
            this.grpStorage.Name = "grpStorage";
            this.grpStorage.Size = new System.Drawing.Size(330, 70);
            this.grpStorage.Text = "FP Storage";
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(10, 28);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(150, 28);
            this.btnBackup.Text = "Backup Now";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(170, 28);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(150, 28);
            this.btnRestore.Text = "Restore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // grpInOutMode
            // 
            this.grpInOutMode.Controls.Add(this.rdoTime);
            this.grpInOutMode.Controls.Add(this.rdoManual);
            this.grpInOutMode.Controls.Add(this.btnSaveMode);
            this.grpInOutMode.Location = new System.Drawing.Point(350, 5);
            this.grpInOutMode.Name = "grpInOutMode";
            this.grpInOutMode.Size = new System.Drawing.Size(630, 60);
            this.grpInOutMode.Text = "In Out Mode Type";
            // 
            // rdoTime
            // 
            this.rdoTime.Location = new System.Drawing.Point(10, 25);
            this.rdoTime.Name = "rdoTime";
            this.rdoTime.Size = new System.Drawing.Size(130, 24);
            this.rdoTime.Text = "Time";
            // 
            // rdoManual
            // 
            this.rdoManual.Location = new System.Drawing.Point(150, 25);
            this.rdoManual.Name = "rdoManual";
            this.rdoManual.Size = new System.Drawing.Size(130, 24);
            this.rdoManual.Text = "Manual";
            // 
            // btnSaveMode
            // 
            this.btnSaveMode.Location = new System.Drawing.Point(520, 22);
            this.btnSaveMode.Name = "btnSaveMode";
            this.btnSaveMode.Size = new System.Drawing.Size(100, 28);
            this.btnSaveMode.Text = "Save";
            this.btnSaveMode.Click += new System.EventHandler(this.btnSaveMode_Click);
            // 
            // grpAbsenceTypes
            // 
            this.grpAbsenceTypes.Controls.Add(this.dgvTOTypes);
            this.grpAbsenceTypes.Controls.Add(this.btnAddType);
            this.grpAbsenceTypes.Controls.Add(this.btnRemoveType);
            this.grpAbsenceTypes.Controls.Add(this.btnSaveAbsenceTypes);
            this.grpAbsenceTypes.Location = new System.Drawing.Point(350, 70);
            this.grpAbsenceTypes.Name = "grpAbsenceTypes";
            this.grpAbsenceTypes.Size = new System.Drawing.Size(630, 300);
            this.grpAbsenceTypes.Text = "Absence Types";
            // 
            // dgvTOTypes
            // 
            this.dgvTOTypes.AllowUserToAddRows = false;
            this.dgvTOTypes.AllowUserToDeleteRows = false;
            this.dgvTOTypes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTOTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTOTypes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clTypeName,
            this.clTypeSymbol,
            this.clIsAbsence,
            this.clHIR,
            this.clTypeID,
            this.clTypeState,
            this.clDeleteType});
            this.dgvTOTypes.RowHeadersVisible = false;
            this.dgvTOTypes.Location = new System.Drawing.Point(10, 22);
            this.dgvTOTypes.Name = "dgvTOTypes";
            this.dgvTOTypes.Size = new System.Drawing.Size(610, 230);
            this.dgvTOTypes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTOTypes_CellClick);
            this.dgvTOTypes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTOTypes_CellValueChanged);
            // 
            // clTypeName
            // 
            this.clTypeName.HeaderText = "Type Name";
            this.clTypeName.Name = "clTypeName";
            // 
            // clTypeSymbol
            // 
            this.clTypeSymbol.HeaderText = "Symbol";
            this.clTypeSymbol.Name = "clTypeSymbol";
            // 
            // clIsAbsence
            // 
            this.clIsAbsence.HeaderText = "Is Absence Value";
            this.clIsAbsence.Name = "clIsAbsence";
            // 
            // clHIR
            // 
            this.clHIR.HeaderText = "HIR";
            this.clHIR.Name = "clHIR";
            // 
            // clTypeID
            // 
            this.clTypeID.HeaderText = "ID";
            this.clTypeID.Name = "clTypeID";
            this.clTypeID.Visible = false;
            // 
            // clTypeState
            // 
            this.clTypeState.HeaderText = "State";
            this.clTypeState.Name = "clTypeState";
            this.clTypeState.Visible = false;
            // 
            // clDeleteType
            // 
            this.clDeleteType.HeaderText = "Delete";
            this.clDeleteType.Name = "clDeleteType";
            this.clDeleteType.Text = "Delete";
            this.clDeleteType.UseColumnTextForButtonValue = true;
            // 
            // btnAddType
            // 
            this.btnAddType.Location = new System.Drawing.Point(10, 260);
            this.btnAddType.Name = "btnAddType";
            this.btnAddType.Size = new System.Drawing.Size(100, 28);
            this.btnAddType.Text = "Add";
            this.btnAddType.Click += new System.EventHandler(this.btnAddType_Click);
            // 
            // btnRemoveType
            // 
            this.btnRemoveType.Location = new System.Drawing.Point(120, 260);
            this.btnRemoveType.Name = "btnRemoveType";
            this.btnRemoveType.Size = new System.Drawing.Size(100, 28);
            this.btnRemoveType.Text = "Remove";
            // 
            // btnSaveAbsenceTypes
            // 
            this.btnSaveAbsenceTypes.Location = new System.Drawing.Point(520, 260);
            this.btnSaveAbsenceTypes.Name = "btnSaveAbsenceTypes";
            this.btnSaveAbsenceTypes.Size = new System.Drawing.Size(100, 28);
            this.btnSaveAbsenceTypes.Text = "Save";
            this.btnSaveAbsenceTypes.Click += new System.EventHandler(this.btnSaveAbsenceTypes_Click);
            // 
            // grpReportSymbols
            // 
            this.grpReportSymbols.Controls.Add(this.dgvSymbols);
            this.grpReportSymbols.Controls.Add(this.btnGenSymsSave);
            this.grpReportSymbols.Location = new System.Drawing.Point(350, 375);
            this.grpReportSymbols.Name = "grpReportSymbols";
            this.grpReportSymbols.Size = new System.Drawing.Size(630, 245);
            this.grpReportSymbols.Text = "Report Symbols";
            // 
            // dgvSymbols
            // 
            this.dgvSymbols.AllowUserToAddRows = false;
            this.dgvSymbols.AllowUserToDeleteRows = false;
            this.dgvSymbols.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSymbols.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSymbols.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clGenSymName,
            this.clGenSymbol,
            this.clGenSymID,
            this.clGenSymState});
            this.dgvSymbols.RowHeadersVisible = false;
            this.dgvSymbols.Location = new System.Drawing.Point(10, 22);
            this.dgvSymbols.Name = "dgvSymbols";
            this.dgvSymbols.Size = new System.Drawing.Size(610, 175);
            this.dgvSymbols.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSymbols_CellValueChanged);
            // 
            // clGenSymName
            // 
            this.clGenSymName.HeaderText = "Name";
            this.clGenSymName.Name = "clGenSymName";
            this.clGenSymName.ReadOnly = true;
            // 
            // clGenSymbol
            // 
            this.clGenSymbol.HeaderText = "Symbol";
            this.clGenSymbol.Name = "clGenSymbol";
            // 
            // clGenSymID
            // 
            this.clGenSymID.HeaderText = "ID";
            this.clGenSymID.Name = "clGenSymID";
            this.clGenSymID.Visible = false;
            // 
            // clGenSymState
            // 
            this.clGenSymState.HeaderText = "State";
            this.clGenSymState.Name = "clGenSymState";
            this.clGenSymState.Visible = false;
            // 
            // btnGenSymsSave
            // 
            this.btnGenSymsSave.Location = new System.Drawing.Point(520, 205);
            this.btnGenSymsSave.Name = "btnGenSymsSave";
            this.btnGenSymsSave.Size = new System.Drawing.Size(100, 28);
            this.btnGenSymsSave.Text = "Save";
            this.btnGenSymsSave.Click += new System.EventHandler(this.btnGenSymsSave_Click);
            // 
            // tbDeviceSettings
            // 
            this.tbDeviceSettings.Controls.Add(this.grpMachines);
            this.tbDeviceSettings.Controls.Add(this.grpDeviceCodes);
            this.tbDeviceSettings.Controls.Add(this.grpEmailSettings);
            this.tbDeviceSettings.Controls.Add(this.grpLanguage);
            this.tbDeviceSettings.Name = "tbDeviceSettings";
            this.tbDeviceSettings.Text = "Device Settings";
            // 
            // grpMachines
            // 
            this.grpMachines.Controls.Add(this.dgvMachines);
            this.grpMachines.Controls.Add(this.btnMachineAdd);
            this.grpMachines.Controls.Add(this.btnMachinesSave);
            this.grpMachines.Location = new System.Drawing.Point(10, 5);
            this.grpMachines.Name = "grpMachines";
            this.grpMachines.Size = new System.Drawing.Size(970, 230);
            this.grpMachines.Text = "Attendance Machines";
            // 
            // dgvMachines
            // 
            this.dgvMachines.AllowUserToAddRows = false;
            this.dgvMachines.AllowUserToDeleteRows = false;
            this.dgvMachines.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMachines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMachines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clMachineName,
            this.clMachineNo,
            this.clMachineIP,
            this.clMachinePort,
            this.clMachineID,
            this.clMachineState,
            this.clMachineDelete});
            this.dgvMachines.RowHeadersVisible = false;
            this.dgvMachines.Location = new System.Drawing.Point(10, 22);
            this.dgvMachines.Name = "dgvMachines";
            this.dgvMachines.Size = new System.Drawing.Size(950, 160);
            this.dgvMachines.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMachines_CellClick);
            this.dgvMachines.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMachines_CellValueChanged);
            // 
            // clMachineName
            // 
            this.clMachineName.DataPropertyName = "machineId";
            this.clMachineName.HeaderText = "Name";
            this.clMachineName.Name = "clMachineName";
            // 
            // clMachineNo
            // 
            this.clMachineNo.HeaderText = "Machine No.";
            this.clMachineNo.Name = "clMachineNo";
            // 
            // clMachineIP
            // 
            this.clMachineIP.DataPropertyName = "machineIP";
            this.clMachineIP.HeaderText = "IP Address";
            this.clMachineIP.Name = "clMachineIP";
            // 
            // clMachinePort
            // 
            this.clMachinePort.DataPropertyName = "machinePort";
            this.clMachinePort.HeaderText = "Port";
            this.clMachinePort.Name = "clMachinePort";
            // 
            // clMachineID
            // 
            this.clMachineID.DataPropertyName = "machineNo";
            this.clMachineID.HeaderText = "ID";
            this.clMachineID.Name = "clMachineID";
            this.clMachineID.Visible = false;
            // 
            // clMachineState
            // 
            this.clMachineState.DataPropertyName = "status";
            this.clMachineState.HeaderText = "State";
            this.clMachineState.Name = "clMachineState";
            this.clMachineState.Visible = false;
            // 
            // clMachineDelete
            // 
            this.clMachineDelete.HeaderText = "Delete";
            this.clMachineDelete.Name = "clMachineDelete";
            this.clMachineDelete.Text = "Delete";
            this.clMachineDelete.UseColumnTextForButtonValue = true;
            // 
            // btnMachineAdd
            // 
            this.btnMachineAdd.Location = new System.Drawing.Point(10, 190);
            this.btnMachineAdd.Name = "btnMachineAdd";
            this.btnMachineAdd.Size = new System.Drawing.Size(100, 28);
            this.btnMachineAdd.Text = "Add";
            this.btnMachineAdd.Click += new System.EventHandler(this.btnMachineAdd_Click);
            // 
            // btnMachinesSave
            // 
            this.btnMachinesSave.Location = new System.Drawing.Point(860, 190);
            this.btnMachinesSave.Name = "btnMachinesSave";
            this.btnMachinesSave.Size = new System.Drawing.Size(100, 28);
            this.btnMachinesSave.Text = "Save";
            this.btnMachinesSave.Click += new System.EventHandler(this.btnMachinesSave_Click);
            // 
            // grpDeviceCodes
            // 
            this.grpDeviceCodes.Controls.Add(this.lblNormalEnter);
            this.grpDeviceCodes.Controls.Add(this.txtNormalEnterCode);
            this.grpDeviceCodes.Controls.Add(this.lblNormalExit);
            this.grpDeviceCodes.Controls.Add(this.txtNormalExitCode);
            this.grpDeviceCodes.Controls.Add(this.lblReturn);
            this.grpDeviceCodes.Controls.Add(this.txtReturnCode);
            this.grpDeviceCodes.Controls.Add(this.lblTempLeave);
            this.grpDeviceCodes.Controls.Add(this.txtLeaveCode);
            this.grpDeviceCodes.Controls.Add(this.lblAuto);
            this.grpDeviceCodes.Controls.Add(this.txtAuto);
            this.grpDeviceCodes.Controls.Add(this.lblFingerprint);
            this.grpDeviceCodes.Controls.Add(this.txtFPCode);
            this.grpDeviceCodes.Controls.Add(this.lblPIN);
            this.grpDeviceCodes.Controls.Add(this.txtPassCode);
            this.grpDeviceCodes.Controls.Add(this.lblFace);
            this.grpDeviceCodes.Controls.Add(this.txtFaceCode);
            this.grpDeviceCodes.Controls.Add(this.btnSaveCodes);
            this.grpDeviceCodes.Location = new System.Drawing.Point(10, 240);
            this.grpDeviceCodes.Name = "grpDeviceCodes";
            this.grpDeviceCodes.Size = new System.Drawing.Size(480, 300);
            this.grpDeviceCodes.Text = "Device Codes";
            // 
            // lblNormalEnter
            // 
            this.lblNormalEnter.Location = new System.Drawing.Point(10, 25);
            this.lblNormalEnter.Name = "lblNormalEnter";
            this.lblNormalEnter.Size = new System.Drawing.Size(150, 20);
            this.lblNormalEnter.Text = "Normal Enter";
            // 
            // txtNormalEnterCode
            // 
            this.txtNormalEnterCode.Location = new System.Drawing.Point(170, 22);
            this.txtNormalEnterCode.Name = "txtNormalEnterCode";
            this.txtNormalEnterCode.Size = new System.Drawing.Size(120, 22);
            // 
            // lblNormalExit
            // 
            this.lblNormalExit.Location = new System.Drawing.Point(10, 54);
            this.lblNormalExit.Name = "lblNormalExit";
            this.lblNormalExit.Size = new System.Drawing.Size(150, 20);
            this.lblNormalExit.Text = "Normal Exit";
            // 
            // txtNormalExitCode
            // 
            this.txtNormalExitCode.Location = new System.Drawing.Point(170, 51);
            this.txtNormalExitCode.Name = "txtNormalExitCode";
            this.txtNormalExitCode.Size = new System.Drawing.Size(120, 22);
            // 
            // lblReturn
            // 
            this.lblReturn.Location = new System.Drawing.Point(10, 83);
            this.lblReturn.Name = "lblReturn";
            this.lblReturn.Size = new System.Drawing.Size(150, 20);
            this.lblReturn.Text = "Return";
            // 
            // txtReturnCode
            // 
            this.txtReturnCode.Location = new System.Drawing.Point(170, 80);
            this.txtReturnCode.Name = "txtReturnCode";
            this.txtReturnCode.Size = new System.Drawing.Size(120, 22);
            // 
            // lblTempLeave
            // 
            this.lblTempLeave.Location = new System.Drawing.Point(10, 112);
            this.lblTempLeave.Name = "lblTempLeave";
            this.lblTempLeave.Size = new System.Drawing.Size(150, 20);
            this.lblTempLeave.Text = "Temp Leave";
            // 
            // txtLeaveCode
            // 
            this.txtLeaveCode.Location = new System.Drawing.Point(170, 109);
            this.txtLeaveCode.Name = "txtLeaveCode";
            this.txtLeaveCode.Size = new System.Drawing.Size(120, 22);
            // 
            // lblAuto
            // 
            this.lblAuto.Location = new System.Drawing.Point(10, 141);
            this.lblAuto.Name = "lblAuto";
            this.lblAuto.Size = new System.Drawing.Size(150, 20);
            this.lblAuto.Text = "Auto";
            // 
            // txtAuto
            // 
            this.txtAuto.Location = new System.Drawing.Point(170, 138);
            this.txtAuto.Name = "txtAuto";
            this.txtAuto.Size = new System.Drawing.Size(120, 22);
            // 
            // lblFingerprint
            // 
            this.lblFingerprint.Location = new System.Drawing.Point(10, 170);
            this.lblFingerprint.Name = "lblFingerprint";
            this.lblFingerprint.Size = new System.Drawing.Size(150, 20);
            this.lblFingerprint.Text = "Fingerprint";
            // 
            // txtFPCode
            // 
            this.txtFPCode.Location = new System.Drawing.Point(170, 167);
            this.txtFPCode.Name = "txtFPCode";
            this.txtFPCode.Size = new System.Drawing.Size(120, 22);
            // 
            // lblPIN
            // 
            this.lblPIN.Location = new System.Drawing.Point(10, 199);
            this.lblPIN.Name = "lblPIN";
            this.lblPIN.Size = new System.Drawing.Size(150, 20);
            this.lblPIN.Text = "Pin";
            // 
            // txtPassCode
            // 
            this.txtPassCode.Location = new System.Drawing.Point(170, 196);
            this.txtPassCode.Name = "txtPassCode";
            this.txtPassCode.Size = new System.Drawing.Size(120, 22);
            // 
            // lblFace
            // 
            this.lblFace.Location = new System.Drawing.Point(10, 228);
            this.lblFace.Name = "lblFace";
            this.lblFace.Size = new System.Drawing.Size(150, 20);
            this.lblFace.Text = "Face";
            // 
            // txtFaceCode
            // 
            this.txtFaceCode.Location = new System.Drawing.Point(170, 225);
            this.txtFaceCode.Name = "txtFaceCode";
            this.txtFaceCode.Size = new System.Drawing.Size(120, 22);
            // 
            // btnSaveCodes
            // 
            this.btnSaveCodes.Location = new System.Drawing.Point(370, 262);
            this.btnSaveCodes.Name = "btnSaveCodes";
            this.btnSaveCodes.Size = new System.Drawing.Size(100, 28);
            this.btnSaveCodes.Text = "Save";
            this.btnSaveCodes.Click += new System.EventHandler(this.btnSaveCodes_Click);
            // 
            // grpEmailSettings
            // 
            this.grpEmailSettings.Controls.Add(this.lblEmailRecipient);
            this.grpEmailSettings.Controls.Add(this.txtToAddress);
            this.grpEmailSettings.Controls.Add(this.lblSenderEmail);
            this.grpEmailSettings.Controls.Add(this.txtCCandReplyTo);
            this.grpEmailSettings.Controls.Add(this.lblEmailNote);
            this.grpEmailSettings.Controls.Add(this.txtEmailBody);
            this.grpEmailSettings.Controls.Add(this.btnSaveEmailSettings);
            this.grpEmailSettings.Location = new System.Drawing.Point(500, 240);
            this.grpEmailSettings.Name = "grpEmailSettings";
            this.grpEmailSettings.Size = new System.Drawing.Size(480, 300);
            this.grpEmailSettings.Text = "Email Settings";
            // 
            // lblEmailRecipient
            // 
            this.lblEmailRecipient.Location = new System.Drawing.Point(10, 25);
            this.lblEmailRecipient.Name = "lblEmailRecipient";
            this.lblEmailRecipient.Size = new System.Drawing.Size(110, 20);
            this.lblEmailRecipient.Text = "Recipient";
            // 
            // txtToAddress
            // 
            this.txtToAddress.Location = new System.Drawing.Point(130, 22);
            this.txtToAddress.Name = "txtToAddress";
            this.txtToAddress.Size = new System.Drawing.Size(340, 22);
            // 
            // lblSenderEmail
            // 
            this.lblSenderEmail.Location = new System.Drawing.Point(10, 55);
            this.lblSenderEmail.Name = "lblSenderEmail";
            this.lblSenderEmail.Size = new System.Drawing.Size(110, 20);
            this.lblSenderEmail.Text = "Sender Email";
            // 
            // txtCCandReplyTo
            // 
            this.txtCCandReplyTo.Location = new System.Drawing.Point(130, 52);
            this.txtCCandReplyTo.Name = "txtCCandReplyTo";
            this.txtCCandReplyTo.Size = new System.Drawing.Size(340, 22);
            // 
            // lblEmailNote
            // 
            this.lblEmailNote.Location = new System.Drawing.Point(10, 85);
            this.lblEmailNote.Name = "lblEmailNote";
            this.lblEmailNote.Size = new System.Drawing.Size(460, 20);
            this.lblEmailNote.Text = "Email recieved by client to notify him of his Absentee Employees";
            // 
            // txtEmailBody
            // 
            this.txtEmailBody.Multiline = true;
            this.txtEmailBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEmailBody.Location = new System.Drawing.Point(10, 110);
            this.txtEmailBody.Name = "txtEmailBody";
            this.txtEmailBody.Size = new System.Drawing.Size(460, 145);
            // 
            // btnSaveEmailSettings
            // 
            this.btnSaveEmailSettings.Location = new System.Drawing.Point(370, 262);
            this.btnSaveEmailSettings.Name = "btnSaveEmailSettings";
            this.btnSaveEmailSettings.Size = new System.Drawing.Size(100, 28);
            this.btnSaveEmailSettings.Text = "Save";
            this.btnSaveEmailSettings.Click += new System.EventHandler(this.btnSaveEmailSettings_Click);
            // 
            // grpLanguage
            // 
            this.grpLanguage.Controls.Add(this.cbLanguage);
            this.grpLanguage.Controls.Add(this.btnSaveLanguage);
            this.grpLanguage.Location = new System.Drawing.Point(10, 545);
            this.grpLanguage.Name = "grpLanguage";
            this.grpLanguage.Size = new System.Drawing.Size(480, 65);
            this.grpLanguage.Text = "Language";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.Items.AddRange(new object[] {
            "English",
            "Arabic"});
            this.cbLanguage.Location = new System.Drawing.Point(10, 25);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(200, 24);
            // 
            // btnSaveLanguage
            // 
            this.btnSaveLanguage.Location = new System.Drawing.Point(370, 22);
            this.btnSaveLanguage.Name = "btnSaveLanguage";
            this.btnSaveLanguage.Size = new System.Drawing.Size(100, 28);
            this.btnSaveLanguage.Text = "Save";
            this.btnSaveLanguage.Click += new System.EventHandler(this.btnSaveLanguage_Click);
            // 
            // SystemConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.tabSettings);
            this.Name = "SystemConfig";
            this.ShowInTaskbar = false;
            this.Text = "Configuration";
            this.Load += new System.EventHandler(this.SystemConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nupThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTOTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachines)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tbUserSettings.ResumeLayout(false);
            this.grpOrganizationSettings.ResumeLayout(false);
            this.grpOrganizationSettings.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.grpBusinessType.ResumeLayout(false);
            this.grpBusinessType.PerformLayout();
            this.grpEmpGroupCount.ResumeLayout(false);
            this.grpEmpGroupCount.PerformLayout();
            this.tbSystemSettings.ResumeLayout(false);
            this.grpReports.ResumeLayout(false);
            this.grpShowColumns.ResumeLayout(false);
            this.grpShowColumns.PerformLayout();
            this.grpOT.ResumeLayout(false);
            this.grpOT.PerformLayout();
            this.grpWeekends.ResumeLayout(false);
            this.grpStorage.ResumeLayout(false);
            this.grpInOutMode.ResumeLayout(false);
            this.grpInOutMode.PerformLayout();
            this.grpAbsenceTypes.ResumeLayout(false);
            this.grpReportSymbols.ResumeLayout(false);
            this.tbDeviceSettings.ResumeLayout(false);
            this.grpMachines.ResumeLayout(false);
            this.grpDeviceCodes.ResumeLayout(false);
            this.grpDeviceCodes.PerformLayout();
            this.grpEmailSettings.ResumeLayout(false);
            this.grpEmailSettings.PerformLayout();
            this.grpLanguage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

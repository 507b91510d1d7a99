/*
 * A Windows Forms settings dialog, defined as a partial class, that declares the controls for its
 * three tab pages: organization details, business type, report parameters, weekends, overtime,
 * absence types, report symbols, machines, email, device codes and language. The only behaviour
 * here is restoring a database. The user picks a file through ofdRestore, and
 * DBOperations.RestoreDatabase restores it into the database named by Constants.DATABASE_NAME. A
 * confirmation message follows. The constructor's InitializeComponent call must run before any of
 * the declared controls are used.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Syncfusion.XlsIO;
using zkemkeeper;
using System.IO.Ports;
using System.Net.NetworkInformation;

namespace Rennefen
{
    public partial class SystemConfig : Form
    {
        bool bDoneLoading = false;
        /// <summary>
        /// These three tables are declared without instances, so they hold null until some code
        /// assigns them, and reading their rows before then would throw a NullReferenceException.
        /// </summary>
        DataTable dtMachines;
        DataTable dtGenSyms;
        DataTable dtTOSyms;

        private System.ComponentModel.IContainer components;
        private TabControl tabSettings;
        private TabPage tbUserSettings;
        private GroupBox grpOrganizationSettings;
        private TextBox txtDirectorate;
        private Label lblDirectorateName;
        private TextBox txtAddress;
        private Label lblCityName;
        private TextBox txtNationalNo;
        private TextBox txtOrgName;
        private Button btnSaveInfo;
        private Label lblSchoolName;
        private Label lblNationalNumber;
        private TextBox txtUnitNo;
        private Label lblUnitID;
        private Panel panel1;
        private Button btnSaveBusinessType;
        private GroupBox grpBusinessType;
        private RadioButton rdoCompany;
        private RadioButton rdoSchool;
        private GroupBox grpEmpGroupCount;
        private TextBox txtSecertary;
        private TextBox txtJanitor;
        private Label lblSecretaries;
        private Label lblJanitors;
        private TextBox txtTeacher;
        private TextBox txtPrincipal;
        private Button btnSaveReportParams;
        private Label lblAmins;
        private Label lblTeachers;
        private TextBox txtSocialW;
        private Label lblSocialWorkers;
        private TabPage tbSystemSettings;
        /// <summary>
        /// These generic column fields carry no role of their own in this code; the names the grids
        /// show come from wherever the columns are configured.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private OpenFileDialog ofdRestore;
        private SaveFileDialog sfdBackup;
        private GroupBox grpShowColumns;
        private Button btnSaveMisc;
        private CheckBox chkAbsentDays;
        private CheckBox chkLateDays;
        private CheckBox chkWorkingDays;
        private GroupBox grpOT;
        private Label lblOTRatio;
        private Button btnSaveOTThreshold;
        private Label lblMinOT;
        private GroupBox grpWeekends;
        private Button btnSaveWeekendDays;
        private CheckedListBox chklstbxWeekends;
        private GroupBox grpStorage;
        private Button btnRestore;
        private Button btnBackup;
        private GroupBox grpAbsenceTypes;
        private Button btnRemoveType;
        private Button btnAddType;
        private Button btnSaveAbsenceTypes;
        /// <summary>
        /// The absence-type grid carries an ID column and a state column beside the visible name
        /// and symbol columns, and the symbol and machine grids below follow the same pattern.
        /// </summary>
        private DataGridView dgvTOTypes;
        private DataGridViewTextBoxColumn clTypeName;
        private DataGridViewTextBoxColumn clTypeSymbol;
        private DataGridViewCheckBoxColumn clIsAbsence;
        private DataGridViewCheckBoxColumn clHIR;
        private DataGridViewTextBoxColumn clTypeID;
        private DataGridViewTextBoxColumn clTypeState;
        private DataGridViewButtonColumn clDeleteType;
        private GroupBox grpInOutMode;
        private Button btnSaveMode;
        private RadioButton rdoManual;
        private RadioButton rdoTime;
        private GroupBox grpReportSymbols;
        private Button btnGenSymsSave;
        private DataGridView dgvSymbols;
        private DataGridViewTextBoxColumn clGenSymName;
        private DataGridViewTextBoxColumn clGenSymbol;
        private DataGridViewTextBoxColumn clGenSymID;
        private DataGridViewTextBoxColumn clGenSymState;
        private TabPage tbDeviceSettings;
        private GroupBox grpMachines;
        private Button btnMachineAdd;
        private Button btnMachinesSave;
        private DataGridView dgvMachines;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn clMachineName;
        private DataGridViewTextBoxColumn clMachineNo;
        private DataGridViewTextBoxColumn clMachineIP;
        private DataGridViewTextBoxColumn clMachinePort;
        private DataGridViewTextBoxColumn clMachineID;
        private DataGridViewTextBoxColumn clMachineState;
        private DataGridViewButtonColumn clMachineDelete;
        private GroupBox grpEmailSettings;
        private TextBox txtCCandReplyTo;
        private Label lblSenderEmail;
        private TextBox txtEmailBody;
        private TextBox txtToAddress;
        private Button btnSaveEmailSettings;
        private Label lblEmailRecipient;
        private Label lblEmailNote;
        private GroupBox grpDeviceCodes;
        private TextBox txtAuto;
        private Label lblAuto;
        private Button btnSaveCodes;
        private TextBox txtFaceCode;
        private TextBox txtPassCode;
        private TextBox txtFPCode;
        private TextBox txtLeaveCode;
        private TextBox txtReturnCode;
        private TextBox txtNormalExitCode;
        private Label lblPIN;
        private Label lblFace;
        private Label lblFingerprint;
        private Label lblReturn;
        private Label lblTempLeave;
        private Label lblNormalExit;
        private TextBox txtNormalEnterCode;
        private Label lblNormalEnter;
        private GroupBox grpReports;
        private GroupBox grpLanguage;
        private ComboBox cbLanguage;
        private Button btnSaveLanguage;
        private TextBox txtOTRate;
        private NumericUpDown nupThreshold;

        /// <summary>
        /// InitializeComponent builds the controls declared above. Every event handler, including
        /// the restore handler below, depends on it having run, because the control fields stay
        /// null until then.
        /// </summary>
        public SystemConfig()
        {
            InitializeComponent();
        }

        #region Backup & Restore

        /// <summary>
        /// A cancelled or closed dialog leaves the database untouched and shows no message. Only an
        /// OK result reaches the restore call.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            // The title is set again on every click from a constant, so the dialog shows the same
            // caption however often restore is used.
            ofdRestore.Title = Constants.RESTORE_TITLE;

            // ShowDialog blocks until the user closes the file picker. FileName is read only after
            // an OK result, so a cancel never passes an empty path to the restore.
            if(ofdRestore.ShowDialog() == DialogResult.OK)
            {
                // Whatever backup file is chosen, the restore always targets the one database name
                // from Constants, so it replaces that database's contents. The call runs
                // synchronously on the UI thread, and the form stays unresponsive until it
                // returns. Nothing here catches exceptions, so a failed restore skips the
                // confirmation message below.
                DBOperations.RestoreDatabase(ofdRestore.FileName, Constants.DATABASE_NAME);
                // The message is shown only after the restore call has returned. Its text goes
                // through Program.ResourceManager before display rather than being shown as the raw
                // constant.
                MessageBox.Show(Program.ResourceManager.GetString(Constants.RESTORE_DONE));
            }
        }
        #endregion
    }
}

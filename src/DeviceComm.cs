/*
 * A form for choosing one of the machines stored in the database, connecting to it, and moving
 * staff and attendance data between that device, text files picked by the user and the database;
 * it also offers device maintenance commands. DeviceComm_Load fills the machine list and the
 * dtMachines table in the same row order, and btnConnect_Click relies on that order to find the
 * selected machine's address and port. The machine in use is kept in
 * CommonFunctions.gs.InUseMachineNo, and several handlers check the static
 * DeviceFunctions.bConnected flag before talking to the device. Each handler catches
 * TypeInitializationException and shows the same resource message for it. The class also
 * implements ISite and IServiceProvider by forwarding to its own Form members.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Rennefen.Classes;

namespace Rennefen
{
    /// <summary>
    /// Custom implementation of the device communication window.
    /// </summary>
    public partial class DeviceComm : Form, ISite, IServiceProvider
    {
        /// <summary>
        /// Rows from CommonFunctions.GetMachines, filled in DeviceComm_Load and read again in
        /// btnConnect_Click; row x matches combobox item x because items are added in row order and
        /// never sorted or removed.
        /// </summary>
        private DataTable dtMachines;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DeviceComm()
        {
            // Creates the controls and hooks up the Click and Load handlers; the designer captions
            // stay in place only until DeviceComm_Load swaps them for resource strings.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads: it sets captions, then either fills the machine list or
        /// disables the device controls when no machine is stored.
        /// </summary>
        private void DeviceComm_Load(object sender, EventArgs e)
        {
            // Captions are replaced from resources in left-to-right and right-to-left mode alike.
            this.lblState.Text = Program.ResourceManager.GetString("lblState");
            this.grpClockDevice.Text = Program.ResourceManager.GetString("grpClockDevice");
            this.lblStatus.Text = Program.ResourceManager.GetString("lblStatus");
            this.lblClock.Text = Program.ResourceManager.GetString("lblClock");
            this.btnConnect.Text = Program.ResourceManager.GetString("btnConnect");
            this.btnDisconnect.Text = Program.ResourceManager.GetString("btnDisconnect");
            this.tExchData.Text = Program.ResourceManager.GetString("tExchData");
            this.tpDeviceComm.Text = Program.ResourceManager.GetString("tpDeviceComm");
            this.btnImportAttData.Text = Program.ResourceManager.GetString("btnImportAttData");
            this.btnImportUsers.Text = Program.ResourceManager.GetString("btnImportUsers");
            this.btnExportUsers.Text = Program.ResourceManager.GetString("btnExportUsers");
            this.btnImportUSBUsers.Text = Program.ResourceManager.GetString("btnImportUSBUsers");
            this.btnImportUSBLogs.Text = Program.ResourceManager.GetString("btnImportUSBLogs");
            this.btnRestartDevice.Text = Program.ResourceManager.GetString("btnRestartDevice");
            this.btnSynchClocks.Text = Program.ResourceManager.GetString("btnSynchClocks");
            this.btnClearAdmins.Text = Program.ResourceManager.GetString("btnClearAdmins");
            this.btnClearDeviceData.Text = Program.ResourceManager.GetString("btnClearDeviceData");
            this.btnClearDatabase.Text = Program.ResourceManager.GetString("btnClearDatabase");

            /* populate combobox from the machines stored in the database */
            dtMachines = CommonFunctions.GetMachines();

            // With no machines, nothing can be selected, so the else branch locks the form instead
            // of leaving an empty list.
            if (dtMachines.Rows.Count > 0)
            {
                for (int x = 0; x < dtMachines.Rows.Count; x++)
                {
                    // Item text is "number,name,address,port", e.g. "3,Gate,<address>,<port>".
                    // int.Parse throws FormatException if machineNo is not an integer, which
                    // aborts the rest of the load.
                    this.cbMachine.Items.Add(new ComboboxItem
                    {
                        Text = string.Format("{0},{1},{2},{3}",
                            int.Parse(dtMachines.Rows[x]["machineNo"].ToString()),
                            dtMachines.Rows[x]["machineId"].ToString(),
                            dtMachines.Rows[x]["machineIP"].ToString(),
                            dtMachines.Rows[x]["machinePort"].ToString()),
                        Value = int.Parse(dtMachines.Rows[x]["machineNo"].ToString())
                    });
                }

                // Selecting the first machine makes SelectedIndex valid, so Connect can index
                // dtMachines without the user touching the list.
                this.cbMachine.SelectedIndex = 0;
            }
            else
            {
                // The warning is modal, so the controls are disabled only after the user closes
                // it.
                MessageBox.Show(Program.ResourceManager.GetString("txtNoMachines"), Program.ResourceManager.GetString("txtWarning"));

                this.btnConnect.Enabled = false;
                this.btnDisconnect.Enabled = false;
                // Disabling the tab control also disables every button on both tabs, so no device
                // or database action is reachable; Connect also returns early on an empty list.
                this.tcDeviceComm.Enabled = false;
            }
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Disconnects whichever machine number Connect stored, which is 0 after an earlier
                // successful disconnect.
                DeviceFunctions.DisconnectDevice(CommonFunctions.gs.InUseMachineNo);
                // The machine number and the label are reset only when the shared flag shows the
                // link is really closed; otherwise both keep their previous values.
                if (!DeviceFunctions.bConnected)
                {
                    CommonFunctions.gs.InUseMachineNo = 0;
                    this.lblState.Text = Program.ResourceManager.GetString("txtDisconnected");
                    this.lblState.ForeColor = Color.Red;
                }
            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Guards the case where Load found no machines, since SelectedIndex would then not
                // point to a row.
                if (cbMachine.Items.Count == 0) return;

                // The machine number is stored before the connection attempt, so it stays set even
                // when ConnectDevice returns false.
                CommonFunctions.gs.InUseMachineNo = int.Parse(dtMachines.Rows[this.cbMachine.SelectedIndex]["machineNo"].ToString());
                // Address and port are read from the same dtMachines row as the number; for the
                // first item the row is 0.
                if (DeviceFunctions.ConnectDevice(
                        CommonFunctions.gs.InUseMachineNo,
                        dtMachines.Rows[this.cbMachine.SelectedIndex]["machineIP"].ToString(),
                        dtMachines.Rows[this.cbMachine.SelectedIndex]["machinePort"].ToString()))
                {
                    // Only a successful connection changes the label; a failed attempt leaves the
                    // previous text and colour.
                    this.lblState.ForeColor = Color.Green;
                    this.lblState.Text = Program.ResourceManager.GetString("txtconnected");
                }
            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }
        }

        /// <summary>
        /// Reads attendance records from the connected device and hands them to a progress dialog;
        /// OK is reported as success, anything else as cancelled.
        /// </summary>
        private void btnImportAttData_Click(object sender, EventArgs e)
        {
            DataTable devAttRecords;
            RetrieveRecordsProgress retrAttRecsFromDevProgress;

            try
            {
                // The device is not contacted when the shared flag says no connection is open.
                if (!DeviceFunctions.bConnected)
                {
                    MessageBox.Show(Program.ResourceManager.GetString("txtDisconnected"));
                    return;
                }

                devAttRecords = DeviceFunctions.RetrieveAttRecsFromDevice();
                // A null table skips the dialog and falls through to the cancelled message, the
                // same message as a dialog that does not return OK.
                if (devAttRecords != null)
                {
                    retrAttRecsFromDevProgress = new RetrieveRecordsProgress(devAttRecords);
                    if (retrAttRecsFromDevProgress.ShowDialog() == DialogResult.OK)
                    {
                        MessageBox.Show(Program.ResourceManager.GetString("txtImportAttendancesOk"));
                        // Returning here keeps the cancelled message below from also being shown
                        // after success.
                        return;
                    }
                }

                MessageBox.Show(Program.ResourceManager.GetString("txtProcessCancelled"));
            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }
        }

        /// <summary>
        /// The button that raises this is hidden in the designer, so this runs only if code makes
        /// it visible; the result message depends only on SaveWorkersToDevice's return value.
        /// </summary>
        private void btnExportUsers_Click(object sender, EventArgs e)
        {
            try
            {
                if (DeviceFunctions.SaveWorkersToDevice(CommonFunctions.GetWorkers(false)))
                {
                    MessageBox.Show(Program.ResourceManager.GetString("txtExportStaffOk"));
                }
                else
                    MessageBox.Show(Program.ResourceManager.GetString("txtExportStaffWarn"));
            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }
        }

        private void btnImportUsers_Click(object sender, EventArgs e)
        {
            try
            {
                // A null table from the device leads to the no-users message; a non-null table is
                // written to the database whether or not it has rows.
                DataTable dtWorkers = DeviceFunctions.RetrieveWorkersFromDevice();
                if (dtWorkers != null)
                {
                    if (CommonFunctions.UpdateWorkersToDB(dtWorkers))
                        MessageBox.Show(Program.ResourceManager.GetString("txtUpdateStaffOk"));
                    else
                        MessageBox.Show(Program.ResourceManager.GetString("txtUpdateStaffWarn"));
                }
                else
                    MessageBox.Show(Program.ResourceManager.GetString("txtNoUsers"));

            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }
        }

        /// <summary>
        /// Sends a restart command only when the shared flag shows a connection is open.
        /// </summary>
        private void btnRestartDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Warn when no connection to the device is open.
                if (!DeviceFunctions.bConnected)
                {
                    MessageBox.Show(Program.ResourceManager.GetString("txtDisconnected"));
                    return;
                }

                if (DeviceFunctions.RestartDevice())
                {
                    // The label turns red with fixed text after the command is accepted;
                    // InUseMachineNo is left as it is.
                    this.lblState.Text = "Restarting...";
                    this.lblState.ForeColor = Color.Red;
                }
            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }
        }

        private void btnSynchClocks_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends the PC's local current time to the device; this handler does not check the
                // connection flag first and relies on SetDeviceTime's return value.
                if (DeviceFunctions.SetDeviceTime(DateTime.Now))
                {
                    MessageBox.Show(Program.ResourceManager.GetString("txtDeviceTimeSetOk"));
                }
                else
                    MessageBox.Show(Program.ResourceManager.GetString("txtDeviceTimeSetWarn"));
            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }
        }

        /// <summary>
        /// Two separate confirmations, one for logs and one for users, so either kind of data can
        /// be cleared alone.
        /// </summary>
        private void btnClearDeviceData_Click(object sender, EventArgs e)
        {
            try
            {
                if (!DeviceFunctions.bConnected)
                {
                    MessageBox.Show(Program.ResourceManager.GetString("txtDisconnected"));
                    return;
                }

                // The string.Empty caption gives a title-less Yes/No box.
                if (MessageBox.Show(
                            Program.ResourceManager.GetString("txtClearConfirmation"),
                            string.Empty,
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Success is reported only when the device call returns true; a false result
                    // shows no message.
                    if (DeviceFunctions.ClearDeviceAttData())
                        MessageBox.Show(Program.ResourceManager.GetString("txtClearAllLogsOk"));
                }

                // This second question is asked even when the first was answered No or the log
                // clearing failed.
                if (MessageBox.Show(
                            Program.ResourceManager.GetString("txtClearUsersConfirmation"),
                            string.Empty,
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (DeviceFunctions.ClearDeviceWorkerData())
                        MessageBox.Show(Program.ResourceManager.GetString("txtClearAllUsersOk"));
                }
            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }
        }

        private void btnClearDatabase_Click(object sender, EventArgs e)
        {
            try
            {
                // Ask for confirmation before clearing all tables in DB.
                if (MessageBox.Show(
                        Program.ResourceManager.GetString("txtClearConfirmationDB"),
                        string.Empty,
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // ClearDB returns nothing checked here, so the success message appears
                    // whenever it returns without throwing.
                    CommonFunctions.ClearDB();
                    MessageBox.Show(Program.ResourceManager.GetString("txtClearDBOk"));
                }
            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }
        }

        private void btnClearAdmins_Click(object sender, EventArgs e)
        {
            try
            {
                // The outcome message depends only on UnlockDevice's return value; no connection
                // check is made first.
                if (DeviceFunctions.UnlockDevice())
                    MessageBox.Show(Program.ResourceManager.GetString("txtClearAdminsOk"));
                else
                    MessageBox.Show(Program.ResourceManager.GetString("txtClearAdminsWarn"));
            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }

        }

        /// <summary>
        /// Import log data from USB file
        /// </summary>
        private void btnImportUSBLogs_Click(object sender, EventArgs e)
        {
            // Ask for the USB file to get logs from
            try
            {
                // Cancelling the file dialog ends the handler without any message.
                if (this.ofdImportUSB.ShowDialog() == DialogResult.OK)
                {
                    // The whole file is read into memory as lines; an empty file shows the no-logs
                    // message and stops.
                    string[] logs = File.ReadAllLines(this.ofdImportUSB.FileName);
                    if (logs.Length == 0)
                    {
                        MessageBox.Show(Program.ResourceManager.GetString("txtNoLogs"));
                        return;
                    }
                    // Columns added by name alone are string columns, so every value stored below
                    // is kept as text.
                    DataTable dtAttendances = new DataTable();
                    dtAttendances.Columns.Add("UserID");
                    dtAttendances.Columns.Add("LogTime");
                    dtAttendances.Columns.Add("Direction");
                    dtAttendances.Columns.Add("DeviceID");
                    dtAttendances.Columns.Add("WorkCode");
                    dtAttendances.Columns.Add("Reserved1");

                    foreach (string l in logs)
                    {
                        // A null separator array splits on whitespace, and RemoveEmptyEntries
                        // makes runs of spaces or tabs count as one separator; a line "a  b c d e
                        // f g" yields 7 parts.
                        string[] parts = l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                        // Lines with fewer than seven fields, blank lines included, are skipped
                        // without notice; if every line is skipped an empty table still goes to
                        // the database call.
                        if (parts.Length < 7)
                            continue;
                        DataRow row = dtAttendances.NewRow();
                        row["UserID"] = parts[0];
                        row["LogTime"] = parts[0];
                        row["Direction"] = parts[5];
                        row["DeviceID"] = parts[4];
                        row["WorkCode"] = parts[1] + " " + parts[2];
                        row["Reserved1"] = parts[6];
                        dtAttendances.Rows.Add(row);
                    }

                    // This inner catch takes any exception from the database update, including a
                    // TypeInitializationException, so the outer handler never sees failures from
                    // this call.
                    try
                    {
                        if (CommonFunctions.UpdateAttRecsToDB(dtAttendances))
                        {
                            MessageBox.Show(Program.ResourceManager.GetString("txtAddAttendRecordOk"));
                        }
                        else
                        {
                            MessageBox.Show(Program.ResourceManager.GetString("txtAddAttendRecordWarn"));
                        }

                    }
                    catch (System.Exception)
                    {
                        MessageBox.Show(Program.ResourceManager.GetString("txtErrorImportingData"));
                    }
                }

            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }
        }

        /// <summary>
        /// Imports staff from a text file chosen with the same file dialog as the log import, then
        /// writes them through the same database call used for device users.
        /// </summary>
        private void btnImportUSBUsers_Click(object sender, EventArgs e)
        {
            string[] logs;
            DataTable dtInsert;

            try
            {
                if (this.ofdImportUSB.ShowDialog() == DialogResult.OK)
                {
                    string userFile = this.ofdImportUSB.FileName;
                    // An empty file shows the no-users message and ends the handler before any
                    // table is built.
                    logs = File.ReadAllLines(userFile);
                    if (logs.Length == 0)
                    {
                        MessageBox.Show(Program.ResourceManager.GetString("txtNoUsers"));
                        return;
                    }

                    // These are string columns too, so the numeric values assigned below are
                    // stored as their text forms, e.g. 0 becomes "0".
                    dtInsert = new DataTable();
                    dtInsert.Columns.Add("UserID");
                    dtInsert.Columns.Add("Name");
                    dtInsert.Columns.Add("Password");
                    dtInsert.Columns.Add("Privilege");
                    dtInsert.Columns.Add("Card");
                    dtInsert.Columns.Add("Group");

                    for (int i = 0; i < logs.Length; i++)
                    {
                        string[] parts = logs[i].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                        // A line needs only two whitespace-separated fields; "12 Smith" gives
                        // UserID "12" and Name "Smith", and any further fields are ignored.
                        if (parts.Length < 2)
                            continue;
                        DataRow row = dtInsert.NewRow();
                        row["UserID"] = parts[0];
                        row["Name"] = parts[1];
                        row["Password"] = "";
                        // Only the ID and the name are read from a line, so each user comes in as a
                        // plain user (privilege 0).
                        row["Privilege"] = 0;
                        // Every imported user gets the same card value of 1, whatever the file
                        // contains.
                        row["Card"] = 1;
                        row["Group"] = (this.Enabled ? 1 : 0);
                        dtInsert.Rows.Add(row);
                    }

                    // The table goes to the database even when every line was skipped and it has
                    // no rows.
                    if (CommonFunctions.UpdateWorkersToDB(dtInsert))
                        MessageBox.Show(Program.ResourceManager.GetString("txtUpdateStaffOk"));
                    else
                        MessageBox.Show(Program.ResourceManager.GetString("txtUpdateStaffWarn"));
                }
            }
            catch (TypeInitializationException)
            {
                MessageBox.Show(Program.ResourceManager.GetString("txtDllProblems"), Program.ResourceManager.GetString("txtError"));
            }
        }

        /// <summary>
        /// Explicit IServiceProvider member that forwards to the protected GetService inherited
        /// from Component.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType)
        {
            return this.GetService(serviceType);
        }

        /// <summary>
        /// As an ISite, the form reports itself as the component it sites.
        /// </summary>
        public IComponent Component
        {
            get { return this; }
        }

        bool ISite.DesignMode
        {
            get { return this.DesignMode; }
        }

        /// <summary>
        /// Returns the container inherited from Component, which is null when the form was not
        /// added to one.
        /// </summary>
        IContainer ISite.Container
        {
            get { return this.Container; }
        }

        /// <summary>
        /// Reading and writing the site name reads and writes the form's Control.Name.
        /// </summary>
        string ISite.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }
    }
}

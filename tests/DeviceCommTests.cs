using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Device = zkemkeeper.CZKEMClass;

namespace Rennefen.Tests
{
    public class DeviceCommTests
    {
        // A fresh database holding the given machines (name, address), an empty device (emptied
        // through a connection of its own), and the screen opened as the side button opens it.
        private static DeviceComm Open(List<string> shown, params string[] machines)
        {
            TestDb.Fresh();
            Device device = new Device();
            // All three calls must succeed, or a test would start from another test's logs and
            // users.
            Assert.True(device.Connect_Net("127.0.0.1", 4370) && device.ClearGLog(1) && device.ClearData(1, 5));
            // The setup connection is closed and the flag reset, since bConnected is static and
            // would otherwise carry over from the previous test.
            device.Disconnect();
            DeviceFunctions.bConnected = false;
            // Arguments come in name and address pairs, and an odd count throws on the missing
            // address. Every machine gets port 4370.
            for (int i = 0; i < machines.Length; i += 2)
                TestDb.Exec("insert into Machines (machineId, machineIP, machinePort) values (@p0, @p1, 4370)", machines[i], machines[i + 1]);
            DeviceComm form = new DeviceComm();
            // Messages raised while loading go to shown for the caller to check, rather than
            // failing here.
            shown.AddRange(Ui.Dialogs(() => { form.Show(); Application.DoEvents(); }));
            return form;
        }

        private static DeviceComm OpenConnected()
        {
            List<string> shown = new List<string>();
            DeviceComm form = Open(shown, "Gate", "127.0.0.1");
            Ui.Click(form, "btnConnect_Click");
            Assert.True(DeviceFunctions.bConnected);
            return form;
        }

        // The device's users as the program reads them ("number:name").
        private static IEnumerable<string> Users() =>
            DeviceFunctions.RetrieveWorkersFromDevice().Rows.Cast<DataRow>().Select(r => r["CardNumber"] + ":" + r["Name"]);

        // Answers a Yes/No box with Yes when its text is in yes, else No.
        private static Func<Form, bool> Answer(params string[] yes) =>
            f => { f.DialogResult = yes.Contains(Ui.MessageText(f)) ? DialogResult.Yes : DialogResult.No; return true; };

        [Fact]
        public void StoredMachineIsListedConnectedAndDisconnected()
        {
            List<string> shown = new List<string>();
            using (DeviceComm form = Open(shown, "Gate", "127.0.0.1"))
            {
                Assert.Empty(shown);
                // The stored machine is preselected.
                Assert.Equal("1,Gate,127.0.0.1,4370", Ui.Field<ComboBox>(form, "cbMachine").Text);
                Assert.Empty(Ui.Dialogs(() => Ui.Click(form, "btnConnect_Click")));
                Assert.Equal("txtconnected", Ui.Field<Label>(form, "lblState").Text);
                Assert.Empty(Ui.Dialogs(() => Ui.Click(form, "btnDisconnect_Click")));
                Assert.Equal("txtDisconnected", Ui.Field<Label>(form, "lblState").Text);
                Assert.False(DeviceFunctions.bConnected);
            }
        }

        [Fact]
        public void NoMachinesOrAnAddressTheDeviceDoesNotAnswerGiveTheMessages()
        {
            List<string> shown = new List<string>();
            using (DeviceComm form = Open(shown))
            {
                // With no machines the screen says so and leaves Connect disabled.
                Assert.Equal(new[] { "txtNoMachines" }, shown);
                Assert.False(Ui.Field<Button>(form, "btnConnect").Enabled);
            }
            shown.Clear();
            // 192.0.2.x is reserved for documentation, so nothing answers at Far.
            using (DeviceComm form = Open(shown, "Gate", "127.0.0.1", "Far", "192.0.2.7"))
            {
                Ui.Field<ComboBox>(form, "cbMachine").SelectedIndex = 1;
                Assert.Equal(new[] { "Fail to Connect device" }, Ui.Dialogs(() => Ui.Click(form, "btnConnect_Click")));
                Assert.False(DeviceFunctions.bConnected);
                // A failed connect leaves the state label at its starting text.
                Assert.Equal("lblState", Ui.Field<Label>(form, "lblState").Text);
            }
        }

        [Fact]
        public void SynchronizeClockSetsTheDeviceToThisComputersTime()
        {
            Device other = new Device();
            using (DeviceComm form = OpenConnected())
            {
                // A second connection sets the device to a past time so the sync has something to
                // change.
                Assert.True(other.Connect_Net("127.0.0.1", 4370) && other.SetDeviceTime2(1, 2001, 1, 1, 8, 0, 0));
                Assert.Equal(new[] { "txtDeviceTimeSetOk" }, Ui.Dialogs(() => Ui.Click(form, "btnSynchClocks_Click")));
                Device.AddLogRecord("7");
                DateTime punched = Convert.ToDateTime(DeviceFunctions.RetrieveAttRecsFromDevice().Rows[0]["EnrollTime"]);
                // A punch made after the sync carries the computer's time, within five seconds
                // either way.
                Assert.InRange((punched - DateTime.Now).TotalSeconds, -5, 5);
                Ui.Click(form, "btnDisconnect_Click");
                // Without a connection the sync only warns.
                Assert.Equal(new[] { "txtDeviceTimeSetWarn" }, Ui.Dialogs(() => Ui.Click(form, "btnSynchClocks_Click")));
            }
        }

        [Fact]
        public void ClearDeviceDataClearsLogsAndUsersEachOnItsOwnConfirmation()
        {
            using (DeviceComm form = OpenConnected())
            {
                Device.AddLogRecord("7");
                Assert.True(DeviceFunctions.ax.SSR_SetUserInfo(1, "7", "Ann", "", 0, true));
                // Saying Yes only to the first question clears the logs, and answering No to the
                // users question keeps Ann.
                Assert.Equal(new[] { "txtClearConfirmation", "txtClearAllLogsOk", "txtClearUsersConfirmation" },
                    Ui.Dialogs(() => Ui.Click(form, "btnClearDeviceData_Click"), Answer("txtClearConfirmation")));
                Assert.Equal(0, DeviceFunctions.RetrieveAttRecsFromDevice().Rows.Count);
                Assert.Single(Users());
                // The second run answers No for logs and Yes for users, which shows the two
                // questions are independent.
                Assert.Equal(new[] { "txtClearConfirmation", "txtClearUsersConfirmation", "txtClearAllUsersOk" },
                    Ui.Dialogs(() => Ui.Click(form, "btnClearDeviceData_Click"), Answer("txtClearUsersConfirmation")));
                Assert.Empty(Users());
            }
        }

        [Fact]
        public void ExportUsersWritesTheActiveWorkersToTheDevice()
        {
            using (DeviceComm form = OpenConnected())
            {
                // Bob has status 2, the one termination stores, so only Ann goes to the device,
                // under her device id and device name.
                TestDb.Exec("insert into Workers (NAME, IDONDEVICE, NAMEONDEVICE, STATUS) values ('Ann Lee', '7', 'Ann', 1), ('Bob Roe', '8', 'Bob', 2)");
                Assert.Equal(new[] { "txtExportStaffOk" }, Ui.Dialogs(() => Ui.Click(form, "btnExportUsers_Click")));
                Assert.Equal(new[] { "7:Ann" }, Users());
                TestDb.Exec("insert into Workers (NAME, STATUS) values ('Cy', 1)");
                // Cy has no device id, so the export warns.
                Assert.Equal(new[] { "txtExportStaffWarn" }, Ui.Dialogs(() => Ui.Click(form, "btnExportUsers_Click")));
            }
        }
    }
}

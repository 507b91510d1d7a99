using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Device = zkemkeeper.CZKEMClass;

namespace Rennefen.Tests
{
    public class DeviceCommTests
    {
        // A fresh database holding the given machines (name, address), an empty device, and the
        // screen opened as the side button opens it.
        private static DeviceComm Open(List<string> shown, params string[] machines)
        {
            TestDb.Fresh();
            Device.ResetDevice();
            DeviceFunctions.bConnected = false;
            for (int i = 0; i < machines.Length; i += 2)
                TestDb.Exec("insert into Machines (M_MACHINENO, M_MACHINENAME, M_IPADDRESS, M_PORTNO) values (@p0, @p1, @p2, 4370)", i / 2 + 1, machines[i], machines[i + 1]);
            DeviceComm form = new DeviceComm();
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
                Assert.Equal(new[] { "txtNoMachines" }, shown);
                Assert.False(Ui.Field<Button>(form, "btnConnect").Enabled);
            }
            shown.Clear();
            using (DeviceComm form = Open(shown, "Gate", "127.0.0.1", "Far", "192.0.2.7"))
            {
                Ui.Field<ComboBox>(form, "cbMachine").SelectedIndex = 1;
                Assert.Equal(new[] { "Fail to Connect device" }, Ui.Dialogs(() => Ui.Click(form, "btnConnect_Click")));
                Assert.False(DeviceFunctions.bConnected);
                Assert.Equal("lblState", Ui.Field<Label>(form, "lblState").Text);
            }
        }

        [Fact]
        public void SynchronizeClockSetsTheDeviceToThisComputersTime()
        {
            Device other = new Device();
            using (DeviceComm form = OpenConnected())
            {
                Assert.True(other.Connect_Net("127.0.0.1", 4370) && other.SetDeviceTime2(1, 2001, 1, 1, 8, 0, 0));
                Assert.Equal(new[] { "txtDeviceTimeSetOk" }, Ui.Dialogs(() => Ui.Click(form, "btnSynchClocks_Click")));
                Assert.InRange((Device.DeviceTime - DateTime.Now).TotalSeconds, -5, 5);
                Ui.Click(form, "btnDisconnect_Click");
                Assert.Equal(new[] { "txtDeviceTimeSetWarn" }, Ui.Dialogs(() => Ui.Click(form, "btnSynchClocks_Click")));
            }
        }

        [Fact]
        public void ClearDeviceDataClearsLogsAndUsersEachOnItsOwnConfirmation()
        {
            using (DeviceComm form = OpenConnected())
            {
                Device.AddLogRecord("7", new DateTime(2026, 3, 2, 8, 0, 0));
                Assert.True(DeviceFunctions.ax.SSR_SetUserInfo(1, "7", "Ann", "", 0, true));
                Assert.Equal(new[] { "txtClearConfirmation", "txtClearAllLogsOk", "txtClearUsersConfirmation" },
                    Ui.Dialogs(() => Ui.Click(form, "btnClearDeviceData_Click"), Answer("txtClearConfirmation")));
                Assert.Equal(0, DeviceFunctions.RetrieveAttRecsFromDevice().Rows.Count);
                Assert.Single(Device.Users);
                Assert.Equal(new[] { "txtClearConfirmation", "txtClearUsersConfirmation", "txtClearAllUsersOk" },
                    Ui.Dialogs(() => Ui.Click(form, "btnClearDeviceData_Click"), Answer("txtClearUsersConfirmation")));
                Assert.Empty(Device.Users);
            }
        }
    
        static bool OpenFile(Form f)
        {
            if (f.GetType().Name != "DialogForm") return false;
            var cbs = f.Controls.OfType<ComboBox>().ToList();
            cbs[1].Text = System.IO.Path.GetFullPath("usb.txt");
            f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            return true;
        }
        [Fact]
        public void ScratchOthers()
        {
            using (DeviceComm form = OpenConnected())
            {
                Device.AddLogRecord("7", new DateTime(2026, 3, 2, 8, 0, 0));
                Assert.True(DeviceFunctions.ax.SSR_SetUserInfo(1, "7", "Ann", "", 14, true));
                Console.WriteLine("ADMINS " + string.Join("|", Ui.Dialogs(() => Ui.Click(form, "btnClearAdmins_Click"))) + " priv=" + Device.Users[0].Privilege);
                Console.WriteLine("IMPATT " + string.Join("|", Ui.Dialogs(() => Ui.Click(form, "btnImportAttData_Click"), f => { Console.WriteLine("DLG " + f.GetType().FullName); return f is RetrieveRecordsProgress; })));
                Console.WriteLine("IMPUSR " + string.Join("|", Ui.Dialogs(() => Ui.Click(form, "btnImportUsers_Click"))));
                System.IO.File.WriteAllText("usb.txt", "2026-03-02 08:00:00 1 2 3 4 5\n");
                Console.WriteLine("USBLOG " + string.Join("|", Ui.Dialogs(() => Ui.Click(form, "btnImportUSBLogs_Click"), OpenFile)));
                Console.WriteLine("USBUSR " + string.Join("|", Ui.Dialogs(() => Ui.Click(form, "btnImportUSBUsers_Click"), OpenFile)));
                try { Console.WriteLine("CLRDB " + string.Join("|", Ui.Dialogs(() => Ui.Click(form, "btnClearDatabase_Click"), Answer("txtClearConfirmationDB")))); } catch (Exception e) { Console.WriteLine("CLRDB EXC " + e.GetType() + e.Message); }
                Console.WriteLine("RESTART " + string.Join("|", Ui.Dialogs(() => Ui.Click(form, "btnRestartDevice_Click"), Answer("Are you sure to restart device?"))) + " " + Ui.Field<Label>(form, "lblState").Text + " " + DeviceFunctions.bConnected);
            }
        }
}
}

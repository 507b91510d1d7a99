using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class MainMenuTests
    {
        [Fact]
        public void AboutShowsTheProgramsNameAndVersionUntilClosed()
        {
            TestDb.Fresh();
            using (MainForm main = new MainForm(false))
            {
                string name = null, version = null;
                Ui.Dialogs(() => Ui.Click(main, "tsmMain_Click"), f =>
                {
                    name = Ui.Field<Label>(f, "lblName").Text;
                    version = Ui.Field<Label>(f, "lblVersion").Text;
                    // The window's Timer is still off while it is shown, so the box does not close
                    // by itself.
                    Assert.False(Ui.Field<Timer>(f, "Timer").Enabled);
                    return false;
                });
                Assert.Equal("Rennefen", name);
                Assert.Equal("Version 1.1.0", version);
            }
        }

        [Fact]
        public void LicenceCodeShowsThisMachinesCode()
        {
            TestDb.Fresh();
            using (MainForm main = new MainForm(false))
            {
                string shown = null;
                Ui.Dialogs(() => Ui.Click(main, "tsShowLicenseCode_Click"), f =>
                {
                    TextBox code = Ui.Field<TextBox>(f, "txtCode");
                    Assert.True(code.ReadOnly);
                    shown = code.Text;
                    return false;
                });
                Assert.False(string.IsNullOrEmpty(shown));
                // The code shown is the one GetHID returns for this machine, in a read-only box.
                Assert.Equal(CommonFunctions.GetHID(), shown);
            }
        }

        [Fact]
        public void RenewalWithoutTheServerReportsItUnreachable()
        {
            TestDb.Fresh();
            using (MainForm main = new MainForm(false))
            {
                // No licence server answers during tests, so renewal shows only this message.
                Assert.Equal(new[] { "Website not reachable" }, Ui.Dialogs(() => Ui.Click(main, "tsmRenewLicense_Click")));
            }
        }

        // The handler restarts the program after the copy, so it runs in a process of its own:
        // a small program beside Rennefen.exe that answers the file dialog with the chosen file.
        [Fact]
        public void UpdatedLicenceFileLandsUnderTheNameTheStartReads()
        {
            // A fresh folder for each run means no 1.OGH from an earlier run is present when the
            // helper starts.
            string dir = Path.Combine(Path.GetTempPath(), "rennefen-licence-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "chosen.lic"), "any licence text");
            string exe = Path.Combine(TestDb.Folder, "UpdateLicence.exe");
            // The restarted process runs this same helper in the same folder, finds 1.OGH and
            // returns at once. The timer lets the modal dialog open first, then fills Mono's
            // private file name box and presses Open.
            File.WriteAllText(Path.Combine(dir, "UpdateLicence.cs"), @"
using System; using System.IO; using System.Reflection; using System.Windows.Forms;
static class UpdateLicence {
    static void Main() {
        if (File.Exists(""1.OGH"")) return;
        var main = new Rennefen.MainForm(false);
        var flags = BindingFlags.NonPublic | BindingFlags.Instance;
        var ofd = (OpenFileDialog)typeof(Rennefen.MainForm).GetField(""ofdLicenseFile"", flags).GetValue(main);
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) => {
            timer.Stop();
            ((ComboBox)typeof(FileDialog).GetField(""fileNameComboBox"", flags).GetValue(ofd)).Text = Path.GetFullPath(""chosen.lic"");
            ((Button)typeof(FileDialog).GetField(""openSaveButton"", flags).GetValue(ofd)).PerformClick();
        };
        timer.Start();
        typeof(Rennefen.MainForm).GetMethod(""tsmUpdateLicenseFile_Click"", flags).Invoke(main, new object[] { null, EventArgs.Empty });
    }
}");
            // The helper is compiled with mcs against Rennefen.exe so it can reach MainForm.
            Run("mcs", "-r:System.Windows.Forms -r:\"" + Path.Combine(TestDb.Folder, "Rennefen.exe") + "\" -out:\"" + exe + "\" UpdateLicence.cs", dir);
            // The copied config gives the helper the same application settings that Rennefen.exe
            // reads.
            File.Copy(Path.Combine(TestDb.Folder, "Rennefen.exe.config"), exe + ".config", true);
            Run("mono", "\"" + exe + "\"", dir);
            // The chosen file is copied as 1.OGH into the working folder, and no Rennefen.lic is
            // made.
            Assert.Equal("any licence text", File.ReadAllText(Path.Combine(dir, "1.OGH")));
            Assert.False(File.Exists(Path.Combine(dir, "Rennefen.lic")));
        }

        private static void Run(string program, string arguments, string dir)
        {
            using (Process p = Process.Start(new ProcessStartInfo(program, arguments) { WorkingDirectory = dir, UseShellExecute = false }))
                Assert.True(p.WaitForExit(60000));
        }
    }
}

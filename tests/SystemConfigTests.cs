using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class SystemConfigTests
    {
        // The screen opened as the main window opens it (on a fresh database and no settings file
        // when asked); Load runs to its end when there are no absence types or report symbols.
        private static SystemConfig Open(bool fresh = false)
        {
            if (fresh)
            {
                TestDb.Fresh();
                // No settings file, so every file-based setting starts unset.
                File.Delete(AppConfigJsonManager.FilePath);
            }
            SystemConfig f = new SystemConfig();
            // Load must show no dialog at all on the way to its end.
            Assert.Empty(Ui.Dialogs(() => { f.Show(); Application.DoEvents(); }));
            return f;
        }

        // The row btnMachineAdd_Click would add (its defaults rest on hidden strings), then typed in.
        private static void AddMachine(SystemConfig f, string name, string ip, int port)
        {
            DataGridView g = Ui.Field<DataGridView>(f, "dgvMachines");
            int r = g.Rows.Add();
            g[Ui.Field<DataGridViewColumn>(f, "clMachineState").Index, r].Value = 1;
            g[Ui.Field<DataGridViewColumn>(f, "clMachineID").Index, r].Value = 0;
            g[Ui.Field<DataGridViewColumn>(f, "clMachineName").Index, r].Value = name;
            g[Ui.Field<DataGridViewColumn>(f, "clMachineIP").Index, r].Value = ip;
            g[Ui.Field<DataGridViewColumn>(f, "clMachinePort").Index, r].Value = port;
        }

        // Answers a file dialog as a user would: types the path and presses Open/Save (and Yes to
        // the replace question).
        private static Func<Form, bool> Choose(FileDialog d, string path) => form =>
        {
            // Any window but a message box is taken as the file dialog; a message box is answered
            // Yes, which is how the replace question is passed.
            if (form.GetType().Name != "MessageBoxForm")
                return Ui.ChooseFile(d, path)(form);
            form.DialogResult = DialogResult.Yes;
            return true;
        };

        private static string Machines() => Convert.ToString(TestDb.Scalar(
            "select group_concat(machineNo || ',' || machineId || ',' || machineIP || ',' || machinePort, ';') from (select * from Machines order by machineNo)"));

        [Fact]
        public void OpeningShowsTheStoredSettings()
        {
            TestDb.Fresh();
            File.Delete(AppConfigJsonManager.FilePath);
            CommonFunctions.SaveSettingValue("otthreshold", "12");
            CommonFunctions.SaveSettingValue("otRate", "1.5");
            CommonFunctions.SaveSettingValue("RegInCode", "7");
            CommonFunctions.SaveSettingValue("Directorate", "North");
            // ToAddress goes to the JSON settings file; the values above go through
            // CommonFunctions.
            AppConfigJsonManager.SetSetting("ToAddress", "boss@example.com");
            using (SystemConfig f = Open())
            {
                Assert.Equal(12m, Ui.Field<NumericUpDown>(f, "nupThreshold").Value);
                Assert.Equal("1.5", Ui.Field<TextBox>(f, "txtOTRate").Text);
                Assert.Equal("7", Ui.Field<TextBox>(f, "txtNormalEnterCode").Text);
                // Not set above, so this is the value the screen shows by itself.
                Assert.Equal("15", Ui.Field<TextBox>(f, "txtFaceCode").Text);
                Assert.Equal("North", Ui.Field<TextBox>(f, "txtDirectorate").Text);
                Assert.Equal("boss@example.com", Ui.Field<TextBox>(f, "txtToAddress").Text);
                // Not set above either; the company option is the one checked at start.
                Assert.True(Ui.Field<RadioButton>(f, "rdoCompany").Checked);
            }
        }

        [Fact]
        public void MachinesAreAddedEditedDeletedAndListedAgain()
        {
            using (SystemConfig f = Open(true))
            {
                AddMachine(f, "Gate", "127.0.0.1", 4370);
                Assert.Equal(new[] { "Machine settings saved...!" }, Ui.Dialogs(() => Ui.Click(f, "btnMachinesSave_Click")));
            }
            // The first machine on a fresh database is numbered 1.
            Assert.Equal("1,Gate,127.0.0.1,4370", Machines());
            // The device screen offers the machine saved here.
            using (DeviceComm d = new DeviceComm())
            {
                Ui.Dialogs(() => { d.Show(); Application.DoEvents(); });
                Assert.Equal("1,Gate,127.0.0.1,4370", Ui.Field<ComboBox>(d, "cbMachine").Text);
            }
            using (SystemConfig f = Open())
            {
                DataGridView g = Ui.Field<DataGridView>(f, "dgvMachines");
                Assert.Equal(1, g.Rows.Count);
                Assert.Equal("Gate", g[Ui.Field<DataGridViewColumn>(f, "clMachineName").Index, 0].Value);
                Assert.Equal("1", g[Ui.Field<DataGridViewColumn>(f, "clMachineNo").Index, 0].Value);
                // An edit updates the machine in place.
                g[Ui.Field<DataGridViewColumn>(f, "clMachineIP").Index, 0].Value = "10.0.0.9";
                AddMachine(f, "Door", "10.0.0.8", 4370);
                Ui.Dialogs(() => Ui.Click(f, "btnMachinesSave_Click"));
                Assert.Equal("1,Gate,10.0.0.9,4370;2,Door,10.0.0.8,4370", Machines());
                // After the save the grid still lists both machines.
                Assert.Equal(2, g.Rows.Count);
                // Delete marks the row; the save removes it.
                Assert.Equal(new[] { "Please select a time off type...!" }, Ui.Dialogs(() => Ui.Call(f, "dgvMachines_CellClick", g, new DataGridViewCellEventArgs(Ui.Field<DataGridViewColumn>(f, "clMachineDelete").Index, 0))));
                Ui.Dialogs(() => Ui.Click(f, "btnMachinesSave_Click"));
                Assert.Equal("2,Door,10.0.0.8,4370", Machines());
                // Once saved, the deleted row is gone from the grid too.
                Assert.Equal(1, g.Rows.Count);
            }
        }

        [Fact]
        public void EmailSettingsAreSavedAndABadAddressIsRefused()
        {
            using (SystemConfig f = Open(true))
            {
                Ui.Field<TextBox>(f, "txtToAddress").Text = "boss@example.com";
                Ui.Field<TextBox>(f, "txtCCandReplyTo").Text = "hr@example.com";
                Ui.Field<TextBox>(f, "txtEmailBody").Text = "Absent today";
                Assert.Equal(new[] { "Email settings saved." }, Ui.Dialogs(() => Ui.Click(f, "btnSaveEmailSettings_Click")));
                Ui.Field<TextBox>(f, "txtToAddress").Text = "not an address";
                // A malformed To address is refused before anything is stored.
                Assert.Equal(new[] { "Please enter email address." }, Ui.Dialogs(() => Ui.Click(f, "btnSaveEmailSettings_Click")));
                Ui.Field<TextBox>(f, "txtToAddress").Text = "x@example.com";
                Ui.Field<TextBox>(f, "txtCCandReplyTo").Text = "hr@";
                // The To address is valid here, so only the reply address check can refuse it.
                Assert.Equal(new[] { "Please enter replied email address." }, Ui.Dialogs(() => Ui.Click(f, "btnSaveEmailSettings_Click")));
            }
            // The refused saves left the first save's values in place.
            Assert.Equal("boss@example.com", AppConfigJsonManager.GetSetting("ToAddress"));
            Assert.Equal("hr@example.com", AppConfigJsonManager.GetSetting("CCandReplyTo"));
            Assert.Equal("Absent today", AppConfigJsonManager.GetSetting("BodyTemplate"));
            using (SystemConfig f = Open())
                Assert.Equal("Absent today", Ui.Field<TextBox>(f, "txtEmailBody").Text);
        }

        [Fact]
        public void LanguageIsSavedAndShownAgain()
        {
            using (SystemConfig f = Open(true))
            {
                // With no settings file the first language is selected; index 1 is stored as
                // "Arabic".
                Assert.Equal(0, Ui.Field<ComboBox>(f, "cbLanguage").SelectedIndex);
                Ui.Field<ComboBox>(f, "cbLanguage").SelectedIndex = 1;
                Ui.Click(f, "btnSaveLanguage_Click");
            }
            Assert.Equal("Arabic", AppConfigJsonManager.GetSetting("Language"));
            using (SystemConfig f = Open())
                Assert.Equal("Arabic", Ui.Field<ComboBox>(f, "cbLanguage").Text);
        }

        [Fact]
        public void BackupThenRestoreDropsWhatCameAfter()
        {
            using (SystemConfig f = Open(true))
            {
                string backup = Path.Combine(TestDb.Folder, "Backup");
                File.WriteAllText(backup, "an older backup");
                // The older backup is replaced once the user agrees.
                Assert.Equal("تم حفظ النسخة الاحتياطية", Ui.Dialogs(() => Ui.Click(f, "btnBackup_Click"), Choose(Ui.Field<FileDialog>(f, "sfdBackup"), backup)).Last());
                AddMachine(f, "Gate", "127.0.0.1", 4370);
                Ui.Dialogs(() => Ui.Click(f, "btnMachinesSave_Click"));
                // This machine is saved after the backup was taken, so the restore must drop it.
                Assert.Equal(1L, TestDb.Scalar("select count(*) from Machines"));

                Assert.Equal(new[] { "Database restored" }, Ui.Dialogs(() => Ui.Click(f, "btnRestore_Click"), Choose(Ui.Field<FileDialog>(f, "ofdRestore"), backup)));
                Assert.Equal(0L, TestDb.Scalar("select count(*) from Machines"));
                // After the restore the connection must point at the application's database again,
                // not at the backup file it read from.
                Assert.Equal(Global.AppDatabasePath, CommonFunctions.conn.FileName);
            }
        }

        [Fact]
        public void ReportSymbolsAreSaved()
        {
            using (SystemConfig f = Open(true))
            {
                TestDb.Exec("insert into GenSyms (raw_name, real_name) values ('Absent', 'A'), ('Holiday', 'H')");
                // The rows RefreshTOs would list (its column names rest on hidden strings).
                DataGridView g = Ui.Field<DataGridView>(f, "dgvSymbols");
                g.Rows.Add("Absent", "A", "Absent", "Loaded");
                g.Rows.Add("Holiday", "H", "Holiday", "Loaded");
                // The quote in the symbol checks that the save stores it as typed.
                g[Ui.Field<DataGridViewColumn>(f, "clGenSymbol").Index, 0].Value = "X'";
                // An edit to a loaded row flips its state to Changed.
                Assert.Equal("Changed", g[Ui.Field<DataGridViewColumn>(f, "clGenSymState").Index, 0].Value);
                Assert.Equal(new[] { "تم التحديث" }, Ui.Dialogs(() => Ui.Click(f, "btnGenSymsSave_Click")));
            }
            Assert.Equal("X'", TestDb.Scalar("select real_name from GenSyms where raw_name = 'Absent'"));
            // The untouched row keeps its stored symbol.
            Assert.Equal("H", TestDb.Scalar("select real_name from GenSyms where raw_name = 'Holiday'"));
        }

        [Fact]
        public void AReloadListsOnlyTheStoredSymbolsAndASaveWithNothingToSendKeepsMarkingEdits()
        {
            using (SystemConfig f = Open(true))
            {
                // A row listed before (RefreshTOs' column names rest on hidden strings); none is stored now.
                DataGridView s = Ui.Field<DataGridView>(f, "dgvSymbols");
                s.Rows.Add("Absent", "A", "Absent", "Loaded");
                // A fresh database holds no symbols, so the reload must clear the row listed
                // before.
                Ui.Call(f, "RefreshTOs");
                Assert.Equal(0, s.Rows.Count);
                // A save with no absence types to send must leave the grid still tracking edits.
                Ui.Click(f, "btnSaveAbsenceTypes_Click");
                DataGridView g = Ui.Field<DataGridView>(f, "dgvTOTypes");
                int state = Ui.Field<DataGridViewColumn>(f, "clTypeState").Index;
                g.Rows.Add("Leave", "L", "0", "0", 1, "Loaded", "");
                // The row is set to Loaded first, so Changed below can only come from the edit.
                g[state, 0].Value = "Loaded";
                g[Ui.Field<DataGridViewColumn>(f, "clTypeName").Index, 0].Value = "Annual leave";
                Assert.Equal("Changed", g[state, 0].Value);
            }
        }

        [Fact]
        public void ANewAbsenceTypeStaysNewWhileTypedInAndCanBeRemovedBeforeItIsSaved()
        {
            using (SystemConfig f = Open(true))
            {
                // The grid is shown, as the user sees it, for the add button's scrolling.
                Ui.Field<TabControl>(f, "tabSettings").SelectedTab = Ui.Field<TabPage>(f, "tbSystemSettings");
                // DoEvents lets the tab switch take effect before the grid is used.
                Application.DoEvents();
                DataGridView g = Ui.Field<DataGridView>(f, "dgvTOTypes");
                int delete = Ui.Field<DataGridViewColumn>(f, "clDeleteType").Index;
                // A click on the delete column's header does nothing.
                Assert.Empty(Ui.Dialogs(() => Ui.Call(f, "dgvTOTypes_CellClick", g, new DataGridViewCellEventArgs(delete, -1))));
                Ui.Click(f, "btnAddType_Click");
                g[Ui.Field<DataGridViewColumn>(f, "clTypeName").Index, 0].Value = "Sick leave";
                // An edit to a row not yet saved keeps it Added rather than Changed.
                Assert.Equal("Added", g[Ui.Field<DataGridViewColumn>(f, "clTypeState").Index, 0].Value);
                // One dialog is shown, and the unsaved row goes at once, with no save needed.
                Assert.Single(Ui.Dialogs(() => Ui.Call(f, "dgvTOTypes_CellClick", g, new DataGridViewCellEventArgs(delete, 0))));
                Assert.Equal(0, g.Rows.Count);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class LateEarlyTests
    {
        /// <summary>
        /// Monday 2 to Friday 6 March 2026; the end at 23:59:59 keeps Friday's punches inside the
        /// range.
        /// </summary>
        static readonly DateTime Sd = new DateTime(2026, 3, 2), Ed = new DateTime(2026, 3, 6, 23, 59, 59);

        // Ann (1, 30 an hour) on the 08:00-16:00 shift: Mon 2 08:10-15:50 (late 10, early 10), Tue 3
        // 07:55-16:30, Wed 4 nothing, Thu 5 a holiday, Fri 6 08:20-16:00 (late 20). Bob (2) punches nothing.
        static void Seed()
        {
            TestDb.Fresh();
            // Cut settings are saved to this file in the working folder, and one left by another
            // test would change the defaults and the export figures.
            File.Delete("PayCutParams.txt");
            TestData.Worker(1, "Ann");
            TestData.Worker(2, "Bob");
            TestDb.Exec("update Workers set SALARYPERHOUR = 30");
            TestData.Shift(1, Sd, Ed);
            TestData.Shift(2, Sd, Ed);
            foreach (string t in new[] { "02 08:10", "02 15:50", "03 07:55", "03 16:30", "06 08:20", "06 16:00" })
                TestData.Punch(1, "2026-03-" + t + ":00");
            TestData.Holiday("2026-03-05", "Spring");
        }

        static DataTable Open(Form f)
        {
            DataTable rows = Ui.ShowReport(f, out List<string> shown);
            Assert.Empty(shown);
            return rows;
        }

        /// <summary>
        /// Each row becomes one string of the chosen columns, and the strings are sorted, so the
        /// asserts don't depend on the order the report fills its table.
        /// </summary>
        static IEnumerable<string> Rows(DataTable t, params string[] cols) =>
            t.Rows.Cast<DataRow>().Select(r => string.Join(" ", cols.Select(c => r[c].ToString()))).OrderBy(s => s);

        [Fact]
        public void Totals_AreEachEmployeesLateAndEarlyMinutesOverTheRange()
        {
            Seed();
            // Ann's late minutes are 10 + 20 = 30 and her early minutes are 10. Tuesday's early
            // arrival and late leaving count as zero. Bob has no punches but still gets a row of
            // zeros.
            using (LateEarlyReport f = new LateEarlyReport("1,2", Sd, Ed))
                Assert.Equal(new[] { "E1 Ann 30 10", "E2 Bob 0 0" }, Rows(Open(f), "Tev_code", "Name", "Total_Late", "Total_Early"));
        }

        [Fact]
        public void Daily_ListsAttendedDaysOnly_AndTheExportCutsPayByTheSavedSettings()
        {
            Seed();
            // A unique name keeps one run from reading another run's export.
            string path = Path.Combine(TestDb.Folder, "lateearly-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (LateEarlyDailyReport f = new LateEarlyDailyReport("1,2", Sd, Ed))
            {
                // Wed 4 (no punch), Thu 5 (holiday) and all Bob's days are dropped.
                Assert.Equal(new[] { "Ann 2026-03-02 10 10", "Ann 2026-03-03 0 0", "Ann 2026-03-06 20 0" },
                    Rows(Open(f), "Name", "strDate", "Late", "Early"));
                // Late: a unit of 10 minutes costs 30; early: a unit of 5 costs 10.
                Ui.Dialogs(() => Ui.Click(f, "btnCutSettings_Click"), d =>
                {
                    foreach (var v in new[] { ("nudLateUnit", 10), ("nudEarlyUnit", 5), ("nudLateMultiply", 30), ("nudEarlyMultiply", 10) })
                        Ui.Field<NumericUpDown>(d, v.Item1).Value = v.Item2;
                    Ui.Click(d, "btnSave_Click");
                    return true;
                });
                SaveFileDialog sfd = Ui.Field<SaveFileDialog>(f, "sfdExport");
                Assert.Equal(new[] { "ReportSuccessDesc" }, Ui.Dialogs(() => Ui.Click(f, "btnExport_Click"), Ui.ChooseFile(sfd, path)));
            }
            using (var book = new ClosedXML.Excel.XLWorkbook(path))
            {
                var sheet = book.Worksheet(1);
                // Cells are found by header text, so the asserts still hold if the export reorders
                // its columns.
                var head = sheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
                var cells = Enumerable.Range(2, 3).Select(r => string.Join(" ", new[] { "Date", "LateAttInMins", "EarlyAttInMins", "AcceptedMinsBeforeDeduction", "LateDeductionInMins", "EarlyDeductionInMins", "TotalPayableAmount" }
                    .Select(h => sheet.Cell(r, head.IndexOf(h) + 1).GetString()))).OrderBy(s => s);
                // Mon 2: late 10 -> -(10 * 30 / 10 - 10) = -20, early 10 -> -(10 * 10 / 5 - 10) = -10;
                // pay 30 an hour for 460 - 30 minutes = 215.
                Assert.Equal(new[] { "2026-03-02 10 10 460 -20 -10 215", "2026-03-03 0 0 480 0 0 240", "2026-03-06 20 0 460 -40 0 210" }, cells);
            }
            File.Delete(path);
            File.Delete("PayCutParams.txt");
        }

        [Fact]
        public void Cut_DefaultsTo15And30WithoutSettings_AndScalesByMultipleOverUnit()
        {
            TestDb.Fresh();
            File.Delete("PayCutParams.txt");
            using (LateEarlyDailyReport f = new LateEarlyDailyReport("1", Sd, Ed))
            {
                // With no settings file, both units default to 15 and both multiples to 30.
                CutSettings cs = (CutSettings)Ui.Call(f, "GetCutSettings");
                Assert.Equal("15 15 30 30", string.Join(" ", cs.LateUnit, cs.EarlyUnit, cs.LateMultiply, cs.EarlyMultiply));
                string Cut(decimal lu, decimal eu, decimal lm, decimal em, decimal wph, decimal late, decimal early, decimal acc)
                {
                    object c = Ui.Call(f, "CalculateCut", null, lu, eu, lm, em, wph, late, early, acc);
                    return string.Join(" ", new[] { "LateCut", "EarlyCut", "TotalCuts", "TotalToPay" }.Select(n => ((decimal)c.GetType().GetField(n).GetValue(c)).ToString("0.##")));
                }
                // Late 10 with unit 15 and multiple 30 gives -(10 * 30 / 15 - 10) = -10, and early
                // works out the same. 480 - 20 = 460 minutes at 60 an hour pays 460.
                Assert.Equal("-10 -10 -20 460", Cut(15, 15, 30, 30, 60, 10, 10, 480));
            }
        }

        [Fact]
        public void Wages_AWorkerWithoutAnHourlySalaryLeavesTheOthersWages()
        {
            Seed();
            TestData.Worker(3, "Abe");
            // Abe's NULL salary leaves him out of the wages, while Ann and Bob keep 30.
            TestDb.Exec("update Workers set SALARYPERHOUR = NULL where Id = 3");
            using (LateEarlyDailyReport f = new LateEarlyDailyReport("1,2", Sd, Ed))
            {
                var wages = (Dictionary<string, decimal>)Ui.Call(f, "GetWorkersWages");
                Assert.Equal("1:30 2:30", string.Join(" ", wages.OrderBy(w => w.Key).Select(w => w.Key + ":" + w.Value)));
            }
        }

        [Fact]
        public void CutParams_SaveGivesTheEditedValuesToTheCaller()
        {
            TestDb.Fresh();
            File.Delete("PayCutParams.txt");
            PaymentCutParams p = new PaymentCutParams();
            // ShowDialog returns OK once Save is clicked.
            Ui.Dialogs(() => Assert.Equal(DialogResult.OK, p.ShowDialog()), d =>
            {
                foreach (var v in new[] { ("nudLateUnit", 10), ("nudEarlyUnit", 5), ("nudLateMultiply", 20), ("nudEarlyMultiply", 40) })
                    Ui.Field<NumericUpDown>(d, v.Item1).Value = v.Item2;
                Ui.Click(d, "btnSave_Click");
                return true;
            });
            Assert.Equal("10 5 20 40", string.Join(" ", p.LateCutUnit, p.EarlyCutUnit, p.LateMultiplyUnit, p.EarlyMultiplyUnit));
            File.Delete("PayCutParams.txt");
        }

        [Fact]
        public void TimeOffMinutes_ListsOnlyTheCheckedTypesTimeOffInTheRange()
        {
            Seed();
            // In a fresh database Sick gets id 1 and Errand id 2, which are the TOType values used
            // below.
            TestDb.Exec("insert into TOTypes (TOType, Symbol) values ('Sick', 'S'), ('Errand', 'E')");
            // Only Sick (1) is checked. The Errand entry drops out and the 9 March entry lies past
            // the range. The flu spans two days and gives a row for each. The entry begun in
            // February is cut to start on 2 March.
            TestDb.Exec("insert into EmpTOs (wid, TOStart, TOEnd, Reason, TOType) values " +
                "(1, '2026-03-03 10:00:00', '2026-03-03 11:30:00', 'doctor', 1), (1, '2026-03-02 12:00:00', '2026-03-02 12:30:00', 'bank', 2), " +
                "(1, '2026-03-09 10:00:00', '2026-03-09 11:00:00', 'later', 1), (1, '2026-03-04 00:00', '2026-03-05 23:59', 'flu', 1), " +
                "(1, '2026-02-27 09:00', '2026-03-02 12:00', 'begun before', 1)");
            SelectTOTMINS t = new SelectTOTMINS();
            Ui.Dialogs(() => Assert.Equal(DialogResult.OK, t.ShowDialog()), d =>
            {
                CheckedListBox types = Ui.Field<CheckedListBox>(d, "clbTypes");
                Assert.Equal("Sick,Errand", string.Join(",", types.Items.Cast<object>().Select(types.GetItemText)));
                types.SetItemChecked(0, true);
                Ui.Click(d, "btnOK_Click");
                return true;
            });
            Assert.Equal("1", t.types);
            using (TOTMINSReport f = new TOTMINSReport("1,2", t.types, Sd, Ed))
                Assert.Equal(new[] { "Ann 2026-03-02 2026-03-02 08:10:00 2026-03-02 12:00 720", "Ann 2026-03-03 2026-03-03 07:55:00 2026-03-03 11:30:00 90",
                    "Ann 2026-03-04  2026-03-04 23:59:59 1439", "Ann 2026-03-05  2026-03-05 23:59 1439" },
                    Rows(Open(f), "EmpName", "Date", "FirstPunch", "LastPunch", "TotalMinutes"));
        }
    }
}

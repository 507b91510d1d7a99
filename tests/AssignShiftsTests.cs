using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class AssignShiftsTests
    {
        [Fact]
        public void ShiftAddedAndSavedIsStoredWithEveryValueEntered()
        {
            TestDb.Fresh();
            TestDb.Exec("insert into Workers (NAME) values (@p0)", "Ann");
            using (AssignShifts form = new AssignShifts())
            {
                Ui.Dialogs(() => form.Show());
                // Ann, the only worker, is expected at index 1 of the list, not at index 0.
                Assert.Equal("Ann", Ui.Field<CheckedListBox>(form, "chklstWorkers").Items[1]);

                Ui.Click(form, "btnAddShift_Click");
                DataGridViewRow row = Ui.Field<DataGridView>(form, "dgvShifts").Rows[0];
                // Column name and value alternate, so the loop below reads them two at a time.
                string[] cells = { "clShiftName", "Morning", "clInTime", "08:00:00", "clOutTime", "16:00:00",
                    "clStartIn", "07:30:00", "clEndIn", "09:00:00", "clStartOut", "12:00:00", "clEndOut", "20:00:00",
                    "clInLateLimit", "5", "clOutEarlyLimit", "10" };
                for (int i = 0; i < cells.Length; i += 2)
                    row.Cells[cells[i]].Value = cells[i + 1];
                foreach (string day in new[] { "clMonday", "clTuesday", "clWednesday", "clThursday", "clFriday" })
                    row.Cells[day].Value = true;
                // Only the first message shown by the save is checked; it must be "strSaved".
                List<string> shown = Ui.Dialogs(() => Ui.Click(form, "btnSaveShifts_Click"));
                Assert.Equal("strSaved", shown[0]);
            }
            // Times typed as 24-hour text are stored as 12-hour text with AM/PM, for example
            // "16:00:00" becomes "04:00 PM". The limits 5 and 10 stay as typed, and the ticked
            // days are joined with commas in week order.
            Assert.Equal("Morning 08:00 AM 04:00 PM 07:30 AM 09:00 AM 5 12:00 PM 08:00 PM 10 Monday,Tuesday,Wednesday,Thursday,Friday",
                TestDb.Scalar("select Name||' '||StartTime||' '||EndTime||' '||StartInMinutes||' '||EndInMinutes||' '||MarkLateAfter||' '||" +
                    "StartOut||' '||EndOut||' '||OutEarlyLimit||' '||WorkingDays from Shifts"));
        }

        [Fact]
        public void BreakDatesOfANewRowAreKeptUnlessTheBreakFallsBeforeTheStart()
        {
            TestDb.Fresh();
            TestDb.Exec("insert into Workers (NAME) values (@p0)", "Ann");
            using (AssignShifts form = new AssignShifts())
            {
                Ui.Dialogs(() => form.Show());
                DataGridView g = Ui.Field<DataGridView>(form, "dgvDB");
                Ui.Click(form, "btnAddDB_Click");
                g["clDBDESCR", 0].Value = "Lunch";
                // A break on the start's day or later stays as entered; one before it moves to the start.
                DateTime day = new DateTime(2026, 3, 2);
                g["start", 0].Value = day;
                g["break", 0].Value = day;
                Assert.Equal(day, g["break", 0].Value);
                g["break", 0].Value = day.AddDays(1);
                Assert.Equal(day.AddDays(1), g["break", 0].Value);
                g["break", 0].Value = day.AddDays(-1);
                Assert.Equal(day, g["break", 0].Value);
            }
        }

        [Fact]
        public void WorkerWithAssignmentsHasThemListedOnTheEditTab()
        {
            TestDb.Fresh();
            TestData.Worker(1, "Ann");
            TestData.Shift(1, new DateTime(2026, 3, 2), new DateTime(2026, 3, 3));
            using (AssignShifts form = new AssignShifts())
            {
                Ui.Dialogs(() => form.Show());
                // The one assignment made by TestData.Shift must appear as two rows, both under
                // the shift name "S".
                Assert.Equal(new[] { "S", "S" }, Ui.Field<DataGridView>(form, "dgvUserShifts").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["clUserShiftName"].Value));
            }
        }
    }
}

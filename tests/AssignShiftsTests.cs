using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class AssignShiftsTests
    {
        [Fact]
        public void ShiftAddedAndSavedIsStoredWithItsTimes()
        {
            TestDb.Fresh();
            TestDb.Exec("insert into Workers (NAME) values (@p0)", "Ann");
            using (AssignShifts form = new AssignShifts())
            {
                Ui.Dialogs(() => form.Show());
                Assert.Equal("Ann", Ui.Field<CheckedListBox>(form, "chklstWorkers").Items[1]);

                Ui.Click(form, "btnAddShift_Click");
                DataGridViewRow row = Ui.Field<DataGridView>(form, "dgvShifts").Rows[0];
                string[] cells = { "clShiftName", "Morning", "clInTime", "08:00:00", "clOutTime", "16:00:00",
                    "clStartIn", "07:30:00", "clEndIn", "09:00:00", "clStartOut", "15:30:00", "clEndOut", "18:00:00" };
                for (int i = 0; i < cells.Length; i += 2)
                    row.Cells[cells[i]].Value = cells[i + 1];
                List<string> shown = Ui.Dialogs(() => Ui.Click(form, "btnSaveShifts_Click"));
                Assert.Equal("strSaved", shown[0]);
            }
            Assert.Equal("Morning 08:00 AM 04:00 PM 07:30 AM 09:00 AM",
                TestDb.Scalar("select Name||' '||StartTime||' '||EndTime||' '||StartInMinutes||' '||EndInMinutes from Shifts"));
        }
    }
}

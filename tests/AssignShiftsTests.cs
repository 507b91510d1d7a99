using System;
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

        [Fact]
        public void Probe()
        {
            TestDb.Fresh();
            TestDb.Exec("insert into Workers (NAME) values ('Ann')");
            using (AssignShifts form = new AssignShifts())
            {
                List<string> shown = Ui.Dialogs(() => { form.Show(); Application.DoEvents(); });
                form.Location = new System.Drawing.Point(0, 0); form.Activate();
                string script = "xdotool mousemove 319 99 click 1; sleep 1; xdotool mousemove 134 541 click 1; sleep 1;" +
                    " xdotool mousemove 78 235 click 1; sleep 0.5; xdotool type Morning;" +
                    " xdotool mousemove 147 235 click 1; sleep 0.5; xdotool type 08:00:00;" +
                    " xdotool mousemove 217 235 click 1; sleep 0.5; xdotool type 16:00:00;" +
                    " xdotool mousemove 287 235 click 1; sleep 0.5; xdotool type 07:30:00;" +
                    " xdotool mousemove 357 235 click 1; sleep 0.5; xdotool type 09:00:00;" +
                    " xdotool mousemove 427 235 click 1; sleep 0.5; xdotool type 15:30:00;" +
                    " xdotool mousemove 497 235 click 1; sleep 0.5; xdotool type 18:00:00;" +
                    " xdotool mousemove 777 235 click 1; sleep 0.5;" +
                    " xwd -root -silent -display $DISPLAY | convert xwd:- /tmp/as11/typed.png;" +
                    " xdotool mousemove 1176 541 click 1; sleep 2";
                var proc = System.Diagnostics.Process.Start("sh", "-c '" + script.Replace("'", "") + "'");
                shown = Ui.Dialogs(() => { while (!proc.HasExited) { Application.DoEvents(); System.Threading.Thread.Sleep(20); } });
                Console.WriteLine("SHOWN: " + string.Join(" | ", shown));
                Console.WriteLine("rows=" + TestDb.Scalar("select count(*) from Shifts") + " " + TestDb.Scalar("select Name||'/'||StartTime||'/'||EndTime||'/'||StartInMinutes||'/'||EndInMinutes||'/'||Status from Shifts"));
            }
        }
    }
}

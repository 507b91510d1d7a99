using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Itenso.TimePeriod;
using Rennefen.Classes;
using Xunit;
using Day = Rennefen.Classes.Day;

namespace Rennefen.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowLoadsWithItsSidePanelDisabledWithoutALicence()
        {
            TestDb.Fresh();
            // A fresh database with no licence file gives Id 1, and only Id 0 opens MainForm with
            // true.
            LicenseValidationResult licence = (LicenseValidationResult)Ui.Call(typeof(Program), "CheckValidLicense");
            Assert.Equal(1, licence.Id);

            using (MainForm main = new MainForm(licence.Id == 0))
            {
                List<string> shown = Ui.Dialogs(() => { main.Show(); Application.DoEvents(); });
                Assert.Empty(shown);
                Assert.False(Ui.Field<Panel>(main, "pnlMain").Enabled);
                // The menu keeps all five items while the panel is disabled.
                Assert.Equal(5, Ui.Field<MenuStrip>(main, "mnuMain").Items.Count);
            }
            // A licence file made with any key is refused.
            File.WriteAllText("1.OGH", "any licence text");
            try { Assert.Equal(3, ((LicenseValidationResult)Ui.Call(typeof(Program), "CheckValidLicense")).Id); }
            finally { File.Delete("1.OGH"); }
            // CreateNewColumns ran to its end at load.
            Assert.Equal(0L, TestDb.Scalar("select count(SyncStatus) from iUseradd"));
            Assert.Equal(0L, TestDb.Scalar("select count(*) from DeviceCmds"));
            // count of a column counts only non-null values. The queries fail unless the columns
            // exist, and zero shows they hold nothing yet.
            Assert.Equal(0L, TestDb.Scalar("select count(Location) from DeviceLogs"));
        }

        [Fact]
        public void DayGapsAreTheFrameLessPunchesAndTimeOff()
        {
            DateTime d = new DateTime(2026, 3, 2);
            // The shift frame is 07:00-19:00 on 2 March 2026.
            Day day = new Day
            {
                shiftStartIn = d.AddHours(7),
                shiftEndOut = d.AddHours(19),
                dayDate = d,
                mtr = new TimePeriodCollection(),
                TOs = new List<TimeOff> { new TimeOff { Type = 0, TOStart = d.AddHours(12), TOEnd = d.AddHours(12).AddMinutes(20) } }
            };
            day.mtr.Add(new TimeRange(d.AddHours(8).AddMinutes(10), d.AddHours(12)));
            day.mtr.Add(new TimeRange(d.AddHours(12).AddMinutes(30), d.AddHours(16).AddMinutes(40)));

            // Gaps are the frame minus punches and time off: before 08:10, from the time off's end
            // at 12:20 to the next punch at 12:30, and after 16:40.
            List<TimeRange> gaps = day.GetDayGaps();

            Assert.Equal(new[] { "07:00-08:10", "12:20-12:30", "16:40-19:00" },
                gaps.ConvertAll(g => g.Start.ToString("HH:mm") + "-" + g.End.ToString("HH:mm")));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class AttendanceTests
    {
        /// <summary>
        /// The whole of March 2026, a month that begins on a Sunday.
        /// </summary>
        static readonly DateTime Sd = new DateTime(2026, 3, 1), Ed = new DateTime(2026, 3, 31);

        // Ann, shift 08:00-16:00 on weekdays (limits 5/5); Mon 2 March 2026 08:10-15:50, Tue
        // 07:55-16:30 by fingerprint, Wed no punches, Thu a holiday.
        static void Example()
        {
            TestDb.Fresh();
            TestData.Worker(1, "Ann");
            TestData.Shift(1, Sd, Ed);
            TestData.Punch(1, "2026-03-02 08:10:00");
            TestData.Punch(1, "2026-03-02 15:50:00");
            TestData.Punch(1, "2026-03-03 07:55:00", source: "1");
            TestData.Punch(1, "2026-03-03 16:30:00", source: "1");
            TestData.Holiday("2026-03-05", "Spring");
        }

        /// <summary>
        /// Throws when no row has that date. Empty values still take their place between the
        /// spaces, so "  00:00" means that InTime and OutTime were both empty.
        /// </summary>
        static string Day(DataTable dt, string date, params string[] cols)
        {
            DataRow r = dt.Select("strDate = '" + date + "'")[0];
            return string.Join(" ", cols.Select(c => r[c].ToString()));
        }

        static string Cells(DataGridViewRow r, params string[] cols) => string.Join(" ", cols.Select(c => r.Cells[c].Value.ToString()));

        static MonthlyAttendanceInspect Window()
        {
            // The end is moved to 23:59:59 on 31 March, so that the last day falls inside the
            // range.
            MonthlyAttendanceInspect f = new MonthlyAttendanceInspect("1", Sd, Ed.AddDays(1).AddSeconds(-1));
            // Loading the window must not show any message box.
            Assert.Empty(Ui.Dialogs(() => { f.Show(); Application.DoEvents(); }));
            return f;
        }

        // The grid row of a day, made the current one.
        static DataGridViewRow Row(Form f, string date)
        {
            DataGridView g = Ui.Field<DataGridView>(f, "dgvRecords");
            DataGridViewRow r = g.Rows.Cast<DataGridViewRow>().First(x => x.Cells["strDate"].Value.ToString() == date);
            // The window's buttons act on the current row, so each lookup also selects its row.
            g.CurrentCell = r.Cells["strDate"];
            return r;
        }

        // Clicks the window's button; the dialog T it opens is filled in and saved as a user would
        // (and closed if the save left it open).
        static List<string> Run<T>(Form f, string handler, Action<T> fill) where T : Form =>
            Ui.Dialogs(() => Ui.Click(f, handler), d =>
            {
                if (!(d is T t))
                    return false;
                fill(t);
                // The save is queued with BeginInvoke so that it runs after the dialog's modal
                // loop has started. If the save leaves DialogResult at None, it is set to Cancel
                // so that ShowDialog returns and the test cannot hang.
                d.BeginInvoke((Action)(() => { Ui.Click(d, "btnSave_Click"); if (d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.Cancel; }));
                return true;
            });

        [Fact]
        public void Computation_GivesLateEarlyWorkedOvertimeNoPunchesAndHoliday()
        {
            Example();
            // The range from 2 to 5 March includes both ends, so it gives four days.
            DataTable dt = ReportingFunctions.GetRangeRecords("1", new DateTime(2026, 3, 2), new DateTime(2026, 3, 5));
            Assert.Equal(4, dt.Rows.Count);
            // Ann arrives at 08:10, 10 minutes late, and leaves at 15:50, 10 minutes early. 15:50
            // minus 08:10 is 7:40 worked, which is under the 8 hours of the shift, so there is no
            // overtime.
            Assert.Equal("10 10 07:40 00:00", Day(dt, "2026-03-02", "Late", "Early", "Duration", "OTDuration"));
            // 07:55 to 16:30 is 8:35 worked. The 35 minutes over the 8-hour shift are overtime,
            // and the early arrival counts as no lateness.
            Assert.Equal("0 0 08:35 00:35", Day(dt, "2026-03-03", "Late", "Early", "Duration", "OTDuration"));
            // A day with no punches still expects the full 08:00 of its shift.
            Assert.Equal("  00:00 0 08:00", Day(dt, "2026-03-04", "InTime", "OutTime", "Duration", "IsHoliday", "ActualExpectedDuration"));
            // On a holiday, nothing is expected.
            Assert.Equal("1 Holiday 00:00", Day(dt, "2026-03-05", "IsHoliday", "IsMarked", "ActualExpectedDuration"));
        }

        [Fact]
        public void Computation_LimitsThresholdAbsenceAndNightShift()
        {
            TestDb.Fresh();
            // The settings are reloaded after the save so that the computation sees the 30-minute
            // threshold.
            CommonFunctions.SaveSettingValue("otthreshold", "30");
            CommonFunctions.LoadGlobalSettings();
            TestData.Worker(1, "Ann");
            TestData.Shift(1, Sd, Ed);
            // Being exactly 5 minutes off on each side, within the limits of 5, counts as neither
            // late nor early. The 10 missed minutes still come off the worked time, giving 07:50.
            TestData.Punch(1, "2026-03-02 08:05:00"); // at the limits
            TestData.Punch(1, "2026-03-02 15:55:00");
            TestData.Punch(1, "2026-03-03 07:50:00"); // 8:20, within the threshold
            TestData.Punch(1, "2026-03-03 16:10:00");
            // 40 minutes is past the 30-minute threshold, so all 40 count as overtime, not only
            // the 10 above the threshold.
            TestData.Punch(1, "2026-03-04 07:40:00"); // 8:40, past it
            TestData.Punch(1, "2026-03-04 16:20:00");
            TestData.Punch(1, "2026-03-05 08:00:00"); // absent all day
            TestData.Punch(1, "2026-03-05 16:00:00");
            TestDb.Exec("INSERT INTO TOTypes (TOType, Symbol) VALUES ('Sick', 'S')");
            // Time off covering the whole day and marked absent turns the day into an absence with
            // no worked time, even though the day has punches.
            TestDb.Exec("INSERT INTO EmpTOs (wid, TOStart, TOEnd, IsAbsent, TOType) VALUES (1, '2026-03-05 00:00', '2026-03-05 23:59', 1, 1)");
            TestData.Worker(2, "Bob");
            TestData.Shift(2, Sd, Ed, "22:00", "06:00", "21:00,23:00,05:00,08:00");
            TestData.Punch(2, "2026-03-02 22:10:00");
            TestData.Punch(2, "2026-03-03 05:50:00");

            DataTable dt = ReportingFunctions.GetRangeRecords("1", Sd, Ed);
            Assert.Equal("0 0 07:50", Day(dt, "2026-03-02", "Late", "Early", "Duration"));
            Assert.Equal("08:20 00:00", Day(dt, "2026-03-03", "Duration", "OTDuration"));
            Assert.Equal("08:40 00:40", Day(dt, "2026-03-04", "Duration", "OTDuration"));
            Assert.Equal("Absent S 00:00", Day(dt, "2026-03-05", "IsMarked", "Symbol", "Duration"));
            dt = ReportingFunctions.GetRangeRecords("2", Sd, Ed);
            // Bob's night shift is filed under the day it starts, and its out punch is the next
            // morning's. 22:10 is 10 minutes late, 05:50 is 10 minutes early, and 7:40 is worked.
            Assert.Equal("10 10 07:40 2026-03-03 05:50:00", Day(dt, "2026-03-02", "Late", "Early", "Duration", "OutTime"));
        }

        [Fact]
        public void Computation_AutoCheckoutEndsAtTheDaysShiftEnd()
        {
            Example();
            CommonFunctions.SaveSettingValue("AutoCheckout", "1");
            CommonFunctions.LoadGlobalSettings();
            TestData.Punch(1, "2026-03-04 08:10:00"); // in only
            DataTable dt = ReportingFunctions.GetRangeRecords("1", Sd, Ed);
            // With only an in punch, the out time is taken as the shift's 16:00 end. 08:10 to
            // 16:00 is 470 minutes, with no overtime.
            Assert.Equal("07:50 470 0", Day(dt, "2026-03-04", "Duration", "DurationMinutes", "OTDurationMinutes"));
        }

        [Fact]
        public void Computation_OvertimeOutsideTheFrameOnBothSidesAndBeforeIt()
        {
            Example();
            CommonFunctions.SaveSettingValue("InOutMode", "OUT");
            CommonFunctions.LoadGlobalSettings();
            // Frame 06:00-20:00. Wed 4: 08:00-16:00 and overtime 05:00-21:00; Thu 5 (holiday): 05:00-07:00.
            foreach (string[] p in new[] { new[] { "04 05:00", "4" }, new[] { "04 08:00", "0" }, new[] { "04 16:00", "1" }, new[] { "04 21:00", "5" }, new[] { "05 05:00", "4" }, new[] { "05 07:00", "5" } })
                TestData.Punch(1, "2026-03-" + p[0] + ":00", p[1]);
            DataTable dt = ReportingFunctions.GetRangeRecords("1", Sd, Ed);
            // Only the overtime outside the 06:00-20:00 frame counts. 05:00-06:00 and 20:00-21:00
            // add 2 hours to the 8 of the shift, making 10:00, or 600 minutes.
            Assert.Equal("10:00 600 02:00", Day(dt, "2026-03-04", "Duration", "DurationMinutes", "OTDuration"));
            // On the holiday, 05:00-07:00 keeps only its 05:00-06:00 part, which is 60 minutes.
            Assert.Equal("01:00 60", Day(dt, "2026-03-05", "Duration", "DurationMinutes"));
        }

        [Fact]
        public void DayTimePeriod_GivesTheWorkedPeriodsOrOnRequestTheGaps()
        {
            Example();
            string Periods(bool gaps) => string.Join(" ", CommonFunctions.GetDayTimePeriod("1", "2026-03-02", bReturnGap: gaps).Rows.Cast<DataRow>().Select(r => r["Duration"] + "=" + r["durInMins"]));
            // Monday's 08:10-15:50 is 460 minutes.
            Assert.Equal("07:40=460", Periods(false));
            // The gaps are the day's frame less the worked period: 06:00-08:10 is 130 minutes and
            // 15:50-20:00 is 250.
            Assert.Equal("02:10=130 04:10=250", Periods(true));
        }

        // Ann's daily breaks: lunch on Mondays (code 1101), a walk on Wednesdays (1103), and a "state" row.
        static void Breaks(string stateStart, string stateEnd, string lunch)
        {
            TestDb.Fresh();
            // The lunch argument must have the form "start-end", with a single hyphen.
            TestDb.Exec("insert into WorkerDailyBreaks (workerId, breakName, timeStart, timeEnd, workerTimesegementsId) values " +
                "(1, 'state', @p0, @p1, null), (1, 'lunch', @p2, @p3, 1101), (1, 'walk', '13:00', '13:30', 1103)", stateStart, stateEnd, lunch.Split('-')[0], lunch.Split('-')[1]);
        }

        [Fact]
        public void DailyBreaks_AreThoseOfTheRangesWeekdaysOnceEach_ThroughItsLastDay()
        {
            Breaks("2026-03-03 08:00:00", "2026-03-03 17:00:00", "12:00-12:30");
            // Only Monday's lunch is expected. The Wednesday walk lies outside the range, and the
            // "state" row has no code.
            DataTable dt = CommonFunctions.GetDailyBreaks("2026-03-02", "2026-03-03"); // Monday, Tuesday
            Assert.Equal("lunch 12:00", string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r["breakName"] + " " + r["timeStart"])));
        }

        [Fact]
        public void Durations_OvernightDailyBreakLiesInTheShift()
        {
            Breaks("2026-03-02 22:00:00", "2026-03-03 06:00:00", "02:00-02:30");
            DataTable segments = new DataTable(), timeOff = new DataTable();
            foreach (string c in new[] { "timeStart", "timeEnd", "dateStart", "dateEnd" })
                segments.Columns.Add(c);
            segments.Rows.Add("22:10", "05:50", "2026-03-02 22:10", "2026-03-03 05:50");
            foreach (string c in new[] { "WorkerId", "dateBreakStart", "dateBreakEnd", "breakName" })
                timeOff.Columns.Add(c);
            Dictionary<string, string> d = CommonFunctions.GetDurationsMinutes("1", "2026-03-02", segments, timeOff, "2026-03-02 22:00", "2026-03-03 06:00", "2026-03-02 22:00", "2026-03-03 06:00");
            // The 02:00-02:30 break falls after midnight but inside the 22:00-06:00 shift, so it
            // counts as 30 minutes. The shift is 480 minutes long.
            Assert.Equal("30 0:30 480", d["WorkBreaksMinutes"] + " " + d["WorkBreaksHours"] + " " + d["ShiftMinutes"]);
        }

        [Fact]
        public void Gaps_SkipCoveredTimeAndStopAtThePeriodEnd()
        {
            PeriodDuration pd = new PeriodDuration();
            // The 8-12 and 11-14 segments overlap and are covered as one, 8-14. The 19-20 segment
            // lies past the period's end.
            foreach (int[] h in new[] { new[] { 8, 12 }, new[] { 11, 14 }, new[] { 15, 16 }, new[] { 19, 20 } })
                pd.AddTimeSegment(Sd.AddHours(h[0]), Sd.AddHours(h[1]), "x");
            DataTable gaps = pd.GetGapTimeSegments(Sd.AddHours(7), Sd.AddHours(18));
            // Each gap starts one second after covered time and ends one second before it, except
            // the last, which ends exactly at the period's 18:00.
            Assert.Equal("07:00:01-07:59:59 14:00:01-14:59:59 16:00:01-18:00:00",
                string.Join(" ", gaps.Rows.Cast<DataRow>().Select(r => r["Start"].ToString().Substring(11) + "-" + r["End"].ToString().Substring(11))));
        }

        [Fact]
        public void ReportsScreen_AllEntryFirstMessagesAndMonthlyWindow()
        {
            Example();
            TestData.Worker(2, "Bob");
            using (Reports r = new Reports())
            {
                Ui.Dialogs(() => { r.Show(); Application.DoEvents(); });
                CheckedComboBox cb = Ui.Field<CheckedComboBox>(r, "cbWorkers");
                // The "all" entry, -1, comes first, and the workers follow in name order.
                Assert.Equal(new[] { -1, 1, 2 }, cb.Items.Cast<CCBoxItem>().Select(i => i.Value));
                cb.SetItemChecked(0, false);
                Assert.Empty(cb.CheckedItems);
                Assert.Equal(new[] { "NoEmpIsChecked" }, Ui.Dialogs(() => Ui.Click(r, "btnLaunchReport_Click")));
                cb.SetItemChecked(0, true);
                // Ticking "all" ticks every entry, including itself.
                Assert.Equal(3, cb.CheckedItems.Count);
                Ui.Field<DateTimePicker>(r, "dtpStart").Value = Sd;
                Ui.Field<DateTimePicker>(r, "dtpEnd").Value = Sd.AddDays(-1);
                Assert.Equal(new[] { "InvalidDateRange" }, Ui.Dialogs(() => Ui.Click(r, "btnLaunchReport_Click")));
                Ui.Field<DateTimePicker>(r, "dtpEnd").Value = Ed;
                Ui.Dialogs(() => { Ui.Click(r, "btnLaunchReport_Click"); Application.DoEvents(); });
                MonthlyAttendanceInspect m = Application.OpenForms.OfType<MonthlyAttendanceInspect>().Single();
                // One row for each shift weekday of March 2026. There are 22, and the holiday is
                // among them.
                Assert.Equal(22, Ui.Field<DataGridView>(m, "dgvRecords").Rows.Count);
                m.Close();
            }
        }

        [Fact]
        public void ReportsScreen_AnEmployeeNamedBeforeTheAllEntryTicksOnlyThemself()
        {
            Example();
            TestData.Worker(2, "Aaron");
            using (Reports r = new Reports())
            {
                Ui.Dialogs(() => { r.Show(); Application.DoEvents(); });
                CheckedComboBox cb = Ui.Field<CheckedComboBox>(r, "cbWorkers");
                // Aaron sorts before Ann, so he takes index 1.
                Assert.Equal(new[] { -1, 2, 1 }, cb.Items.Cast<CCBoxItem>().Select(i => i.Value));
                cb.SetItemChecked(0, false);
                cb.SetItemChecked(1, true);
                // With "all" unticked, ticking one worker leaves the others unticked.
                Assert.Equal(new[] { 2 }, cb.CheckedItems.Cast<CCBoxItem>().Select(i => i.Value));
            }
        }

        [Fact]
        public void Window_ShowsTheComputedRowsColouredBySource()
        {
            Example();
            using (MonthlyAttendanceInspect f = Window())
            {
                DataGridView g = Ui.Field<DataGridView>(f, "dgvRecords");
                // Compared in a case-insensitive name order, so the order of the columns on screen
                // does not matter.
                Assert.Equal(new[] { "Duration", "Early", "IDNO", "InTime", "IsMarked", "Late", "Name", "OTDuration", "OutTime", "ShiftName", "strDate", "Symbol", "VerifyModeIn", "VerifyModeOut" },
                    g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).OrderBy(n => n, StringComparer.OrdinalIgnoreCase));
                Assert.Equal("E1 Ann S 2026-03-02 08:10:00 Manual 2026-03-02 15:50:00 10 10 07:40", Cells(Row(f, "2026-03-02"), "IDNO", "Name", "ShiftName", "InTime", "VerifyModeIn", "OutTime", "Late", "Early", "Duration"));
                Assert.Equal("08:35 00:35 FingerPrint", Cells(Row(f, "2026-03-03"), "Duration", "OTDuration", "VerifyModeIn"));
                Assert.Equal("Holiday", Cells(Row(f, "2026-03-05"), "IsMarked"));
                // The fingerprint day is coloured Aqua; the manual day is not.
                Assert.Equal(Color.Aqua, Row(f, "2026-03-03").DefaultCellStyle.BackColor);
                Assert.NotEqual(Color.Aqua, Row(f, "2026-03-02").DefaultCellStyle.BackColor);
            }
        }

        [Fact]
        public void Window_AddEventThenRefreshShowsThePunch()
        {
            Example();
            using (MonthlyAttendanceInspect f = Window())
            {
                Row(f, "2026-03-04");
                List<string> shown = Run<AddEvent>(f, "btnAddRecord_Click", d =>
                {
                    Ui.Field<ComboBox>(d, "cbEventType").SelectedIndex = 0;
                    Ui.Field<DateTimePicker>(d, "dtpEvent").Value = new DateTime(2026, 3, 4, 8, 3, 0);
                });
                Assert.Equal(new[] { "AddedScc" }, shown);
                Assert.Equal("00-I01 M", TestDb.Scalar("select InOutMethodCode || ' ' || VerifyMode from tblINOUT where RTS = '2026-03-04 08:03:00'"));
                TestData.Punch(1, "2026-03-04 16:00:00");
                Ui.Click(f, "btnRefresh_Click");
                // 08:03 to 16:00 is 7:57.
                Assert.Equal("2026-03-04 08:03:00 2026-03-04 16:00:00 07:57", Cells(Row(f, "2026-03-04"), "InTime", "OutTime", "Duration"));
            }
        }

        [Fact]
        public void AddEvents_ForAnIdOfNoWorkerStoresNothing()
        {
            Example();
            Assert.False(CommonFunctions.AddEvents("9", "InOut", "2026-03-04 08:00"));
            // An unknown worker id stores no punch and returns false.
            Assert.Equal(0L, TestDb.Scalar("select count(*) from tblINOUT where RTS like '2026-03-04%'"));
        }

        [Fact]
        public void AddEvent_AnEmployeeNamedBeforeTheSelectAllEntryTicksOnlyThemself()
        {
            Example();
            TestData.Worker(2, "Aaron");
            using (AddEvent d = new AddEvent(new DateTime(2026, 3, 4), "1"))
            {
                Ui.Dialogs(() => { d.Show(); Application.DoEvents(); });
                CheckedComboBox cb = Ui.Field<CheckedComboBox>(d, "cbWorkers");
                Assert.Equal(new[] { -1, 2, 1 }, cb.Items.Cast<CCBoxItem>().Select(i => i.Value));
                cb.SetItemChecked(1, true);
                Assert.Equal(new[] { 2, 1 }, cb.CheckedItems.Cast<CCBoxItem>().Select(i => i.Value));
            }
        }

        [Fact]
        public void Window_ModifyEventStoresTheNewTimeAndNotes()
        {
            Example();
            using (MonthlyAttendanceInspect f = Window())
            {
                Row(f, "2026-03-02");
                Assert.Equal(new[] { "AddedScc" }, Run<EditEvent>(f, "btnModifyRecord_Click", d =>
                {
                    Ui.Field<DateTimePicker>(d, "dtpIn").Value = new DateTime(2026, 3, 2, 7, 58, 0);
                    Ui.Field<TextBox>(d, "txtNotes").Text = "bus";
                }));
                // The new in-time of 07:58 is not late. 15:50 minus 07:58 is 7:52.
                Assert.Equal("2026-03-02 07:58:00 0 07:52", Cells(Row(f, "2026-03-02"), "InTime", "Late", "Duration"));
                // The notes go on both of the day's punches, not only on the changed one.
                Assert.Equal(2L, TestDb.Scalar("select count(*) from tblINOUT where RTS like '2026-03-02%' and Notes = 'bus'"));
            }
        }

        [Fact]
        public void Window_AddTimeOffIsStoredAndComputed()
        {
            Example();
            TestDb.Exec("INSERT INTO TOTypes (TOType, Symbol, Absent) VALUES ('Sick', 'S', 1)");
            using (MonthlyAttendanceInspect f = Window())
            {
                Row(f, "2026-03-03");
                Assert.Equal(new[] { "AddedScc" }, Run<RecordTimeOff>(f, "btnAddTimeOff_Click", d => Ui.Field<TextBox>(d, "txtReason").Text = "flu"));
                // Time off added from the window covers the whole selected day, 00:00 to 23:59,
                // and takes the only type, Sick.
                Assert.Equal("1 2026-03-03 00:00 2026-03-03 23:59 flu 1 1", TestDb.Scalar("select wid || ' ' || TOStart || ' ' || TOEnd || ' ' || Reason || ' ' || IsAbsent || ' ' || TOType from EmpTOs"));
                Assert.Equal("Absent S 00:00", Cells(Row(f, "2026-03-03"), "IsMarked", "Symbol", "Duration"));
            }
        }

        [Fact]
        public void Window_InspectsAndDeletesADaysPunches()
        {
            Example();
            using (MonthlyAttendanceInspect f = Window())
            {
                Row(f, "2026-03-02");
                string listed = "";
                Assert.Equal(new[] { "RecordsDeletedSuccessfully" }, Run<EmpMovesInspect>(f, "btnDeleteRecords_Click", d =>
                {
                    DataGridView g = Ui.Field<DataGridView>(d, "dgvRecords");
                    listed = string.Join(",", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                    // Ticked as a click on the box does, through the cell's own toggle.
                    g.CurrentCell = g[4, 0];
                    Ui.Call(g[4, 0], "OnContentClick", new DataGridViewCellEventArgs(4, 0));
                    g.EndEdit();
                }));
                Assert.Equal("2026-03-02 08:10:00,2026-03-02 15:50:00", listed);
                // Only the ticked first punch, 08:10, is deleted.
                Assert.Equal("2026-03-02 15:50:00", TestDb.Scalar("select group_concat(RTS) from tblINOUT where RTS like '2026-03-02%'"));
                // With one punch left, the day shows no in-time.
                Assert.Equal("", Cells(Row(f, "2026-03-02"), "InTime"));
            }
        }

        [Fact]
        public void Window_InspectInARightToLeftRunTakesItsCaptionsFromTheResources()
        {
            Example();
            Program.IsRTL = true;
            try
            {
                using (EmpMovesInspect d = new EmpMovesInspect("1", "2026-03-02"))
                {
                    Ui.Dialogs(() => { d.Show(); Application.DoEvents(); });
                    Assert.Equal("MovesInspectTitle DeleteRecordsWord CloseWord TS", string.Join(" ", d.Text, Ui.Field<Button>(d, "btnSave").Text,
                        Ui.Field<Button>(d, "btnClose").Text, Ui.Field<DataGridViewColumn>(d, "clTS").HeaderText));
                }
            }
            finally
            {
                // IsRTL is static, so it is restored even when the test fails, and later tests run
                // left to right.
                Program.IsRTL = false;
            }
        }

        [Fact]
        public void Window_DailyReportExportAfterAFailedLoadSaysThereAreNoRecords()
        {
            Example();
            // With no hourly rate, the window's load fails. The constructor is called directly
            // here because Window() would reject the messages that this shows.
            TestDb.Exec("update Workers set SALARYPERHOUR = NULL");
            using (MonthlyAttendanceInspect f = new MonthlyAttendanceInspect("1", Sd, Ed))
            {
                Ui.Dialogs(() => { f.Show(); Application.DoEvents(); });
                Assert.Equal(new[] { "NoRecords" }, Ui.Dialogs(() => Ui.Click(f, "btnEmployeeDailyReport_Click")));
            }
        }

        [Fact]
        public void Window_DailyReportExportWritesTheGridRows()
        {
            Example();
            string path = Path.Combine(TestDb.Folder, "daily.xlsx");
            File.Delete(path);
            using (MonthlyAttendanceInspect f = Window())
            {
                SaveFileDialog sfd = Ui.Field<SaveFileDialog>(f, "sfd");
                Assert.Equal(new[] { "SuccessfulExport" }, Ui.Dialogs(() => Ui.Click(f, "btnEmployeeDailyReport_Click"), Ui.ChooseFile(sfd, path)));
            }
            using (var book = new ClosedXML.Excel.XLWorkbook(path))
            {
                var sheet = book.Worksheet(1);
                // A header row and the 22 day rows.
                Assert.Equal(23, sheet.LastRowUsed().RowNumber());
                Assert.Equal("2026-03-02 10 10 2026-03-02 08:10:00 2026-03-02 15:50:00 07:40 Ann",
                    string.Join(" ", sheet.Row(2).Cells(1, 7).Select(c => c.GetString())));
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rennefen.Classes;
using Xunit;

namespace Rennefen.Tests
{
    public class HolidaysTests
    {
        /// <summary>
        /// Every date is counted from today because the default range starts from the current date:
        /// a holiday three days ahead is shown, but one 300 days ahead is not.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;

        static Holidays Open()
        {
            Holidays form = new Holidays();
            Assert.Empty(Ui.Dialogs(() => { form.Show(); Application.DoEvents(); }));
            return form;
        }

        /// <summary>
        /// Shows "name@start", with start as the cell value's text.
        /// </summary>
        static string[] Names(Holidays form) =>
            Ui.Field<DataGridView>(form, "dgvHolidays").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["clHolidayName"].Value + "@" + r.Cells["clHolidayStart"].Value).ToArray();

        static void SeedWorkers()
        {
            // Sara is id 7 and Omar is id 8. Sick counts as absent with symbol S, and Trip does
            // not.
            TestDb.Exec("insert into Workers (Id, NAME, REPORT_ORDER) values (7, 'Sara', 1), (8, 'Omar', 2)");
            TestDb.Exec("insert into TOTypes (ID, TOType, Symbol, Absent) values (1, 'Sick', 'S', 1), (2, 'Trip', 'T', 0)");
        }

        /// <summary>
        /// Uses the same yyyy-MM-dd text the grid holds after loading.
        /// </summary>
        static string Day(int d) => Today.AddDays(d).ToString("yyyy-MM-dd");

        [Fact]
        public void HolidaysOfThePickedRangeAreListedAndReloaded()
        {
            TestDb.Fresh();
            TestDb.Exec("insert into Holidays (HolidayDate, HolidayType) values (@p0, 'Near'), (@p1, 'Far')", Day(3), Day(300));
            using (Holidays form = Open())
            {
                Assert.Equal(new[] { "Near@" + Day(3) }, Names(form));
                // Leaving the first cell, in edit mode since the row was added, keeps the name.
                DataGridView g = Ui.Field<DataGridView>(form, "dgvHolidays");
                g.CurrentCell = g[1, 0];
                Assert.Equal("Near", g[0, 0].Value);
                DateTimePicker start = Ui.Field<DateTimePicker>(form, "dtpHolidayRangeStart");
                DateTimePicker end = Ui.Field<DateTimePicker>(form, "dtpHolidayRangeEnd");
                end.Value = Today.AddDays(400);
                // Stretching the end to 400 days brings the far holiday in.
                Assert.Equal(new[] { "Near@" + Day(3), "Far@" + Day(300) }, Names(form));
                // A start past the end pushes the end a month after the start.
                start.Value = Today.AddDays(500);
                Assert.Equal(Today.AddDays(500).AddMonths(1).Date, end.Value.Date);
                // Nothing falls between 500 days ahead and a month after that.
                Assert.Empty(Names(form));
            }
        }

        [Fact]
        public void HolidaysAreAddedEditedDeletedAndSaved()
        {
            TestDb.Fresh();
            using (Holidays form = Open())
            {
                DataGridView g = Ui.Field<DataGridView>(form, "dgvHolidays");
                Ui.Click(form, "btnHolidayAddNew_Click");
                Ui.Click(form, "btnHolidayAddNew_Click");
                // Column 0 is the name.
                g[0, 0].Value = "Feast"; g["clHolidayStart", 0].Value = Today.AddDays(2);
                g[0, 1].Value = "Fast"; g["clHolidayStart", 1].Value = Today.AddDays(4);
                // The save reloads the grid, which is why the starts read back as yyyy-MM-dd text.
                Assert.Equal(new[] { "067" }, Ui.Dialogs(() => Ui.Click(form, "btnSaveHoliday_Click")));
                Assert.Equal(new[] { "Feast@" + Day(2), "Fast@" + Day(4) }, Names(form));

                g[0, 0].Value = "New Feast"; g["clHolidayStart", 0].Value = Today.AddDays(3);
                // Clicking column 1 of the second row deletes it and raises two dialogs; the row
                // is only hidden until the save.
                Assert.Equal(2, Ui.Dialogs(() => Ui.Call(form, "dgvHolidays_CellContentClick", g, new DataGridViewCellEventArgs(1, 1))).Count);
                Assert.False(g.Rows[1].Visible);
                Assert.Equal(new[] { "067" }, Ui.Dialogs(() => Ui.Click(form, "btnSaveHoliday_Click")));
            }
            // The deleted holiday is gone; the edited one has its new name and date.
            using (Holidays form = Open())
                Assert.Equal(new[] { "New Feast@" + Day(3) }, Names(form));
            // One row is left, showing the delete reached the table.
            Assert.Equal(1L, TestDb.Scalar("select count(*) from Holidays"));
        }

        [Fact]
        public void TwoEditedHolidaysAreSavedTogether()
        {
            TestDb.Fresh();
            TestDb.Exec("insert into Holidays (HolidayDate, HolidayType) values (@p0, 'Feast'), (@p1, 'Fast')", Day(2), Day(4));
            using (Holidays form = Open())
            {
                DataGridView g = Ui.Field<DataGridView>(form, "dgvHolidays");
                g[0, 0].Value = "New Feast";
                g[0, 1].Value = "New Fast";
                Assert.Equal(new[] { "067" }, Ui.Dialogs(() => Ui.Click(form, "btnSaveHoliday_Click")));
            }
            // Ordering inside the subquery fixes group_concat's order, which SQLite otherwise
            // leaves unspecified.
            Assert.Equal("New Feast,New Fast", TestDb.Scalar("select group_concat(HolidayType) from (select HolidayType from Holidays order by HolidayDate)"));
        }

        [Fact]
        public void EndBeforeStartIsRefusedAndNothingSaved()
        {
            TestDb.Fresh();
            TestDb.Exec("insert into Holidays (HolidayDate, HolidayType) values (@p0, 'Feast')", Day(5));
            using (Holidays form = Open())
            {
                DataGridView g = Ui.Field<DataGridView>(form, "dgvHolidays");
                // The first edit of a loaded row only marks it, so its end may fall before its start.
                g["clHolidayEnd", 0].Value = Today.AddDays(4);
                g[0, 0].Value = "Renamed";
                // The save is refused, the row turns red and nothing reaches the table.
                Assert.Equal(new[] { "038" }, Ui.Dialogs(() => Ui.Click(form, "btnSaveHoliday_Click")));
                Assert.Equal(Color.Red, g.Rows[0].DefaultCellStyle.BackColor);
                Assert.Equal("Feast", TestDb.Scalar("select HolidayType from Holidays"));
                // Later edits pull an end before the start back to the start.
                g["clHolidayEnd", 0].Value = Today.AddDays(1);
                // A later end before the start is clamped to the start.
                Assert.Equal(Day(5), ((DateTime)g["clHolidayEnd", 0].Value).ToString("yyyy-MM-dd"));
            }
        }

        static DataGridView ChooseSara(Holidays form)
        {
            // The id is given as a long to match the value read from the table; an int would not
            // equal it and no one would be chosen.
            Ui.Field<ComboBox>(form, "cbEmp").SelectedValue = 7L;
            return Ui.Field<DataGridView>(form, "dgvTO");
        }

        /// <summary>
        /// The type column shows the type's name through FormattedValue, not its stored id.
        /// </summary>
        static string[] TOs(DataGridView t) =>
            t.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["clTOType"].FormattedValue + " " + r.Cells["clTOReason"].Value + " " + r.Cells["clAbsent"].Value + " " + r.Cells["clStartHour"].Value + "-" + r.Cells["clEndHour"].Value).ToArray();

        [Fact]
        public void ChoosingAnEmployeeListsTheirTimeOffInTheRange()
        {
            TestDb.Fresh();
            SeedWorkers();
            // Sara's second time off lies 300 days ahead, outside the default range, and Omar's
            // belongs to another employee, so only flu is listed.
            TestDb.Exec("insert into EmpTOs (wid, TOStart, TOEnd, Reason, IsAbsent, TOType) values (7, @p0, @p1, 'flu', 1, 2), (7, @p2, @p2, 'far', 0, 2), (8, @p0, @p1, 'other', 0, 2)",
                Day(1) + " 08:00", Day(1) + " 12:00", Day(300) + " 08:00");
            using (Holidays form = Open())
            {
                DataGridView t = ChooseSara(form);
                // Leaving the first cell, in edit mode since the row was added, keeps the type.
                t.CurrentCell = t["clTOReason", 0];
                // Absent reads False for a row stored with IsAbsent 1, alongside the Trip type
                // whose Absent is 0.
                Assert.Equal(new[] { "Trip flu False " + Day(1) + " 08:00-" + Day(1) + " 12:00" }, TOs(t));
            }
        }

        // The type is picked by its shown name, which the cell turns back into its value as the
        // editing control hands it on.
        static void AddTO(Holidays form, DataGridView t, string type, string reason, DateTime start, DateTime end)
        {
            Assert.Empty(Ui.Dialogs(() => Ui.Click(form, "btnAddTO_Click")));
            // The added row is always the last one.
            int r = t.Rows.Count - 1;
            DataGridViewCell cell = t["clTOType", r];
            cell.Value = cell.ParseFormattedValue(type, cell.InheritedStyle, null, null);
            t["clTOReason", r].Value = reason;
            t["clStartHour", r].Value = start;
            t["clEndHour", r].Value = end;
        }

        [Fact]
        public void TimeOffIsAddedSavedDeletedAndReachesTheComputation()
        {
            TestDb.Fresh();
            SeedWorkers();
            using (Holidays form = Open())
            {
                DataGridView t = ChooseSara(form);
                AddTO(form, t, "Sick", "flu", Today.AddHours(8), Today.AddHours(12));
                AddTO(form, t, "Trip", "visit", Today.AddDays(1), Today.AddDays(2));
                // Both rows go in one save, with one message.
                Assert.Equal(new[] { "Trip Order saved!" }, Ui.Dialogs(() => Ui.Click(form, "btnSaveTO_Click")));
            }
            // A whole-day range shows midnight at both ends.
            string[] saved = { "Sick flu True " + Day(0) + " 08:00-" + Day(0) + " 12:00", "Trip visit False " + Day(1) + " 00:00-" + Day(2) + " 00:00" };
            using (Holidays form = Open())
            {
                DataGridView t = ChooseSara(form);
                Assert.Equal(saved, TOs(t));
                t["clTOReason", 0].Value = "cold";
                // This deletes the Trip row, and the edited reason in row 0 is saved by the same
                // click.
                Ui.Dialogs(() => Ui.Call(form, "dgvTO_CellClick", t, new DataGridViewCellEventArgs(t.Columns["clTODelRow"].Index, 1)));
                Assert.Equal(new[] { "Trip Order saved!" }, Ui.Dialogs(() => Ui.Click(form, "btnSaveTO_Click")));
                Assert.Equal(new[] { saved[0].Replace("flu", "cold") }, TOs(t));
            }
            // The attendance computation reads the same time off, absent, with its type's symbol.
            TimeOff to = new UserDayRecords("7", Today, Today, new List<Holiday>()).TOs.Single();
            Assert.Equal(new object[] { "cold", true, "S", Today.AddHours(12) }, new object[] { to.Reason, to.IsAbsent, to.Symbol, to.TOEnd });
        }

        [Fact]
        public void OverlappingOrEmptyTimeOffIsRefused()
        {
            TestDb.Fresh();
            SeedWorkers();
            using (Holidays form = Open())
            {
                DataGridView t = ChooseSara(form);
                AddTO(form, t, "Sick", "a", Today.AddHours(8), Today.AddHours(12));
                AddTO(form, t, "Trip", "b", Today.AddHours(11), Today.AddHours(14));
                Assert.Equal(new[] { "Trip Order dates overlap. Please verify data." }, Ui.Dialogs(() => Ui.Click(form, "btnSaveTO_Click")));
                // Touching counts as overlap too.
                t["clStartHour", 1].Value = Today.AddHours(12);
                Assert.Equal(new[] { "Trip Order dates overlap. Please verify data." }, Ui.Dialogs(() => Ui.Click(form, "btnSaveTO_Click")));
                t["clStartHour", 1].Value = Today.AddHours(14);
                // A start equal to its own end is refused too, because the start must be strictly
                // earlier.
                Assert.Equal(new[] { "Start Date should be earlier than End Date. Please verify data." }, Ui.Dialogs(() => Ui.Click(form, "btnSaveTO_Click")));
                // Each refusal left the table empty.
                Assert.Equal(0L, TestDb.Scalar("select count(*) from EmpTOs"));
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class ReportWindowsTests
    {
        /// <summary>
        /// The range is Monday 4 and Tuesday 5 March 2024, so the punch on the 6th lies outside it.
        /// </summary>
        static readonly DateTime Sd = new DateTime(2024, 3, 4), Ed = new DateTime(2024, 3, 5, 23, 59, 59);

        // Ann (1) and Bob (2) on the 08:00-16:00 shift; Ann works 07:55-17:00 on Monday 4 March 2024
        // (65 minutes overtime) and punches only in on the 5th; Bob punches nothing.
        static void Seed()
        {
            TestDb.Fresh();
            TestData.Worker(1, "Ann");
            TestData.Worker(2, "Bob");
            TestData.Shift(1, Sd, Ed);
            TestData.Shift(2, Sd, Ed);
            // The third and fourth values appear in reports as TypeOfDutyCode and VerifyMode.
            TestData.Punch(1, "2024-03-04 07:55:00", "0", "F");
            TestData.Punch(1, "2024-03-04 17:00:00", "1", "F");
            // With no mode given, this punch shows VerifyMode "M" in EmpMovesReport.
            TestData.Punch(1, "2024-03-05 08:00:00", "0");
            TestData.Punch(1, "2024-03-06 08:00:00", "0", "F");
        }

        [Fact]
        public void OverTimeReport_ShowsEachDayWithOvertime()
        {
            Seed();
            using (OverTimeReport f = new OverTimeReport("1,2", Sd, Ed))
            {
                DataTable rows = Ui.ShowReport(f, out List<string> shown);
                Assert.Empty(shown);
                // 07:55 in and 17:00 out against 08:00-16:00 gives 5 + 60 = 65 minutes, shown as
                // 01:05. Bob and the in-only 5th give no row.
                Assert.Equal(new[] { "Ann 2024-03-04 01:05 65" },
                    rows.Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["strDate"] + " " + r["OTDuration"] + " " + r["OTDurationMinutes"]));
            }
        }

        [Fact]
        public void IncorrectInputsReport_ShowsEachDayWithAnIncompletePunchPair()
        {
            Seed();
            using (IncorrectInputsReport f = new IncorrectInputsReport("1,2", Sd, Ed))
            {
                DataTable rows = Ui.ShowReport(f, out List<string> shown);
                Assert.Empty(shown);
                // Only the 5th counts, with an in and no out. Bob's empty days and the complete
                // 4th do not.
                Assert.Equal(new[] { "Ann 2024-03-05 2024-03-05 08:00:00 " },
                    rows.Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["strDate"] + " " + r["InTime"] + " " + r["OutTime"]));
            }
        }

        [Fact]
        public void EmpMovesReport_ShowsEachPunchOfTheRange()
        {
            Seed();
            using (EmpMovesReport f = new EmpMovesReport("1,2", Sd, Ed))
            {
                DataTable rows = Ui.ShowReport(f, out List<string> shown);
                Assert.Empty(shown);
                // Bob's empty range gives no rows, and the punch on the 6th is left out.
                Assert.Equal(new[] { "Ann 2024-03-04 07:55:00 0 F", "Ann 2024-03-04 17:00:00 1 F", "Ann 2024-03-05 08:00:00 0 M" },
                    rows.Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["LogDateTime"] + " " + r["TypeOfDutyCode"] + " " + r["VerifyMode"]));
            }
        }

        [Fact]
        public void TimeoffReport_ShowsEachTimeOffWithTypeDatesAndReason()
        {
            Seed();
            TestDb.Exec("INSERT INTO TOTypes (TOType, Symbol) VALUES ('Sick', 'S')");
            // The 8 March entry lies past the range.
            TestDb.Exec("INSERT INTO EmpTOs (wid, TOStart, TOEnd, Reason, TOType) VALUES (2, '2024-03-05 09:00:00', '2024-03-05 11:00:00', 'Doctor', 1), (2, '2024-03-08 09:00:00', '2024-03-08 11:00:00', 'Later', 1)");
            using (TimeoffReport f = new TimeoffReport("1,2", Sd, Ed))
            {
                DataTable rows = Ui.ShowReport(f, out List<string> shown);
                Assert.Empty(shown);
                // Bob's time off is listed even though he never punched.
                Assert.Equal(new[] { "Bob 1 S 2024-03-05 09:00:00 2024-03-05 11:00:00 Doctor" },
                    rows.Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["TOType"] + " " + r["Symbol"] + " " + r["TOStart"] + " " + r["TOEnd"] + " " + r["Reason"]));
            }
        }
    }
}

using System;
using System.Data;
using Xunit;

namespace Rennefen.Tests
{
    public class AttendanceTests
    {
        // One employee, shift 08:00-16:00 on weekdays (limits 5/5); Mon 2 March 2026 08:10-15:50,
        // Tue 07:55-16:30, Wed no punches, Thu a holiday.
        static void Example()
        {
            TestDb.Fresh();
            TestData.Worker(1, "Ann");
            TestData.Shift(1, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
            TestData.Punch(1, "2026-03-02 08:10:00");
            TestData.Punch(1, "2026-03-02 15:50:00");
            TestData.Punch(1, "2026-03-03 07:55:00");
            TestData.Punch(1, "2026-03-03 16:30:00");
            TestData.Holiday("2026-03-05", "Spring");
        }

        static string Day(DataTable dt, string date, params string[] cols)
        {
            DataRow r = dt.Select("strDate = '" + date + "'")[0];
            return string.Join(" ", Array.ConvertAll(cols, c => r[c].ToString()));
        }

        [Fact]
        public void ComputationGivesLateEarlyWorkedOvertimeAndHoliday()
        {
            Example();
            DataTable dt = ReportingFunctions.GetRangeRecords("1", new DateTime(2026, 3, 2), new DateTime(2026, 3, 5));
            Assert.Equal(4, dt.Rows.Count);
            Assert.Equal("10 10 07:40 00:00", Day(dt, "2026-03-02", "Late", "Early", "Duration", "OTDuration"));
            Assert.Equal("0 0 08:35 00:35", Day(dt, "2026-03-03", "Late", "Early", "Duration", "OTDuration"));
            Assert.Equal("  00:00 0", Day(dt, "2026-03-04", "InTime", "OutTime", "Duration", "IsHoliday"));
            Assert.Equal("1 Holiday", Day(dt, "2026-03-05", "IsHoliday", "IsMarked"));
        }
    }
}

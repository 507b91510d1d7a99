using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Rennefen.Tests
{
    public class ReportWindowsTests
    {
        static readonly DateTime Sd = new DateTime(2024, 3, 4), Ed = new DateTime(2024, 3, 5, 23, 59, 59);

        // Ann (1) and Bob (2); Ann punches in and out on Monday 4 March 2024 and only in on the 5th.
        static void Seed()
        {
            TestDb.Fresh();
            TestDb.Exec("INSERT INTO Workers (Id, NAME, SALARY) VALUES (1, 'Ann', 3000), (2, 'Bob', 3000)");
            TestDb.Exec("INSERT INTO tblINOUT (Wid, InOutMethodCode, RTS, VerifyMode) VALUES (1, '0', '2024-03-04 07:55:00', 'F'), (1, '1', '2024-03-04 18:00:00', 'F'), (1, '0', '2024-03-05 08:00:00', 'M'), (1, '0', '2024-03-06 08:00:00', 'F')");
        }

        // Opens the window as the reports screen does; the messages it showed and the rows of its report.
        static DataTable Open(Form f, out List<string> shown)
        {
            shown = Ui.Dialogs(() => { f.Show(); Application.DoEvents(); });
            return (DataTable)Ui.Field<ReportViewer>(f, "reportViewer1").Grid.DataSource;
        }

        [Fact]
        public void EmpMovesReport_ShowsEachPunchOfTheRange()
        {
            Seed();
            using (EmpMovesReport f = new EmpMovesReport("1,2", Sd, Ed))
            {
                DataTable rows = Open(f, out List<string> shown);
                Assert.Empty(shown);
                Assert.Equal(new[] { "Ann 2024-03-04 07:55:00 0 F", "Ann 2024-03-04 18:00:00 1 F", "Ann 2024-03-05 08:00:00 0 M" },
                    rows.Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["LogDateTime"] + " " + r["TypeOfDutyCode"] + " " + r["VerifyMode"]));
            }
        }

        [Fact]
        public void TimeoffReport_ShowsEachTimeOffWithTypeDatesAndReason()
        {
            Seed();
            TestDb.Exec("INSERT INTO EmpTOs (wid, TOStart, TOEnd, Reason, TOType) VALUES (2, '2024-03-05 09:00:00', '2024-03-05 11:00:00', 'Doctor', 1), (2, '2024-03-08 09:00:00', '2024-03-08 11:00:00', 'Later', 1)");
            using (TimeoffReport f = new TimeoffReport("1,2", Sd, Ed))
            {
                DataTable rows = Open(f, out List<string> shown);
                Assert.Empty(shown);
                Assert.Equal(new[] { "Bob 1 2024-03-05 09:00:00 2024-03-05 11:00:00 Doctor" },
                    rows.Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["TOType"] + " " + r["TOStart"] + " " + r["TOEnd"] + " " + r["Reason"]));
            }
        }
    }
}

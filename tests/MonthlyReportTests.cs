using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class MonthlyReportTests
    {
        /// <summary>
        /// This is the whole of March 2026, since other ranges are refused (see
        /// Sheet_OnlyForOneWholeMonth).
        /// </summary>
        static readonly DateTime Sd = new DateTime(2026, 3, 1), Ed = new DateTime(2026, 3, 31, 23, 59, 59);

        // Ann on weekdays 08:00-16:00 in March 2026: Mon 2 late and early, Tue 3 on time,
        // Wed 4 on sick leave, Thu 5 a holiday, no punches on the other 18 weekdays.
        static void Seed()
        {
            TestDb.Fresh();
            TestData.Worker(1, "Ann");
            TestData.Shift(1, Sd, Ed);
            TestData.Punch(1, "2026-03-02 08:10:00");
            TestData.Punch(1, "2026-03-02 15:50:00");
            TestData.Punch(1, "2026-03-03 07:55:00");
            TestData.Punch(1, "2026-03-03 16:30:00");
            TestData.Holiday("2026-03-05", "Spring");
            // Symbol SICKLEAVE is what the day cell shows for this type.
            TestDb.Exec("INSERT INTO TOTypes (TOType, Symbol, ShowOnReport) VALUES ('Sick', 'SICKLEAVE', 1)");
            TestDb.Exec("INSERT INTO EmpTOs (wid, TOStart, TOEnd, Reason, IsAbsent, TOType) VALUES (1, '2026-03-04 00:00:00', '2026-03-04 23:59:59', 'flu', 1, 1)");
            // Saturday and Sunday in shlGrcsCfg show as W and are not counted as absent.
            foreach (string[] s in new[] { new[] { "shlShowAttnd", "True" }, new[] { "shlShowTardy", "True" }, new[] { "shlGrcsCfg", "Saturday,Sunday" } })
                CommonFunctions.SaveSettingValue(s[0], s[1]);
        }

        [Fact]
        public void Sheet_HasOneRowWithDayCellsAndCounters()
        {
            Seed();
            using (var f = new MonthlyAttendanceReport("1", Sd, Ed))
            {
                DataTable rows = Ui.ShowReport(f, out List<string> shown);
                Assert.Empty(shown);
                DataRow r = Assert.Single(rows.Select());
                Func<string[], string> cells = cols => string.Join(" ", Array.ConvertAll(cols, c => "[" + r[c] + "]"));
                // Fri 6 and Mon 9 have no punches and stay blank. Sat 7, Sun 8 and Sun 29 show W.
                Assert.Equal("[Ann] [P] [P] [SICKLEAVE] [H] [] [W] [W] [] [W]",
                    cells(new[] { "wname", "d2", "d3", "d4", "d5", "d6", "d7", "d8", "d9", "d29" }));
                // March 2026 has 22 weekdays. Less 2 attended, 1 sick and 1 holiday, that leaves
                // 18 absent. Monday's 08:10 arrival is the one tardy.
                Assert.Equal("[2] [1] [18] [1]", cells(new[] { "attendance", "tstardies", "absents", "sickLeave" }));
            }
        }

        [Fact]
        public void Sheet_DayColumnsFollowTheRangesDaysOfMonth()
        {
            Seed();
            DataTable t = ReportingFunctions.BuildSchoolAttendanceReport("1", new DateTime(2026, 3, 10), new DateTime(2026, 3, 20), "Manual");
            // Fifteen columns come before the days, which run d10 to d20 and end the table. 14
            // March is a Saturday and 16 March a Monday with no punch. 10-20 March holds 9
            // weekdays, all absent.
            Assert.Equal("d10 d20 [W] [] 9", string.Join(" ", t.Columns[15].ColumnName, t.Columns[t.Columns.Count - 1].ColumnName, "[" + t.Rows[0]["d14"] + "]", "[" + t.Rows[0]["d16"] + "]", t.Rows[0]["absents"]));
        }

        [Fact]
        public void Sheet_OnlyForOneWholeMonth()
        {
            Seed();
            using (var f = new MonthlyAttendanceReport("1", Sd.AddDays(1), Ed))
            {
                // A range starting on the 2nd is not one whole month, so there is no table, just
                // one message, and e-mail stays disabled.
                Assert.Null(Ui.ShowReport(f, out List<string> shown));
                Assert.Equal(new[] { "This report can only be shown for one whole calendar month." }, shown);
                Assert.False(Ui.Field<Button>(f, "btnEmailReport").Enabled);
            }
        }

        // A one-message SMTP server on the port of the tests' mailSettings; returns the dialogue.
        static string Smtp(TcpListener l)
        {
            using (TcpClient c = l.AcceptTcpClient())
            using (NetworkStream s = c.GetStream())
            {
                var r = new StreamReader(s);
                var w = new StreamWriter(s) { AutoFlush = true, NewLine = "\r\n" };
                var all = new StringBuilder();
                w.WriteLine("220 localhost");
                for (string line; (line = r.ReadLine()) != null; all.Append(line).Append('\n'))
                {
                    if (line.StartsWith("DATA"))
                    {
                        w.WriteLine("354 go on");
                        while ((line = r.ReadLine()) != ".")
                            all.Append(line).Append('\n');
                    }
                    w.WriteLine(line.StartsWith("QUIT") ? "221 bye" : "250 ok");
                }
                return all.ToString();
            }
        }

        [Theory]
        [InlineData("rdoExcel", ".xlsx")]
        [InlineData("rdoWord", ".doc")]
        public void Email_InExcelOrWordAttachesAFileOfThatKind(string choice, string extension)
        {
            Seed();
            AppConfigJsonManager.SetSetting("ToAddress", "boss@example.com");
            using (var f = new MonthlyAttendanceReport("1", Sd, Ed))
            {
                Ui.ShowReport(f, out _);
                Ui.Field<RadioButton>(f, choice).Checked = true;
                var l = new TcpListener(IPAddress.Loopback, 2525);
                l.Start();
                string mail = null;
                var server = new Thread(() => mail = Smtp(l));
                server.Start();
                Ui.Dialogs(() => Ui.Click(f, "btnEmailReport_Click"), d => d is SendingEmailProgress);
                l.Stop();
                Assert.True(server.Join(10000));
                // With no FacilityName saved, the name ends in "- " right before the extension.
                Assert.Contains("name=\"Monthly Attendance - March 2026 - " + extension + "\"", mail);
            }
        }

        [Fact]
        public void Email_SendsTheReportToTheStoredAddress_OrSaysItFailed()
        {
            Seed();
            AppConfigJsonManager.SetSetting("ToAddress", "boss@example.com");
            AppConfigJsonManager.SetSetting("CCandReplyTo", "hr@example.com");
            AppConfigJsonManager.SetSetting("BodyTemplate", "Report attached");
            using (var f = new MonthlyAttendanceReport("1", Sd, Ed))
            {
                Ui.ShowReport(f, out _);
                var l = new TcpListener(IPAddress.Loopback, 2525);
                l.Start();
                string mail = null;
                var server = new Thread(() => mail = Smtp(l));
                server.Start();
                List<string> shown = Ui.Dialogs(() => Ui.Click(f, "btnEmailReport_Click"), d => d is SendingEmailProgress);
                // Stopping the listener refuses new connections, so the second send below finds no
                // server.
                l.Stop();
                Assert.Equal(new[] { "Send this report by email?", "Email sent successfully." }, shown);
                Assert.True(server.Join(10000));
                // The unchanged format choice gives a PDF, written to the working folder.
                string file = "Monthly Attendance - March 2026 - .pdf";
                Assert.Contains("Ann", File.ReadAllText(file));
                foreach (string part in new[] { "RCPT TO:<boss@example.com>", "RCPT TO:<hr@example.com>", "Reply-To: hr@example.com",
                    "Subject: Monthly Attendance - March 2026 - ", "Report attached", "name=\"" + file + "\"" })
                    Assert.Contains(part, mail);
                // The base64 body is wrapped across lines in the mail, so line breaks are removed
                // before comparing.
                Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(file)), mail.Replace("\n", ""));

                // Nothing listens any more.
                shown = Ui.Dialogs(() => Ui.Click(f, "btnEmailReport_Click"), d => d is SendingEmailProgress);
                Assert.Equal(new[] { "Send this report by email?", "Something goes wrong. Please retry." }, shown);
            }
        }

        [Fact]
        public void Email_AFacilityNameWithASlashStillNamesTheAttachment()
        {
            Seed();
            CommonFunctions.SaveSettingValue("FacilityName", "North/South");
            // The slash becomes "_", which keeps the name a single file in the working folder.
            string file = "Monthly Attendance - March 2026 - North_South.pdf";
            // The file is deleted first so the assert reads the one this run writes.
            File.Delete(file);
            using (var f = new MonthlyAttendanceReport("1", Sd, Ed))
            {
                Ui.ShowReport(f, out _);
                // No mail server listens here; the attachment is written before the send.
                Ui.Dialogs(() => Ui.Click(f, "btnEmailReport_Click"), d => d is SendingEmailProgress);
                Assert.Contains("Ann", File.ReadAllText(file));
            }
        }
    }
}

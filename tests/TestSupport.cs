/*
 * Test helpers that rebuild a SQLite database from schema.sql, run a form's members through
 * reflection and answer the modal dialogs they open. TestDb.Fresh must run first, because Exec,
 * Scalar and every TestData helper use the shared CommonFunctions.conn it opens. Ui.Dialogs polls
 * the open forms on a WinForms timer while an action runs, records message box texts and closes
 * each form with OK unless an answer callback takes it. Test parallelization is off because all
 * tests share one connection, working directory and static settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rennefen;
using Rennefen.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rennefen.Tests
{
    // A new database from the shipped schema, opened and loaded as the start opens it.
    internal static class TestDb
    {
        internal static string Folder => AppDomain.CurrentDomain.BaseDirectory;

        internal static void Fresh()
        {
            // Makes the test output folder the working directory, so relative paths used during
            // the test resolve there.
            Directory.SetCurrentDirectory(Folder);
            // Closes the last test's connection and clears the pools so no pooled handle keeps
            // test.db locked when it is deleted.
            if (CommonFunctions.conn != null)
                CommonFunctions.conn.Close();
            SQLiteConnection.ClearAllPools();
            string path = Path.Combine(Folder, "test.db");
            if (File.Exists(path))
                File.Delete(path);
            Global.AppDatabasePath = path;
            // Asserted, so a failed connection stops the test here rather than in a later query.
            Assert.True(CommonFunctions.ConnectDB());
            // The whole schema script is passed as one command text.
            Exec(File.ReadAllText(Path.Combine(Folder, "schema.sql")));
            // Settings are loaded only once the schema exists.
            CommonFunctions.LoadGlobalSettings();
            Program.ResourceManager = new SYVARAResourceManager("en");
        }

        internal static void Exec(string sql, params object[] args)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, CommonFunctions.conn))
            {
                // Arguments bind by position: Exec("... values (@p0, @p1)", 5, "A") sets @p0 to 5
                // and @p1 to "A".
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                cmd.ExecuteNonQuery();
            }
        }

        internal static object Scalar(string sql, params object[] args)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, CommonFunctions.conn))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteScalar();
            }
        }
    }

    // Runs a screen's own members and answers the modal dialogs they open.
    internal static class Ui
    {
        internal static object Call(object target, string method, params object[] args)
        {
            // A Type target selects a static member, which is then invoked with a null instance.
            Type t = target as Type ?? target.GetType();
            MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return m.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the inner exception so tests see the member's own exception type, not
                // the reflection wrapper.
                throw e.InnerException;
            }
        }

        internal static T Field<T>(object target, string name)
        {
            Type t = target as Type ?? target.GetType();
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)f.GetValue(target is Type ? null : target);
        }

        /// <summary>
        /// Invokes the handler with a null sender and EventArgs.Empty, fitting the (object,
        /// EventArgs) event signature.
        /// </summary>
        internal static void Click(object form, string handler) => Call(form, handler, null, EventArgs.Empty);

        // Runs action; each modal form it opens is handed to answer (or closed with OK) and
        // the texts of the message boxes shown are returned.
        internal static List<string> Dialogs(Action action, Func<Form, bool> answer = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            // A Forms timer ticks only while a message loop pumps, so it runs inside the loop of
            // the modal dialog the action opens; it checks every 50 ms.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Iterates a copy because closing forms changes Application.OpenForms mid-loop.
                foreach (Form f in new List<Form>(EnumerateOpenForms()))
                {
                    // Message boxes are recognised by type name and handled even when not flagged
                    // Modal.
                    bool box = f.GetType().Name == "MessageBoxForm";
                    // A form stays open across later ticks until its own loop ends, so seen stops
                    // it from being recorded or answered twice.
                    if ((!f.Modal && !box) || !f.Visible || seen.Contains(f))
                        continue;
                    seen.Add(f);
                    if (box)
                        shown.Add(MessageText(f));
                    // answer returns true when it has dealt with the form itself; otherwise the
                    // form is closed with OK.
                    if (answer == null || !answer(f))
                        f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped in finally so a throwing action leaves no timer ticking into the next
                // test.
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        // Shows a report window as its launcher does; the messages it showed and the rows of its
        // report viewer.
        internal static DataTable ShowReport(Form window, out List<string> shown)
        {
            // Show is modeless, so DoEvents pumps the window's load work and any dialogs it opens
            // while Dialogs watches.
            shown = Dialogs(() => { window.Show(); Application.DoEvents(); });
            // Single throws unless the viewer holds exactly one DataGridView.
            return (DataTable)Field<Microsoft.Reporting.WinForms.ReportViewer>(window, "reportViewer1").Controls.OfType<DataGridView>().Single().DataSource;
        }

        // Answers a file dialog as a user does: types the path and presses Open/Save. Other
        // modal forms are left to Dialogs.
        internal static Func<Form, bool> ChooseFile(FileDialog dialog, string path) => form =>
        {
            // Returning false leaves message boxes to the default OK from Dialogs.
            if (form.GetType().Name == "MessageBoxForm")
                return false;
            BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", own).GetValue(dialog)).Text = path;
            // The click is posted so it runs after this tick handler returns, inside the file
            // dialog's own loop.
            form.BeginInvoke((Action)((Button)typeof(FileDialog).GetField("openSaveButton", own).GetValue(dialog)).PerformClick);
            return true;
        };

        internal static string MessageText(Form box)
        {
            FieldInfo f = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            // Without a msgbox_text field the window caption is used.
            return f == null ? box.Text : (string)f.GetValue(box);
        }

        private static IEnumerable<Form> EnumerateOpenForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }
    }

    // Stored inputs of the attendance computation (ReportingFunctions.GetRangeRecords).
    internal static class TestData
    {
        /// <summary>
        /// IDNO is built from the id, so worker 7 gets "E7".
        /// </summary>
        internal static void Worker(int id, string name) =>
            TestDb.Exec("insert into Workers (Id, NAME, IDNO) values (@p0, @p1, @p2)", id, name, "E" + id);

        // A shift ("HH:mm" times, limits in minutes, English day names) given to the worker for
        // every day of the range, one UserShifts row a day, stored through UpdateUserShifts.
        internal static void Shift(int wid, DateTime sd, DateTime ed, string inTime = "08:00", string outTime = "16:00",
            string window = "06:00,12:00,12:00,20:00", string days = "Monday,Tuesday,Wednesday,Thursday,Friday", int late = 5, int early = 5)
        {
            // The four window values fill StartInMinutes, EndInMinutes, StartOut and EndOut in
            // that order.
            string[] w = window.Split(',');
            TestDb.Exec("insert into Shifts (Name, StartTime, EndTime, StartInMinutes, EndInMinutes, StartOut, EndOut, MarkLateAfter, OutEarlyLimit, WorkingDays) " +
                "values ('S', @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)", inTime, outTime, w[0], w[1], w[2], w[3], late, early, days);
            DataTable assigned = new DataTable();
            assigned.Columns.Add("WID");
            assigned.Columns.Add("SID");
            assigned.Columns.Add("AppliedDate");
            assigned.Columns.Add("Used");
            // max(ID) picks the shift inserted just above.
            object sid = TestDb.Scalar("select max(ID) from Shifts");
            // Both ends are included: a range from Monday the 1st to Wednesday the 3rd gives three
            // rows, dated "yyyy-MM-dd" and marked Used "0".
            for (DateTime d = sd.Date; d <= ed.Date; d = d.AddDays(1))
                assigned.Rows.Add(wid, sid, d.ToString("yyyy-MM-dd"), "0");
            Assert.True(CommonFunctions.UpdateUserShifts(assigned));
        }

        // A punch as AddEvents stores it ("00-I01" is the in-out code the schema seeds).
        internal static void Punch(int wid, string time, string code = "00-I01", string source = "M") =>
            TestDb.Exec("insert into tblINOUT (Wid, InOutMethodCode, RTS, VerifyMode) values (@p0, @p1, @p2, @p3)", wid, code, time, source);

        /// <summary>
        /// The holiday's name is stored in the HolidayType column.
        /// </summary>
        internal static void Holiday(string date, string name) =>
            TestDb.Exec("insert into Holidays (HolidayDate, HolidayType) values (@p0, @p1)", date, name);
    }
}

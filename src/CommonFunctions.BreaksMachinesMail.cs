/*
 * Writes edits from status-marked DataTables back to the DailyBreaks and Machines tables through
 * the shared SQLite connection `conn`, reads machines and attendance logs, sends a report file by
 * email, and supplies small helpers for email checks, a hardware id and a URL reachability probe.
 * Each edited row carries a status column: 1 inserts it, 2 updates it by key, 3 deletes it, and
 * any other value is skipped. Cell values never enter the SQL text. AddRowParameters and
 * AddListParameters add them as named parameters and return only the names to splice in. The
 * database methods catch exceptions, show the message, and report failure as false or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Net.Mail;
using System.Management;
using System.Security.Policy;
using System.Security.Cryptography;
using System.Net;
using System.Text.RegularExpressions;
using System.Reflection.Emit;
using System.Data.Common;
using System.Text.Json;

namespace Rennefen
{
    public static partial class CommonFunctions
    {
        internal static bool UpdateDailyBreaks(object dt)
        {

            var sbInsert = @"INSERT INTO DailyBreaks (breakName, minTime, maxTime, payFixed, minLimit, maxLimit, graceIn) VALUES ";
            var sbEdit = @"";
            var sbDelete = @"";
            var insertParams = new List<SQLiteParameter>();
            var editParams = new List<SQLiteParameter>();
            var deleteParams = new List<SQLiteParameter>();
            // Incremented before each use, so the first row's parameters end in 1. The suffix
            // keeps names unique when the same column appears once per row.
            var rowIndex = 0;
            foreach (DataRow dr in ((DataTable)dt).Rows)
            {
                rowIndex++;
                if (Convert.ToString(dr["status"]) == "1")
                {
                    // The returned names fill placeholders {0} to {6} in column order, giving one
                    // "(...)," group per new row.
                    sbInsert += string.Format("({0}, {1}, {2}, {3}, {4}, {5}, {6}),",
                        AddRowParameters(insertParams, dr, rowIndex,
                        "breakName",
                        "minTime",
                        "maxTime",
                        "payFixed",
                        "minLimit",
                        "maxLimit",
                        "graceIn")
                        );
                }
                else if (Convert.ToString(dr["status"]) == "2")
                {
                    // Each UPDATE ends in "; " so all of them run as one command text, bound to
                    // the single editParams list.
                    sbEdit += string.Format(@"UPDATE DailyBreaks SET breakName = {0}, minTime = {1}, maxTime = {2}, payFixed = {3}, minLimit = {4}, maxLimit = {5}, graceIn = {6} WHERE DailyBreakId = {7}; ",
                        AddRowParameters(editParams, dr, rowIndex,
                        "breakName",
                        "minTime",
                        "maxTime",
                        "payFixed",
                        "minLimit",
                        "maxLimit",
                        "graceIn",
                        "DailyBreakId")
                        );
                }
                else if (Convert.ToString(dr["status"]) == "3")
                {
                    // Only the key column is needed, so the first and only returned name is taken
                    // and followed by a comma.
                    sbDelete += AddRowParameters(deleteParams, dr, rowIndex, "DailyBreakId")[0] + @",";
                }
            }
            // Requires `conn` to be open. All three statements share this transaction, so either
            // all changes apply or none.
            var trans = conn.BeginTransaction();
            try
            {
                // The prefix ends in "VALUES " with no comma, so a trailing comma exists only if
                // at least one row was added. The last comma must go or the SQL is invalid.
                if (sbInsert.EndsWith(","))
                {
                    sbInsert = sbInsert.TrimEnd(',');
                    using (var cmdI = new SQLiteCommand(sbInsert, conn, trans))
                    {
                        cmdI.CommandType = CommandType.Text;
                        cmdI.Parameters.AddRange(insertParams.ToArray());
                        cmdI.ExecuteNonQuery();
                    }
                }
                if (sbEdit != "")
                {
                    using (var cmdE = new SQLiteCommand(sbEdit, conn, trans))
                    {
                        cmdE.CommandType = CommandType.Text;
                        cmdE.Parameters.AddRange(editParams.ToArray());
                        cmdE.ExecuteNonQuery();
                    }
                }
                if (sbDelete != "")
                {
                    sbDelete = sbDelete.TrimEnd(',');
                    using (var cmdD = new SQLiteCommand(@"DELETE FROM DailyBreaks WHERE DailyBreakId IN(" + sbDelete + ")", conn, trans))
                    {
                        cmdD.CommandType = CommandType.Text;
                        cmdD.Parameters.AddRange(deleteParams.ToArray());
                        cmdD.ExecuteNonQuery();
                    }
                }
                // Commits only after every non-empty statement has run without throwing.
                trans.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // The message is shown before the rollback, and the caller only sees false.
                MessageBox.Show(ex.Message);
                trans.Rollback();
                return false;
            }
        }

        private static string AddListParameters(SQLiteCommand cmd, string prefix, object values)
        {
            var names = new List<string>();
            foreach (var item in Convert.ToString(values).Split(','))
            {
                var value = item.Trim();
                if (value.Length == 0)
                    continue;
                if (value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\'')
                    value = value.Substring(1, value.Length - 2).Replace("''", "'");
                var name = "@" + prefix + names.Count;
                cmd.Parameters.Add(new SQLiteParameter(name, value));
                names.Add(name);
            }
            return string.Join(",", names);
        }

        private static object[] AddRowParameters(List<SQLiteParameter> parameters, DataRow dr, int rowIndex, params string[] columns)
        {
            var names = new object[columns.Length];
            for (var i = 0; i < columns.Length; i++)
            {
                var name = "@" + columns[i] + rowIndex;
                parameters.Add(new SQLiteParameter(name, Convert.ToString(dr[columns[i]])));
                names[i] = name;
            }
            return names;
        }

        internal static void SendEmail(object bytFileStream, object strSubject, object strBody, object sendFormat)
        {
            string format;
            // Any format other than "Excel", "Word" or "Text" is sent as a PDF.
            if ((string)sendFormat == "Excel")
                format = ".xlsx";
            else if ((string)sendFormat == "Word")
                format = ".doc";
            else if ((string)sendFormat == "Text")
                format = ".txt";
            else
                format = ".pdf";

            byte[] bytes = (byte[])bytFileStream;
            // The attachment is written beside the working directory, named by the subject with
            // each character a file name cannot hold (such as /, and : on Windows) made "_",
            // replacing any file with that name.
            string fileName = string.Join("_", ((string)strSubject).Split(Path.GetInvalidFileNameChars())) + format;
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
            // The dialog gets the subject, the written file's name and the body. Only a
            // DialogResult.OK counts as sent; any other result shows the retry message and
            // returns.
            SendingEmailProgress fmSend = new SendingEmailProgress((string)strSubject, fileName, (string)strBody);
            if (DialogResult.OK != fmSend.ShowDialog())
            { MessageBox.Show("Something goes wrong. Please retry."); return; }
            MessageBox.Show("Email sent successfully.");
        }

        /// <summary>
        /// Returns every column of Machines, or null after showing the error. Callers must
        /// therefore tell null apart from an empty table.
        /// </summary>
        internal static DataTable GetMachines()
        {
            var dtMachines = new DataTable();
            try
            {
                using (var cmd = new SQLiteCommand(@"SELECT * FROM Machines", conn))
                {
                    cmd.CommandType = CommandType.Text;
                    new SQLiteDataAdapter(cmd).Fill(dtMachines);
                }
                return dtMachines;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Uses the same status scheme as UpdateDailyBreaks, keyed by machineNo. It runs the
        /// statements in delete, update, insert order. No transaction is used, so a failure in a
        /// later statement leaves the earlier ones applied before false is returned.
        /// </summary>
        internal static bool UpdateMachines(object dtMachines)
        {
            try
            {
                var sbInsert = "INSERT INTO Machines (machineId, machineIP, machinePort, password) VALUES ";
                var sbUpdate = @"";
                var sbDelete = "";
                var insertParams = new List<SQLiteParameter>();
                var updateParams = new List<SQLiteParameter>();
                var deleteParams = new List<SQLiteParameter>();
                var rowIndex = 0;
                foreach (DataRow dr in ((DataTable)dtMachines).Rows)
                {
                    rowIndex++;
                    if (Convert.ToString(dr["status"]) == "1")
                    {
                        sbInsert += string.Format("({0}, {1}, {2}, {3}),",
                             AddRowParameters(insertParams, dr, rowIndex,
                             "machineId",
                             "machineIP",
                             "machinePort",
                             "password")
                             );
                    }
                    else if (Convert.ToString(dr["status"]) == "2")
                    {
                        sbUpdate += string.Format(@"UPDATE Machines SET machineId = {0}, machineIP = {1}, machinePort = {2}, password = {3} WHERE machineNo = {4}; ",
                             AddRowParameters(updateParams, dr, rowIndex,
                             "machineId",
                             "machineIP",
                             "machinePort",
                             "password",
                             "machineNo")
                             );
                    }

                    else if (Convert.ToString(dr["status"]) == "3")
                    {
                        sbDelete += AddRowParameters(deleteParams, dr, rowIndex, "machineNo")[0] + @",";
                    }
                }
                if (sbDelete != "")
                {
                    sbDelete = sbDelete.TrimEnd(',');
                    // The IN list holds only parameter names such as @machineNo4, never the raw
                    // key values.
                    using (var cmdD = new SQLiteCommand(@"DELETE FROM Machines WHERE machineNo IN(" + sbDelete + ")", conn))
                    {
                        cmdD.Parameters.AddRange(deleteParams.ToArray());
                        cmdD.ExecuteNonQuery();
                    }
                }
                if (sbUpdate.Length != 0)
                {
                    using (var cmdU = new SQLiteCommand(sbUpdate, conn))
                    {
                        cmdU.Parameters.AddRange(updateParams.ToArray());
                        cmdU.ExecuteNonQuery();
                    }
                }
                if (sbInsert.EndsWith(","))
                {
                    sbInsert = sbInsert.TrimEnd(',');
                    using (var cmdI = new SQLiteCommand(sbInsert, conn))
                    {
                        cmdI.Parameters.AddRange(insertParams.ToArray());
                        cmdI.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }



        }
        internal static bool IsValidEmail(object email)
        {
            Regex regEx = new Regex(@"^[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,}$", RegexOptions.IgnoreCase);
            return regEx.IsMatch((string)email);
        }

        /// <summary>
        /// Deletes attendance rows for every id in a comma list, each bound as its own parameter.
        /// It returns true only if at least one row was removed. Zero matches return false with no
        /// message, just as a caught error does.
        /// </summary>
        internal static bool DeleteRecordsFromDB(object ids)
        {
            var idList = Convert.ToString(ids).TrimEnd(',');
            try
            {
                using (var cmd = new SQLiteCommand(conn))
                {
                    cmd.CommandText = @"DELETE FROM EmpAttendance WHERE empId IN(" + AddListParameters(cmd, "empId", idList) + ")";
                    return cmd.ExecuteNonQuery() != 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }



        internal static DataTable GetTOInRange(object wids, DateTime sd, DateTime ed, object types)
        {
            DataTable dtEmp = new DataTable();
            try
            {
                using (var cmdE = new SQLiteCommand(conn))
                {
                    // Both IN lists are parameter names from AddListParameters, with separate
                    // prefixes so workId and breakType names cannot clash.
                    string queryEmp = string.Format("SELECT * FROM EmpAttendanceLogs WHERE workId IN ({0}) AND forDate between @startDate and @endDate AND breakType IN ({1})",
                        AddListParameters(cmdE, "workId", wids), AddListParameters(cmdE, "breakType", types));
                    cmdE.CommandText = queryEmp;
                    cmdE.Parameters.Add(new SQLiteParameter("@startDate", sd.Date.ToString("yyyy-MM-dd HH:mm:ss")));
                    // Widens the range to whole days: from 00:00:00 of sd to 23:59:59 of ed. When
                    // sd and ed fall on the same day, that one full day is covered. BETWEEN
                    // compares these strings with forDate, so the order holds for values stored in
                    // the same yyyy-MM-dd HH:mm:ss form.
                    cmdE.Parameters.Add(new SQLiteParameter("@endDate", ed.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss")));
                    new SQLiteDataAdapter(cmdE).Fill(dtEmp);
                }
                return dtEmp;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Queries WMI for Win32_ComputerSystemProduct and returns the first UUID that is not
        /// blank. If none is found it returns an empty string.
        /// </summary>
        public static string GetSystemUUID()
        {
            using (var myObject = new ManagementObjectSearcher("Select * FROM Win32_ComputerSystemProduct").Get().GetEnumerator())
            {
                while (myObject.MoveNext())
                {
                    var systemUUID = (myObject.Current as ManagementObject)["UUID"] as string;
                    if (!string.IsNullOrWhiteSpace(systemUUID))
                        return systemUUID;
                }
            }
            return "";
        }

        internal static string GetHID()
        {
            // Returns the Key of an MD5Crypto built from the system UUID.
            return new MD5CryptoLibrary.MD5Crypto(GetSystemUUID()).Key;
        }

        /// <summary>
        /// Sends a HEAD request with a 5000 ms timeout and returns true only for status 200. Error
        /// statuses and timeouts surface as WebException and give false. A malformed or non-HTTP
        /// URL throws a different exception, which is not caught here.
        /// </summary>
        internal static bool IsWebsiteReachable(object url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create((string)url);
                request.Timeout = 5000;
                request.Method = "HEAD";

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
    }

}
